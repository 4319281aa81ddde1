/*
 * Wraps parameter and vector tables, each loaded through a BLL loader from a file path or handed
 * in already loaded, and answers whether a key is present in the table's entry array. Each wrapper
 * derives from clsVecCommon and reports through the inherited iEntry, status and sException
 * members instead of return values, so the calling order is: construct, call isExist, then read
 * the matched row index or the status. Lookups match club code ranges (3.6.x), card types (6.x),
 * or combinations of card type, brand, manpik, service, transaction, sp type or ipay codes (5.x),
 * and the first match in scan order wins. The 5_1, 5_15, 5_31 and 5_41 wrappers also copy the
 * matched row into a clsManpikD object and derive its payment flag on the way. Constructors mostly
 * just record a message, a missing table turns into a status when isExist runs, and any exception
 * inside a lookup becomes the internal error status.
 */
using System;
using Model;
using ModelData;
using BLL;


using System.Linq;



//17/02/09--> usually we will not create class to dbfile in DAL, but guy that work before me, 
//			create some of them, and the rest we will create because we need them for common functions
namespace DAL
{
    //--------------------------- 3.6.1 ---------------------- start ------------------------
    public class Param_3_6_1Ex : clsVecCommon
    {
        /// <summary>
        /// The loaded club table that isExist searches; it stays null when the object constructor
        /// receives null, and isExist checks for that before touching any entry.
        /// </summary>
        private MuadonIsracartInfo_3_6_1 _info;

        /******************************************************/
        //Note - constructor from file
        public Param_3_6_1Ex(clsShareDetails shareD, string filePath)
        { 
            // Loads the table through the loader and keeps any message it reports. _info is
            // assigned even when a message comes back, so a non-blank sException after
            // construction does not by itself mean the table is missing. No status is set here;
            // problems only become a status once isExist runs.
            string errMsg;
            MuadonIsracart bllMuadonIsracart= new MuadonIsracart();

            _info = bllMuadonIsracart.GetMuadonIsracart(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Param_3_6_1Ex(clsShareDetails shareD, MuadonIsracartInfo_3_6_1 info_3_6_1)
        { 
            // Null input records a message and returns early, leaving _info null so that a later
            // isExist call ends with the missing-table status instead of throwing.
            if (info_3_6_1 == null)
            {
                sException = "MuadonIsracartInfo_3_6_1 object is null";
                return;
            }
            _info = info_3_6_1;
        }
        /*************************************************************/
        public MuadonIsracartInfo_3_6_1 info
        {
            // Assigning a new table here affects the next isExist call only; iEntry from an
            // earlier call is not recomputed and may not fit the new table.
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int iClubCode)
        {
            try
            {
                // Finds the first entry whose club group range contains iClubCode and leaves its
                // index in iEntry. Resetting iEntry before anything else means a failed or
                // rejected lookup never leaves an index from a previous call behind.
                iEntry = -1;
                if (_info == null) {
                    status = (ErrorGlobal)77;
                    return;
                }
                //check if club_code exist.
                if (iClubCode.Equals(-1))
                {
                    status = (ErrorGlobal)418; 	// allow -1, no club code should not result in error
                    return;
                }
                // Entries are scanned in order up to No_entries and the first range containing the
                // code wins, so overlapping ranges resolve to the lower index. Both bounds are
                // inclusive: with start 100 and end 199, codes 100, 150 and 199 match while 200
                // does not.
                for (int i = 0; i < _info.No_entries; i++)
                {
                    // Convert.ToInt32 converts both stored bounds on every comparison; a bound it
                    // cannot convert throws and ends in the catch below with the internal error
                    // status.
                    if ((iClubCode >= Convert.ToInt32(_info.ARR_M_ISRACART[i].club_group_start)) && (iClubCode <= Convert.ToInt32(_info.ARR_M_ISRACART[i].club_group_end)))
                    {
                        iEntry = i;
                        return;
                    }
                }
                // The loop returns as soon as a range matches, so reaching this point means no
                // range held the code and iEntry is still -1.
                if (iEntry.Equals(-1))	// didn't find
                {
                    status = (ErrorGlobal)143;
                    return;
                }
            }
            catch (System.Exception e)
            {
                // Any exception, including one from No_entries exceeding the array length, becomes
                // the internal error status with its message kept in sException. iEntry is still
                // -1 here because it is only set right before returning on a match.
                status = ErrorGlobal.inner_intErr;
                sException = e.Message;
            }
        }
    }
    //--------------------------- 3.6.1 ---------------------- end ------------------------

    //--------------------------- 3.6.3 ---------------------- start ------------------------
    public class Param_3_6_3Ex : clsVecCommon
    {
        /// <summary>
        /// The Leumi club table searched by isExist; null when the object constructor received
        /// null.
        /// </summary>
        private MoadonLeumiCardInfo_3_6_3 _info;

        /******************************************************/
        //Note - constructor from file
        public Param_3_6_3Ex(clsShareDetails shareD, string filePath)
        { 
            string errMsg;
            MoadonLeumiCard bllMoadonLeumiCard = new MoadonLeumiCard();

            // Same loading pattern as the 3.6.1 wrapper: the table is kept even when the loader
            // reports a message, and only sException is set.
            _info = bllMoadonLeumiCard.GetMoadonLeumiCard(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Param_3_6_3Ex(clsShareDetails shareD, MoadonLeumiCardInfo_3_6_3 info_3_6_3)
        { 
            // Returning early leaves _info null, so isExist later reports the missing-table status
            // for this table.
            if (info_3_6_3 == null)
            {
                sException = "MoadonLeumiCardInfo_3_6_3 object is null";
                return;
            }
            _info = info_3_6_3;
        }
        /*************************************************************/
        public MoadonLeumiCardInfo_3_6_3 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int iClubCode)
        {
            try
            {
                // Works like the 3.6.1 range lookup but has no special case for -1, so -1 is
                // tested against the ranges like any other club code and only succeeds if some
                // range covers it.
                iEntry = -1;
                if (_info == null) {
                    status = (ErrorGlobal)78;
                    return;
                }
                //check if club_code exist.
                for (int i = 0; i < _info.No_entries; i++)
                {
                    // Inclusive range test on converted bounds; for example a range of 10 to 20
                    // accepts 10 and 20, and the first covering entry in ARR_M_LEUMI order wins.
                    if ((iClubCode >= Convert.ToInt32(_info.ARR_M_LEUMI[i].club_group_start)) && (iClubCode <= Convert.ToInt32(_info.ARR_M_LEUMI[i].club_group_end)))
                    {
                        iEntry = i;
                        return;
                    }
                }
                // Only reached when the loop finished without returning, so iEntry is -1 and the
                // not-found status is set.
                if (iEntry.Equals(-1))	// didn't find
                {
                    status = (ErrorGlobal)144; 
                    return;
                }
            }
            catch (System.Exception e)
            {
                // Conversion failures and out-of-range indexes end up here; iEntry stays -1
                // because a match returns immediately after setting it.
                status = ErrorGlobal.inner_intErr;
                sException = e.Message;
            }
        }
    }
    //--------------------------- 3.6.3 ---------------------- end ------------------------

    //--------------------------- 3.6.4 ---------------------- start ------------------------
    public class Param_3_6_4Ex : clsVecCommon
    {
        /// <summary>
        /// The CAL club table; note that its entry count field is no_entries in lower case, unlike
        /// the other two club tables.
        /// </summary>
        private MesparMoadonCalInfo_3_6_4 _info;

        /******************************************************/
        //Note - constructor from file
        public Param_3_6_4Ex(clsShareDetails shareD, string filePath)
        {
            string errMsg;
            MesparMoadonCal bllMesparMoadonCal = new MesparMoadonCal();

            // Loader messages go to sException while the returned table, if any, is still stored.
            _info = bllMesparMoadonCal.GetMesparMoadonCal(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Param_3_6_4Ex(clsShareDetails shareD, MesparMoadonCalInfo_3_6_4 info_3_6_4)
        { 
            // Null input leaves _info null and records the message, so isExist later sets the
            // missing-table status.
            if (info_3_6_4 == null)
            {
                sException = "MesparMoadonCalInfo_3_6_4 object is null";
                return;
            }
            _info = info_3_6_4;
        }
        /*************************************************************/
        public MesparMoadonCalInfo_3_6_4 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int iClubCode)
        {
            try
            {
                // Same inclusive range search as the other club tables, over ARR_M_CAL up to
                // no_entries; the first covering range determines iEntry.
                iEntry = -1;
                if (_info == null) {
                    status = (ErrorGlobal)79;
                    return;
                }
                //check if club_code exist.
                for (int i = 0; i < _info.no_entries; i++)
                {
                    // For example, club 57 against entries with ranges 1 to 50 and 51 to 99 skips
                    // index 0 and stops at index 1, leaving iEntry 1.
                    if ((iClubCode >= Convert.ToInt32(_info.ARR_M_CAL[i].club_group_start)) && (iClubCode <= Convert.ToInt32(_info.ARR_M_CAL[i].club_group_end)))
                    {
                        iEntry = i;
                        return;
                    }
                }
                // Reaching here means no range matched, since a match returns from inside the
                // loop.
                if (iEntry.Equals(-1))	// didn't find
                {
                    status = (ErrorGlobal)145; 
                    return;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions from conversion or indexing become the internal error status; iEntry
                // stays -1.
                status = ErrorGlobal.inner_intErr;
                sException = e.Message;
            }
        }
    }
    //--------------------------- 3.6.4 ---------------------- end ------------------------

    //--------------------------- 6.1 }---------------------- start ------------------------
    public class Param_6_1Ex : clsVecCommon
    {

        /// <summary>
        /// Card type table searched by exact card_type; null when the object constructor got null.
        /// </summary>
        private TkefimIsraInfo_6_1 _info;

        /******************************************************/
        //Note - constructor from file
        public Param_6_1Ex(clsShareDetails shareD, string filePath)
        { 
            string errMsg;
            TkefimIsra_6_1 bllTkefimIsra = new TkefimIsra_6_1();

            // The table is stored whatever the loader returns; a reported message is only copied
            // to sException.
            _info = bllTkefimIsra.GetTkefimIsra(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Param_6_1Ex(clsShareDetails shareD, TkefimIsraInfo_6_1 info_6_1)
        { 
            // Early return keeps _info null, so isExist reports the missing-table status instead
            // of failing on the loop.
            if (info_6_1 == null)
            {
                sException = "TkefimIsraInfo_6_1 object is null";
                return;
            }
            _info = info_6_1;
        }
        /*************************************************************/
        public TkefimIsraInfo_6_1 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int cardType)
        {
            try
            {
                // Searches by card type and, unlike the range lookups, can report a problem even
                // when the card is found. The loop reads through the info property, which returns
                // the same object as _info.
                iEntry = -1;
                if (_info == null) {
                    status = (ErrorGlobal)80;
                    return;
                }
                // Scans up to no_entries in table order; the first entry with an equal card_type
                // is the one reported.
                for (int i = 0; i < info.no_entries; i++)
                {
                    if (info.repetition[i].card_type.Equals(cardType))
                    {
                        iEntry = i;
                        // A card closed for transactions still sets iEntry, and status gets the
                        // 1019 code; both branches then break, so the caller sees an index and
                        // that status together. For example, entry 3 with card_type 5 and
                        // not_open_for_trans 1 makes isExist(5) leave iEntry 3 with that status.
                        // Only the value 1 triggers it.
                        if (info.repetition[i].not_open_for_trans.Equals(1))
                        {
                            status = (ErrorGlobal)1019; 	
                            break;
                        }
                        break;
                    }
                }
                // With no card_type match iEntry is still -1 and the not-found status replaces
                // whatever status was set before.
                if (iEntry.Equals(-1))	// didn't find
                {
                    status = (ErrorGlobal)150; 	
                    return;
                }
            }
            catch (System.Exception e)
            {
                // An index past the array or any other exception becomes the internal error
                // status, with the message kept in sException.
                status = ErrorGlobal.inner_intErr;
                sException = e.Message;
            }
        }
    }
    //--------------------------- 6.1 ---------------------- end ------------------------

    //--------------------------- 6.2 ---------------------- start ------------------------
    public class Param_6_2Ex : clsVecCommon
    {
        /// <summary>
        /// CAL card type table with the same layout as the 6.1 wrapper: exact card_type lookup plus
        /// a closed-for-transactions flag.
        /// </summary>
        private TkefimCalInfo_6_2 _info;

        /******************************************************/
        //Note - constructor from file
        public Param_6_2Ex(clsShareDetails shareD, string filePath)
        { 
            string errMsg;
            TkefimCal_6_2 bllTkefimCal = new TkefimCal_6_2();

            // Loader messages only reach sException; the returned table is stored regardless.
            _info = bllTkefimCal.GetTkefimCal(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Param_6_2Ex(clsShareDetails shareD, TkefimCalInfo_6_2 info_6_2)
        {
            // Null input records the message and leaves _info null for isExist to report.
            if (info_6_2 == null)
            {
                sException = "TkefimCalInfo_6_2 object is null";
                return;
            }
            _info = info_6_2;
        }
        /*************************************************************/
        public TkefimCalInfo_6_2 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int cardType)
        {
            try
            {
                // Same lookup as the 6.1 wrapper, with its own missing-table and not-found codes;
                // the closed-card status code is shared with 6.1.
                iEntry = -1;
                if (_info == null) {
                    status = (ErrorGlobal)81;
                    return;
                }
                for (int i = 0; i < info.no_entries; i++)
                {
                    if (info.repetition[i].card_type.Equals(cardType))
                    {
                        iEntry = i;
                        // A matched card with not_open_for_trans equal to 1 keeps its index in
                        // iEntry while status carries the closed code, so callers must check
                        // status even when iEntry is not -1.
                        if (info.repetition[i].not_open_for_trans.Equals(1))
                        {
                            status = (ErrorGlobal)1019; 	
                            break;
                        }
                        break;
                    }
                }
                // Reached with iEntry -1 only when no entry had the requested card_type.
                if (iEntry.Equals(-1))	// didn't find
                {
                    status = (ErrorGlobal)151; 	
                    return;
                }
            }
            catch (System.Exception e)
            {
                // Any exception in the scan becomes the internal error status.
                status = ErrorGlobal.inner_intErr;
                sException = e.Message;
            }
        }
    }
    //--------------------------- 6.2 ---------------------- end ------------------------

    //--------------------------- 6.3 ---------------------- start ------------------------
    public class Param_6_3Ex : clsVecCommon
    {
        /// <summary>
        /// Card type table loaded with an extra argument of 0 passed to the loader; searched by
        /// exact card_type.
        /// </summary>
        private TkefimFutureInfo_6_3 _info;

        /******************************************************/
        //Note - constructor from file
        public Param_6_3Ex(clsShareDetails shareD, string filePath)
        { 
            string errMsg;
            TkefimFuture_6_3 bllTkefimFuture = new TkefimFuture_6_3();

            // The loader's third argument is fixed at 0 here; its message, if any, goes to
            // sException while the table is stored anyway.
            _info = bllTkefimFuture.GetTkefimFuture(out errMsg, filePath, 0);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Param_6_3Ex(clsShareDetails shareD, TkefimFutureInfo_6_3 info_6_3)
        {
            // Early return on null keeps _info null, which isExist turns into the missing-table
            // status.
            if (info_6_3 == null)
            {
                sException = "TkefimFutureInfo_6_3 object is null";
                return;
            }
            _info = info_6_3;
        }
        /*************************************************************/
        public TkefimFutureInfo_6_3 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int cardType)
        {
            try
            {
                // Same card type lookup as 6.1 and 6.2, but the loop bound is num_card_types
                // rather than no_entries.
                iEntry = -1;
                if (_info == null) {
                    status = (ErrorGlobal)82;
                    return;
                }
                // If num_card_types is larger than the repetition array, indexing past its end
                // throws and the catch sets the internal error status.
                for (int i = 0; i < info.num_card_types; i++)
                {
                    if (info.repetition[i].card_type.Equals(cardType))
                    {
                        iEntry = i;
                        // As in the other card tables, a closed card sets the shared closed status
                        // while iEntry keeps the matched index.
                        if (info.repetition[i].not_open_for_trans.Equals(1))
                        {
                            status = (ErrorGlobal)1019; 	
                            break;
                        }
                        break;
                    }
                }
                // No card_type matched within num_card_types, so the not-found status is set and
                // iEntry stays -1.
                if (iEntry.Equals(-1))	// didn't find
                {
                    status = (ErrorGlobal)152; 	
                    return;
                }

            }
            catch (System.Exception e)
            {
                // Exceptions become the internal error status with their message saved.
                status = ErrorGlobal.inner_intErr;
                sException = e.Message;
            }
        }
    }
    //--------------------------- 6.3 ---------------------- end ------------------------

    //--------------------------- 5.11 ---------------------- start ------------------------
    public class Vector_5_11Ex : clsVecCommon
    {      
        /// <summary>
        /// Service code table searched by exact service_code.
        /// </summary>
        private VectorInfo_5_11 _info;
        
        /******************************************************/
        //Note - constructor from file
        public Vector_5_11Ex(clsShareDetails shareD, string filePath)
        { 
            string errMsg;
            Vector_5_11 bllVector_5_11 = new Vector_5_11();

            // The loaded table is stored even when the loader reports a message; only sException
            // records the problem.
            _info = bllVector_5_11.GetVector_5_11(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Vector_5_11Ex(clsShareDetails shareD, VectorInfo_5_11 info_5_11)
        { 
            // Null input leaves _info null so isExist reports the missing-table status.
            if (info_5_11 == null)
            {
                sException = "VectorInfo_5_11 object is null";
                return;
            }
            _info = info_5_11;
        }
        /*************************************************************/
        public VectorInfo_5_11 info 
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int serviceCode)
        {
            try
            {
                // Finds the first repetition whose service_code equals serviceCode; iEntry is
                // reset first so a miss always leaves -1.
                iEntry = -1;
                if (_info == null) 
                {
                    status = (ErrorGlobal)55;
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    // Exact match only; with duplicate service codes the lower index is reported.
                    if (_info.repetitions[i].service_code.Equals(serviceCode))
                    {
                        iEntry = i;
                        break;
                    }
                }
                // The loop breaks on a match, so iEntry still being -1 means the service code is
                // absent.
                if (iEntry.Equals(-1))	// didn't find
                {
                    status = (ErrorGlobal)106;
                    return;
                }
            }
            catch (System.Exception e)
            {
                // Any exception in the scan becomes the internal error status.
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }
    }
    //--------------------------- 5.11 ---------------------- end ------------------------

    //--------------------------- 5_15 }---------------------- start ------------------------
    public class Vector_5_15Ex : clsVecCommon
    {
        /// <summary>
        /// The loaded table; isExist searches it by card type and brand.
        /// </summary>
        private VectorInfo_5_15 _info;
        private clsShareDetails _shareDetails;
        /// <summary>
        /// Receives the fields of the matched row; both constructors create a fresh clsManpikD, so
        /// a new wrapper starts with an empty one.
        /// </summary>
        private clsManpikD _manpikD;
        
        /******************************************************/
        //Note - constructor from file
        public Vector_5_15Ex(clsShareDetails shareD, string filePath)
        { 
            string errMsg;
            Vector_5_15 bllVector_5_15 = new Vector_5_15();

            // The table is stored whatever the loader returns, and the details object and a new
            // clsManpikD are set up even when a message was reported.
            _info = bllVector_5_15.GetVector_5_15(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;

            _shareDetails = shareD;
            _manpikD = new clsManpikD();
        }
        /****************************************************/
        public Vector_5_15Ex(clsShareDetails shareD, VectorInfo_5_15 info_5_15)
        { 
            // Unlike the earlier wrappers, null input does not return early, so _shareDetails and
            // _manpikD are still initialised and only _info stays null.
            if (info_5_15 == null)
            {
                sException = "VectorInfo_5_15 object is null";
            }
            else
            {
                _info = info_5_15;
            }
            _shareDetails = shareD;
            _manpikD = new clsManpikD();
        }
        /*************************************************************/
        public VectorInfo_5_15 info
        {
            get { return _info; }
            set { _info = value; }
        }
        public clsManpikD manpikD
        {
            get { return _manpikD; }
            set { _manpikD = value; }
        }

        public void isExist(int brandCode, int cardType)
        {
            try
            {
                // A row matches only when both card_type and brand are equal to the arguments; on
                // the first such row its index goes to iEntry and the row is copied into manpikD.
                iEntry = -1;
                if (_info == null)
                {
                    status = (ErrorGlobal)57;
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    if ((_info.repeat[i].card_type.Equals(cardType)) &&
                         (_info.repeat[i].brand.Equals(brandCode)))
                    {
                        iEntry = i;

                        // Called before break while iEntry points at the matched row, which
                        // updateManpikD reads; moving the call after the loop would need iEntry to
                        // remain valid there.
                        updateManpikD();
                        break;
                    }
                }
                if (iEntry.Equals(-1))	// didn't find
                {
                    // Without a matching row, manpikD keeps whatever it held before and the
                    // not-found status is set.
                    status = (ErrorGlobal)108;
                    return;
                }
            }
            catch (System.Exception e)
            {
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }

        private void updateManpikD()
        {
            try
            {
                // Copies the row at iEntry into manpikD field by field, so it requires iEntry to
                // be a valid index set by isExist; sp_type is cast to the SpType enum on the way.
                manpikD.card_type = _info.repeat[iEntry].card_type;
                manpikD.dcode = _info.repeat[iEntry].dcode;
                manpikD.spType = (ModelData.SpType)_info.repeat[iEntry].sp_type;
                manpikD.floorNo = _info.repeat[iEntry].floor_no;
                manpikD.mForeignCurr = _info.repeat[iEntry].m_foreign_curr;
                manpikD.mPhoneAuth = _info.repeat[iEntry].m_phone_auth;
                manpikD.mCreditAuth = _info.repeat[iEntry].m_credit_auth;
                manpikD.mImmAuth = _info.repeat[iEntry].m_imm_auth;
                manpikD.mSug2Auth = _info.repeat[iEntry].m_sug2_auth;
                manpikD.mDeferredAuth = _info.repeat[iEntry].m_deferred_auth;
                manpikD.mTopUpAuth = _info.repeat[iEntry].m_top_up_auth;
                manpikD.mTopUpUnits = _info.repeat[iEntry].m_top_up_units;
                manpikD.mStndOrdrAuth = _info.repeat[iEntry].m_stnd_ordr_auth;
                manpikD.mNoPauseOverFloor = _info.repeat[iEntry].m_no_pause_over_floor;
                manpikD.checkScode = _info.repeat[iEntry].check_scode;
                manpikD.mIpayAuth = _info.repeat[iEntry].m_ipay_auth;
                manpikD.mRagilAuth = _info.repeat[iEntry].m_ragil_auth;
                manpikD.mNumPayment = _info.repeat[iEntry].m_num_payment_auth;
                // mPaymentAuth is derived, not copied: 0 and 999 give 0, any other value gives 1.
                // For example m_num_payment_auth 12 yields mNumPayment 12 and mPaymentAuth 1,
                // while 999 yields mNumPayment 999 and mPaymentAuth 0.
                if ((_info.repeat[iEntry].m_num_payment_auth.Equals(0)) ||
                        (_info.repeat[iEntry].m_num_payment_auth.Equals(999)))
                {
                    manpikD.mPaymentAuth = 0;
                }
                else
                {
                    manpikD.mPaymentAuth = 1;
                }
            }
            catch (System.Exception e)
            {
                // This catch sets the internal error status, but isExist still breaks with iEntry
                // set, so a caller can see a valid index together with that status and a partly
                // filled manpikD.
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }
    }
    //--------------------------- 5_15 ---------------------- end ------------------------


    //--------------------------- 5_1 ---------------------- start ------------------------
    public class Vector_5_1Ex : clsVecCommon
    {
        /// <summary>
        /// The vector 1 table; isExist searches it by card type alone.
        /// </summary>
        private VectorInfo1 _info;
        private clsShareDetails _shareDetails;
        private clsManpikD _manpikD;
        
        /******************************************************/
        //Note - constructor from file
        public Vector_5_1Ex(clsShareDetails shareD, string filePath)
        { 
            string errMsg;
            Vector1 bllVector_5_1 = new Vector1();

            // The loader is called with a leading argument of 1; its message goes to sException
            // and the returned table is stored regardless.
            _info = bllVector_5_1.GetVector1(1, out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;

            _shareDetails = shareD;
            _manpikD = new clsManpikD();
        }
        /****************************************************/
        public Vector_5_1Ex(clsShareDetails shareD, VectorInfo1 info1)
        { 
            // Null input leaves _info null but still sets up the details object and a new
            // clsManpikD.
            if (info1 == null)
            {
                sException = "VectorInfo1 object is null";
            }
            else
            {
                _info = info1;
            }
            _shareDetails = shareD;
            _manpikD = new clsManpikD();
        }
        /*************************************************************/
        public VectorInfo1 info
        {
            get { return _info; }
            set { _info = value; }
        }
        public clsManpikD manpikD
        {
            get { return _manpikD; }
            set { _manpikD = value; }
        }

        public void isExist(int cardType)
        {
            try
            {
                // Finds the first row whose card_type equals cardType and copies it into manpikD;
                // iEntry is reset first so a miss leaves -1.
                iEntry = -1;
                if (_info == null)
                {
                    status = (ErrorGlobal)51;
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    // Only card_type is compared, so with duplicate card types the lower index is
                    // used.
                    if (_info.repeat[i].card_type.Equals(cardType))
                    {
                        iEntry = i;

                        // Runs while iEntry still points at the matched row; updateManpikD depends
                        // on that index.
                        updateManpikD();
                        break;
                    }
                }
                if (iEntry.Equals(-1))	// didn't find
                {
                    // No row matched, so manpikD is left unchanged and the not-found status is
                    // set.
                    status = (ErrorGlobal)101;
                    return;
                }
            }
            catch (System.Exception e)
            {
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }

        private void updateManpikD()
        {
            try
            {
                // Copies the row at iEntry into manpikD as in the 5_15 wrapper, except that
                // mRagilAuth gets a fixed value instead of a row field.
                manpikD.card_type = _info.repeat[iEntry].card_type;
                manpikD.dcode = _info.repeat[iEntry].dcode;
                manpikD.spType = (ModelData.SpType)_info.repeat[iEntry].sp_type;
                manpikD.floorNo = _info.repeat[iEntry].floor_no;
                manpikD.mForeignCurr = _info.repeat[iEntry].m_foreign_curr;
                manpikD.mPhoneAuth = _info.repeat[iEntry].m_phone_auth;
                manpikD.mCreditAuth = _info.repeat[iEntry].m_credit_auth;
                manpikD.mImmAuth = _info.repeat[iEntry].m_imm_auth;
                manpikD.mSug2Auth = _info.repeat[iEntry].m_sug2_auth;
                manpikD.mDeferredAuth = _info.repeat[iEntry].m_deferred_auth;
                manpikD.mTopUpAuth = _info.repeat[iEntry].m_top_up_auth;
                manpikD.mTopUpUnits = _info.repeat[iEntry].m_top_up_units;
                manpikD.mStndOrdrAuth = _info.repeat[iEntry].m_stnd_ordr_auth;
                manpikD.mNoPauseOverFloor = _info.repeat[iEntry].m_no_pause_over_floor;
                manpikD.checkScode = _info.repeat[iEntry].check_scode;
                manpikD.mIpayAuth = _info.repeat[iEntry].m_ipay_auth;
                manpikD.mRagilAuth = 2;	// there is no m_ragil_auth in VectorInfo1
                manpikD.mNumPayment = _info.repeat[iEntry].m_num_payment_auth;
                // Same payment derivation: 0 or 999 sets mPaymentAuth to 0, anything else sets it
                // to 1, while mNumPayment keeps the raw value.
                if ((_info.repeat[iEntry].m_num_payment_auth.Equals(0)) ||
                        (_info.repeat[iEntry].m_num_payment_auth.Equals(999)))
                {
                    manpikD.mPaymentAuth = 0;
                }
                else
                {
                    manpikD.mPaymentAuth = 1;
                }
            }
            catch (System.Exception e)
            {
                // A failure while copying sets the internal error status, yet isExist keeps the
                // index it already set.
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }
    }
    //--------------------------- 5_1 ---------------------- end ------------------------


    //--------------------------- 5_31 ---------------------- start ------------------------
    public class Vector_5_31Ex : clsVecCommon
    {
        /// <summary>
        /// The loaded table; isExist searches it by card type and brand.
        /// </summary>
        private VectorInfo_5_31 _info;
        private clsShareDetails _shareDetails;
        /// <summary>
        /// Unlike 5_1, 5_15 and 5_41, this wrapper does not create its own clsManpikD; both
        /// constructors store the one passed in.
        /// </summary>
        private clsManpikD _manpikD;
        
        /******************************************************/
        //Note - constructor from file
        public Vector_5_31Ex(clsShareDetails shareD, clsManpikD manpikD, string filePath)
        { 
            string errMsg;
            Vector_5_31 bllVector_5_31 = new Vector_5_31();

            // The loader's message goes to sException; the table, details and the caller's manpikD
            // are stored regardless.
            _info = bllVector_5_31.GetVector_5_31(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;

            _shareDetails = shareD;
            _manpikD = manpikD;
        }
        /****************************************************/
        public Vector_5_31Ex(clsShareDetails shareD, clsManpikD manpikD, VectorInfo_5_31 info_5_31)
        { 
            // Null input leaves _info null but still stores the details and the given manpikD.
            if (info_5_31 == null)
            {
                sException = "VectorInfo_5_31 object is null";
            }
            else
            {
                _info = info_5_31;
            }
            _shareDetails = shareD;
            _manpikD = manpikD;
        }
        /*************************************************************/
        public VectorInfo_5_31 info
        {
            get { return _info; }
            set { _info = value; }
        }
        public clsManpikD manpikD
        {
            get { return _manpikD; }
            set { _manpikD = value; }
        }
       

        public void isExist(int brandCode, int cardType)
        {
            try
            {
                // Finds the first row matching both card type and brand and copies it into
                // manpikD; iEntry is reset first so a miss leaves -1.
                iEntry = -1;
                if (_info == null)
                {
                    status = (ErrorGlobal)59;
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    // Both fields must match; a row with the right card type but another brand is
                    // skipped.
                    if ((_info.repeat[i].card_type.Equals(cardType)) &&
                         (_info.repeat[i].brand.Equals(brandCode)))
                    {
                        iEntry = i;

                        // Fills the clsManpikD given to the constructor from the row at iEntry; if
                        // that argument was null, the first assignment throws and updateManpikD's
                        // catch sets the internal error status.
                        updateManpikD();
                        break;
                    }
                }
                if (iEntry.Equals(-1))	// didn't find
                {
                    // No matching row: manpikD is left as the caller supplied it and the not-found
                    // status is set.
                    status = (ErrorGlobal)111;
                    return;
                }
            }
            catch (System.Exception e)
            {
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }

        private void updateManpikD()
        {
            try
            {
                // Same field-by-field copy as in the 5_15 wrapper, including m_ragil_auth from the
                // row.
                manpikD.card_type = _info.repeat[iEntry].card_type;
                manpikD.dcode = _info.repeat[iEntry].dcode;
                manpikD.spType = (ModelData.SpType)_info.repeat[iEntry].sp_type;
                manpikD.floorNo = _info.repeat[iEntry].floor_no;
                manpikD.mForeignCurr = _info.repeat[iEntry].m_foreign_curr;
                manpikD.mPhoneAuth = _info.repeat[iEntry].m_phone_auth;
                manpikD.mCreditAuth = _info.repeat[iEntry].m_credit_auth;
                manpikD.mImmAuth = _info.repeat[iEntry].m_imm_auth;
                manpikD.mSug2Auth = _info.repeat[iEntry].m_sug2_auth;
                manpikD.mDeferredAuth = _info.repeat[iEntry].m_deferred_auth;
                manpikD.mTopUpAuth = _info.repeat[iEntry].m_top_up_auth;
                manpikD.mTopUpUnits = _info.repeat[iEntry].m_top_up_units;
                manpikD.mStndOrdrAuth = _info.repeat[iEntry].m_stnd_ordr_auth;
                manpikD.mNoPauseOverFloor = _info.repeat[iEntry].m_no_pause_over_floor;
                manpikD.checkScode = _info.repeat[iEntry].check_scode;
                manpikD.mIpayAuth = _info.repeat[iEntry].m_ipay_auth;
                manpikD.mRagilAuth = _info.repeat[iEntry].m_ragil_auth;
                manpikD.mNumPayment = _info.repeat[iEntry].m_num_payment_auth;
                // Payment flag: a raw value of 0 or 999 gives mPaymentAuth 0, for example 6 gives
                // 1.
                if ((_info.repeat[iEntry].m_num_payment_auth.Equals(0)) ||
                        (_info.repeat[iEntry].m_num_payment_auth.Equals(999)))
                {
                    manpikD.mPaymentAuth = 0;
                }
                else
                {
                    manpikD.mPaymentAuth = 1;
                }
            }
            catch (System.Exception e)
            {
                // Copy failures set the internal error status; the index chosen by isExist remains
                // in iEntry.
                status = ErrorGlobal.inner_intErr;
                sException = e.Message;
            }
        }
    }
    //--------------------------- 5_31 ---------------------- end ------------------------

    //--------------------------- 5_41 ---------------------- start ------------------------
    public class Vector_5_41Ex : clsVecCommon
    {
        /// <summary>
        /// The loaded table; isExist searches it by manpik code and card type.
        /// </summary>
        private VectorInfo_5_41 _info;
        private clsShareDetails _shareDetails;
        private clsManpikD _manpikD;
        
        /******************************************************/
        public Vector_5_41Ex(clsShareDetails shareD, string filePath)
        { 
            string errMsg;
            Vector_5_41 bllVector_5_41 = new Vector_5_41();

            // Loader messages only reach sException; a new clsManpikD is created whatever
            // happened.
            _info = bllVector_5_41.GetVector_5_41(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;

            _shareDetails = shareD;
            _manpikD = new clsManpikD();
        }
        /****************************************************/
        public Vector_5_41Ex(clsShareDetails shareD, VectorInfo_5_41 info_5_41)
        { 
            // Null input leaves _info null while details and a new clsManpikD are still set.
            if (info_5_41 == null)
            {
                sException = "VectorInfo_5_41 object is null";
            }
            else
            {
                _info = info_5_41;
            }
            _shareDetails = shareD;
            _manpikD = new clsManpikD();
        }
        /*************************************************************/
        public VectorInfo_5_41 info
        {
            get { return _info; }
            set { _info = value; }
        }
        public clsManpikD manpikD
        {
            get { return _manpikD; }
            set { _manpikD = value; }
        }
        public void isExist(int manpikCode, int cardType)
        {
            try
            {
                // Finds the first row whose manpik and card_type both equal the arguments, then
                // copies it into manpikD; iEntry is reset first.
                iEntry = -1;
                if (_info == null)
                {
                    status = (ErrorGlobal)61;
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    // The key here is manpik with card type, not brand as in the 5_15 and 5_31
                    // wrappers.
                    if ((_info.repeat[i].manpik.Equals(manpikCode)) &&
                         (_info.repeat[i].card_type.Equals(cardType)))
                    {
                        iEntry = i;

                        // Must run before break while iEntry holds the matched index that
                        // updateManpikD reads.
                        updateManpikD();
                        break;
                    }
                }
                if (iEntry.Equals(-1))	// didn't find
                {
                    // No row had both values, so iEntry is -1 and the not-found status is set.
                    status = (ErrorGlobal)113;
                    return;
                }
            }
            catch (System.Exception e)
            {
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }

        private void updateManpikD()
        {
            try
            {
                // Copies the matched row into manpikD field by field, with sp_type cast to SpType.
                manpikD.card_type = _info.repeat[iEntry].card_type;
                manpikD.dcode = _info.repeat[iEntry].dcode;
                manpikD.spType = (ModelData.SpType)_info.repeat[iEntry].sp_type;
                manpikD.floorNo = _info.repeat[iEntry].floor_no;
                manpikD.mForeignCurr = _info.repeat[iEntry].m_foreign_curr;
                manpikD.mPhoneAuth = _info.repeat[iEntry].m_phone_auth;
                manpikD.mCreditAuth = _info.repeat[iEntry].m_credit_auth;
                manpikD.mImmAuth = _info.repeat[iEntry].m_imm_auth;
                manpikD.mSug2Auth = _info.repeat[iEntry].m_sug2_auth;
                manpikD.mDeferredAuth = _info.repeat[iEntry].m_deferred_auth;
                manpikD.mTopUpAuth = _info.repeat[iEntry].m_top_up_auth;
                manpikD.mTopUpUnits = _info.repeat[iEntry].m_top_up_units;
                manpikD.mStndOrdrAuth = _info.repeat[iEntry].m_stnd_ordr_auth;
                manpikD.mNoPauseOverFloor = _info.repeat[iEntry].m_no_pause_over_floor;
                manpikD.checkScode = _info.repeat[iEntry].check_scode;
                manpikD.mIpayAuth = _info.repeat[iEntry].m_ipay_auth;
                manpikD.mRagilAuth = _info.repeat[iEntry].m_ragil_auth;
                manpikD.mNumPayment = _info.repeat[iEntry].m_num_payment_auth;
                // Payment flag derivation matches the other copies: 0 or 999 gives 0, other values
                // give 1.
                if ((_info.repeat[iEntry].m_num_payment_auth.Equals(0)) ||
                        (_info.repeat[iEntry].m_num_payment_auth.Equals(999)))
                {
                    manpikD.mPaymentAuth = 0;
                }
                else
                {
                    manpikD.mPaymentAuth = 1;
                }
            }
            catch (System.Exception e)
            {
                // A copy failure sets the internal error status while iEntry keeps the matched
                // index.
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }
    }
    //--------------------------- 5_41 ---------------------- end ------------------------


    //--------------------------- 5_80 ---------------------- start ------------------------
    public class Vector_5_80Ex : clsVecCommon
    {
        /// <summary>
        /// Table of manpik, transaction type and sp type combinations checked by isExist.
        /// </summary>
        private VectorInfo_5_80 _info;
       
        /******************************************************/
        public Vector_5_80Ex(string filePath)
        { 
            string errMsg;
            Vector_5_80 bllVector_5_80 = new Vector_5_80();

            // This constructor takes no details object; loader messages go to sException and the
            // table is stored regardless.
            _info = bllVector_5_80.GetVector_5_80(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Vector_5_80Ex(VectorInfo_5_80 info_5_80)
        { 
            // Null input leaves _info null, which isExist reports with its missing-table status.
            if (info_5_80 == null)
            {
                sException = "VectorInfo_5_80 object is null";
                return;
            }
            _info = info_5_80;
        }
        /*************************************************************/
        public VectorInfo_5_80 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int manpik, int tranType, SpType spType)
        {
            try
            {
                // Unlike the other lookups, this one neither resets nor sets iEntry and has no
                // not-found status: the only outcome of a match is a status change, so a caller
                // detects absence by status staying as it was.
                if (_info == null)
                {
                    status = (ErrorGlobal)64;
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    // All three fields must be equal; spType is converted to its integer value to
                    // compare with the stored sp_type.
                    if ((_info.repeat[i].manpik.Equals(manpik)) &&
                         (_info.repeat[i].tran_type.Equals(tranType)) &&
                          (_info.repeat[i].sp_type.Equals((int)spType)))
                    {
                        // The first matching row sets the 1020 status and stops the scan; further
                        // matches make no difference.
                        status = (ErrorGlobal)1020;
                        break;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception during the scan becomes the internal error status.
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }
    }
    //--------------------------- 5_80 ---------------------- end ------------------------

    //--------------------------- 5_81 ---------------------- start ------------------------
    public class Vector_5_81Ex : clsVecCommon
    {
        /// <summary>
        /// Table searched by ipay code.
        /// </summary>
        private VectorInfo_5_81 _info;
       
        /******************************************************/
        public Vector_5_81Ex(string filePath)
        { 
            string errMsg;
            Vector_5_81 bllVector_5_81 = new Vector_5_81();

            // Loader messages go to sException; the returned table is stored regardless.
            _info = bllVector_5_81.GetVector_5_81(out errMsg, filePath);
            if (!errMsg.Trim().Equals(""))
                sException = errMsg;
        }
        /****************************************************/
        public Vector_5_81Ex(VectorInfo_5_81 info_5_81)
        { 
            // Null input leaves _info null so isExist reports the missing-table status.
            if (info_5_81 == null)
            {
                sException = "VectorInfo_5_81 object is null";
                return;
            }
            _info = info_5_81;
        }
        /*************************************************************/
        public VectorInfo_5_81 info 
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int iIpayCode)
        {
            try
            {
                // Finds the first row whose ipay_code equals iIpayCode; iEntry is reset first so a
                // miss leaves -1.
                iEntry = -1;
                if (_info == null)
                {
                    status = (ErrorGlobal)65;
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    // Exact match only; with duplicate codes the lower index is reported.
                    if (_info.repeat[i].ipay_code.Equals(iIpayCode))
                    {
                        iEntry = i;
                        break;
                    }
                }
                // The loop breaks on a match, so iEntry still -1 means the code is absent.
                if (iEntry.Equals(-1))	// didn't find
                {
                    status = (ErrorGlobal)117; 
                    return;
                }
            }
            catch (System.Exception e)
            {
                // Any exception during the scan becomes the internal error status.
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }
    }
    //--------------------------- 5_81 ---------------------- end ------------------------

    //--------------------------- 5_83 ---------------------- start ------------------------
    public class Vector_5_83Ex : clsVecCommon
    {
        /// <summary>
        /// Table of manpik, brand and sp type rows that isExist can search repeatedly from a given
        /// start index.
        /// </summary>
        private VectorInfo_5_83 _info;
       
        /******************************************************/
        public Vector_5_83Ex(string filePath)
        { 
            string errMsg;
            Vector_5_83 bllVector_5_83 = new Vector_5_83();

            _info = bllVector_5_83.GetVector_5_83(out errMsg, filePath);
            // Unlike the other file constructors, a loader message here also sets a status, the
            // same code isExist uses for a missing table, so a load problem is visible before
            // isExist is called.
            if (!errMsg.Trim().Equals(""))
            {
                sException = errMsg;
                status = (ErrorGlobal)67;
            }
        }
        /****************************************************/
        public Vector_5_83Ex(VectorInfo_5_83 info_5_83)
        { 
            // The object constructor sets no status on null input; the missing-table status only
            // appears when isExist runs.
            if (info_5_83 == null)
            {
                sException = "VectorInfo_5_83 object is null";
                return;
            }
            _info = info_5_83;
        }
        /*************************************************************/
        public VectorInfo_5_83 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public void isExist(int manpikCode, int brandCode, int spType, int iCurEntry)
        {
            try
            {
                // Searches from iCurEntry onward and does not reset iEntry, so the result depends
                // on the iEntry value left by the caller or by a previous call; callers stepping
                // through matches pass the next start index each time.
                int i = 0;
                // Set to true on any match in the loop, whether the row matched spType or the
                // fixed sp type 98.
                bool Found_98 = false;
                if (_info == null)
                {
                    status = (ErrorGlobal)67;
                    return;
                }
                // i is declared outside the loop so the checks below can tell whether the scan ran
                // to no_entries or stopped on a match.
                for (i = iCurEntry; i < _info.no_entries; i++)
                {
                    // A row matches when manpik and brand are equal and its sp_type equals either
                    // spType or 98; with spType 3, rows with sp_type 3 or 98 both qualify.
                    if (((_info.repetitions[i].manpik.Equals(manpikCode)) &&
                         (_info.repetitions[i].brand.Equals(brandCode)) &&
                          (_info.repetitions[i].sp_type.Equals(spType))) ||
                         ((_info.repetitions[i].manpik.Equals(manpikCode)) &&
                         (_info.repetitions[i].brand.Equals(brandCode)) &&
                         (_info.repetitions[i].sp_type.Equals(98))))
                    {
                        iEntry = i;
                        Found_98 = true;
                        break;
                    }
                }
                // No match and no earlier index: with iEntry -1 on entry and nothing found, the
                // first-search not-found status is set.
                if ((iEntry.Equals(-1)) &&
                     (!Found_98))	// didn't find
                {
                    status = (ErrorGlobal)119;
                    return;
                }
                // An index from an earlier call with the scan running to no_entries means no
                // further match. For example, after a match at 2 in five rows, a call with
                // iCurEntry 3 finding nothing ends with i 5 and iEntry still 2, giving this
                // status.
                if ((!iEntry.Equals(-1)) &&
                     (i == _info.no_entries))	// didn't find new entry
                {
                    status = (ErrorGlobal)124;
                    return;
                }
            }
            catch (System.Exception e)
            {
                // Any exception, such as a negative iCurEntry, becomes the internal error status
                // with the message saved.
                status = ErrorGlobal.inner_intErr;
                sException= e.Message;
            }
        }
    }

    //--------------------------- 5_83 ---------------------- end ------------------------
}

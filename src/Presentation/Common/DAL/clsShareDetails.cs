/*
 * Holds the state shared by one transaction's exchanges: status codes, flags, parameter values and
 * several bit sets that describe server replies. The two status properties accept a new value only
 * under fixed rules, so an earlier error is not silently replaced. Two byte arrays, ashreas and
 * serveroffdemand, act as bit sets addressed by an enum code: the tens digit picks the byte and
 * the units digit picks the bit. Two int arrays, sized by enum lastIndex values, hold one cell per
 * code and are written through ashtsiCode and ashtvrCode.
 */
using System;
using Model;
using ModelData;

namespace DAL
{
    //פרמטרים משותפים לרוב מתודות התקשורת
    [Serializable]
    public class clsShareDetails
    {
        /// <summary>
        /// Read and written only through the status property, whose setter decides whether a new
        /// value may replace it.
        /// </summary>
        private ErrorGlobal _status;
        //סטטוס של העסקה
        private ErrorGlobal _ashStatus;
        //סטטוס של אישור לקוח
        private int[] _ashtvr;
        //סיבת השרת - ביטי אישור - הוראות לטרמינל
        private Ashtsi _ashtsiCode;
        //סיבת השרת - ביטי אישור - סגירת עסקה
        private int[] _ashtsi;
        //ביט של סיבת הלקוח בתשובת השרת(סיבת השרת)
        private AshReason _ashReason;
        //ביט של בקשה למידע מהשרת (מגה שקלים,ישות שער מט"ח,ביטול,ת.מרכז,קבצים חוסמים,סודי,תואר שני,הרשאות)
        private int _infoRequest;
        //ביט של ההודעה שהתקבלה בבקשה 17 (לא מוכר)
        private ServerOffMsg _serverOffDemand;

        //סוג ההסקה -סופר,טלפוני,ריכוזי חודשי,ריכוזי חצי חודשי
        public DealType dealType
        {
            set;
            get;
        }
        //האם סופר-מוכר בודק את קיום המוטב (יד' = 2)
        public int moadonCheck
        {
            set;
            get;
        }
        //מספר טרנזקציות בלוג הפנימי-שטרם הועברו לשרת
        public int noTranLog
        {
            set;
            get;
        }
        //האם העביר CVV2
        public clsBooleanItem bAddCvv2
        {
            set;
            get;
        }
        //האם העביר תז
        public clsBooleanItem bAddTz
        {
            set;
            get;
        }
        //האם העביר AVS1
        public clsBooleanItem bAddAvs1
        {
            set;
            get;
        }
        //האם העביר AVS2
        public clsBooleanItem bAddAvs2
        {
            set;
            get;
        }

        /// <summary>
        /// The only boolean here whose default is true; the other bool properties start false.
        /// </summary>
        public bool bTelAuthAbility
        {
            set;
            get;
        }
        //האם הדפיסה קבלה בטרמינל
        public int receipt
        {
            set;
            get;
        }
        //הפאמטר של הסכום המינימלי להפקת קבלה מתוך 4.1(3.0)
        public int minReceiptSum
        {
            set;
            get;
        }
        //הפאמטר של הסכום המינימלי להפקת קבלה מתוך 3.1
        public int ctlMinReceiptSum
        {
            set;
            get;
        }
        public string ppStatus
        {
            set;
            get;
        }
        //לייצוג דרגת רגישות לשוני בין ערכי סגירת מסופיים
        public int catLevelParam
        {
            set;
            get;
        }
        //סוג מסוף-לפי 2.32
        public int ashTermType
        {
            set;
            get;
        }
        //האם רב.ס מסופק,מותאם, רב.ס מותג למסוף
        public int ravSapakMutav
        {
            set;
            get;
        }
        //האם טלפוני,איל שולי,שב"א - נדרש ראיית עקב
        public int needTrace
        {
            set;
            get;
        }
        //UFL-ערך אופליין מרכזי עליון-בעסקת כ.א שערכה גדול ממנו - לא לבצע אופליין
        //אלא לשאול את השרת
        public int ufl
        {
            set;
            get;
        }
        /// <summary>
        /// Because the setter is public the array can be replaced, but every loop and index in this
        /// class assumes at least AshReasonLength.lastIndex bytes. A shorter array raises
        /// IndexOutOfRangeException in the methods that do not catch it, such as isAshReasonEmpty
        /// and clearAshReason.
        /// </summary>
        public byte[] ashreas
        {
            set;
            get;
        }
        /// <summary>
        /// The same length rule applies here, with ServerOffMsgLength.lastIndex.
        /// </summary>
        public byte[] serveroffdemand
        {
            set;
            get;
        }
        public string sException
        {
            set;
            get;
        }
        public bool bStopExamine
        {
            set;
            get;
        }
        public AshraitDecision ashraitDecision
        {
            set;
            get;
        }
        public int fileNumber
        {
            set;
            get;
        }
        public bool resultSendAuth
        {
            set;
            get;
        }
        public bool sendReversal
        {
            set;
            get;
        }

        public bool bNeutralAuthNumber
        {
            set;
            get;
        }

        public bool dcc
        {
            set;
            get;
        }

        public string integrated
        {
            set;
            get;
        }

        public string upperOfflineDebitFloor
        {
            set;
            get;
        }

        /// <summary>
        /// Sets both status fields to CommonUnOK999, so the first real assignment to either is
        /// always accepted, and sizes each flag array from its enum's lastIndex. fileNumber starts
        /// at 1, and integrated and upperOfflineDebitFloor hold the text "0" rather than an empty
        /// string.
        /// </summary>
        public clsShareDetails()
        {
            moadonCheck = -1;
            dealType = DealType.checkCardType;
            // The four clsBooleanItem flags start with bExist false and value -1.
            bAddAvs1 = new clsBooleanItem();
            bAddAvs2 = new clsBooleanItem();
            bAddCvv2 = new clsBooleanItem();
            bAddTz = new clsBooleanItem();
            bTelAuthAbility = true;
            noTranLog = -1;
            receipt = -1;
            minReceiptSum = -1;
            ctlMinReceiptSum = -1;
            ppStatus = "";
            catLevelParam = -1;
            ashTermType = -1;
            ravSapakMutav = -1;
            needTrace = -1;

            sendReversal = false;
            resultSendAuth = false;
            bStopExamine = false;
            sException = "";
            _ashReason = AshReason.noResponseReason;
            _status = ErrorGlobal.CommonUnOK999;
            _ashStatus = ErrorGlobal.CommonUnOK999;
            _serverOffDemand = ServerOffMsg.noAppropriateMsg;
            ashraitDecision = AshraitDecision.InternalDeciceReason400;
            // Sized so that each Ashtsi member below lastIndex has its own cell, indexed by the
            // member's numeric value.
            _ashtsi = new int[(int)Ashtsi.lastIndex];
            for (int i = 0; i < (int)Ashtsi.lastIndex; i++)
            {
                _ashtsi[i] = 0;
            }
            _ashtvr = new int[(int)Ashtvr.lastIndex];
            for (int i = 0; i < (int)Ashtvr.lastIndex; i++)
            {
                _ashtvr[i] = 0;
            }
            // One byte per tens digit of an AshReason code; the ashReason setter shows how a code
            // maps to a byte and a bit.
            ashreas = new byte[(int)AshReasonLength.lastIndex];
            for (int i = 0; i < (int)AshReasonLength.lastIndex; i++)
            {
                ashreas[i] = 0;
            }
            serveroffdemand = new byte[(int)ServerOffMsgLength.lastIndex];
            for (int i = 0; i < (int)ServerOffMsgLength.lastIndex; i++)
            {
                serveroffdemand[i] = 0;
            }
            _infoRequest = 0;
            fileNumber = 1;
            bNeutralAuthNumber = false;
            dcc = false;
            integrated = "0";
            upperOfflineDebitFloor = "0";
        }

        public ErrorGlobal status
        {
            set
            {
                // A new value is taken only if the current one is CommonOK1000 or CommonUnOK999,
                // or if the new one is CommonUnOK999 or noAshDueToForeignCurr1039. For example,
                // once some other error is stored, assigning CommonOK1000 is ignored, while
                // assigning CommonUnOK999 resets the status and lets the next assignment through.
                if (_status.Equals(ErrorGlobal.CommonOK1000) || _status.Equals(ErrorGlobal.CommonUnOK999) ||
                    value.Equals(ErrorGlobal.CommonUnOK999) || value.Equals(ErrorGlobal.noAshDueToForeignCurr1039))
                    _status = value;
            }
            get { return _status; }
        }
        public ErrorGlobal ashStatus
        {
            set
            {
                // Same idea with a wider list: noAshraitResponse433 can also be overwritten, and
                // CommonUnOK999, noAshraitResponse433UnTrue and
                // needRetransFloorLimitLocalDevice512 are always accepted.
                if (_ashStatus.Equals(ErrorGlobal.CommonOK1000) || _ashStatus.Equals
                    (ErrorGlobal.CommonUnOK999) || _ashStatus.Equals(ErrorGlobal.noAshraitResponse433)
                    || value.Equals(ErrorGlobal.CommonUnOK999) ||
                    value.Equals(ErrorGlobal.noAshraitResponse433UnTrue) ||
                    value.Equals(ErrorGlobal.needRetransFloorLimitLocalDevice512))
                    _ashStatus = value;
            }
            get { return _ashStatus; }
        }
        public int[] ashtvr
        {
            get { return _ashtvr; }
        }
        public Ashtsi ashtsiCode
        {
            get { return _ashtsiCode; }
            set
            {
                _ashtsiCode = value;
                // Sets the cell for the assigned code to 1, and nothing in this class sets it back
                // to 0, so ashtsi accumulates every code assigned. A code whose value is not below
                // Ashtsi.lastIndex throws IndexOutOfRangeException.
                _ashtsi[(int)_ashtsiCode] = 1;
            }
        }
        public int[] ashtsi
        {
            get { return _ashtsi; }
        }
        public AshReason ashReason
        {
            set
            {
                _ashReason = value;
                // noResponseReason only records the enum and touches no bits.
                if (_ashReason.Equals(AshReason.noResponseReason))//-1
                    return;
                // A code of 23, for instance, gives byte 2 and bit 3, which is mask 8. The mask is
                // added only when that bit is clear, so repeating the code leaves the byte
                // unchanged. Digits out of range are clamped to AshReasonLastIndex.Length and to
                // the last byte instead of throwing.
                int iAshReasonTens = (int)_ashReason / 10;
                int iAshReasonNetivot = (int)_ashReason % 10;
                if (iAshReasonNetivot > (int)AshReasonLastIndex.Length)
                    iAshReasonNetivot = (int)AshReasonLastIndex.Length;
                if (iAshReasonTens > (int)AshReasonLength.lastIndex - 1)
                    iAshReasonTens = (int)AshReasonLength.lastIndex - 1;
                int iTemp = Convert.ToInt32(Math.Pow(2, iAshReasonNetivot));
                if ((ashreas[iAshReasonTens] & iTemp) == 0)
                    ashreas[iAshReasonTens] += Convert.ToByte((iTemp));
            }
        }

        public int infoRequest
        {
            set
            {
                // Adds rather than replaces: assigning 4 and then 8 leaves 12, and assigning 4
                // twice leaves 8. With distinct power-of-two values this builds a bit mask.
                _infoRequest += value;
            }
            get { return _infoRequest; }
        }

        public ServerOffMsg serverOffDemand
        {
            set
            {
                _serverOffDemand = value;
                if (_serverOffDemand.Equals(ServerOffMsg.noAppropriateMsg))//-1
                    return;
                // Uses the same byte-and-bit mapping as ashReason, applied to serveroffdemand with
                // the ServerOffMsg limits.
                int iServerOffMsgTens = (int)_serverOffDemand / 10;
                int iServerOffMsgNetivot = (int)_serverOffDemand % 10;
                if (iServerOffMsgNetivot > (int)ServerOffMsgLastIndex.Length)
                    iServerOffMsgNetivot = (int)ServerOffMsgLastIndex.Length;
                if (iServerOffMsgTens > (int)ServerOffMsgLength.lastIndex - 1)
                    iServerOffMsgTens = (int)ServerOffMsgLength.lastIndex - 1;
                int iTemp = Convert.ToInt32(Math.Pow(2, iServerOffMsgNetivot));
                if ((serveroffdemand[iServerOffMsgTens] & iTemp) == 0)
                    serveroffdemand[iServerOffMsgTens] += Convert.ToByte((iTemp));
            }
        }

        public void ashtvrCode(Ashtvr index, int value)
        {
            // Writes any int, not just 0 or 1, at the code's position. getAshtvr prints the value
            // as it is, so a value of 12 adds two characters.
            _ashtvr[(int)index] = value;
        }

        public string getAshtvr()
        {
            // Concatenates the cells with no separator, so {0,1,0} becomes "010". The string
            // length equals the array length only while each cell is a single digit.
            string strAshtvr = "";
            for (int i = 0; i < _ashtvr.Length; i++)
                strAshtvr += _ashtvr[i].ToString();
            return strAshtvr;
        }
        public string getAshtsi()
        {
            string strAshtsi = "";
            for (int i = 0; i < _ashtsi.Length; i++)
                strAshtsi += _ashtsi[i].ToString();
            return strAshtsi;
        }
        public string getAshReason()
        {
            // Unlike the int dumps, each byte is followed by a comma, including the last: bytes 0
            // and 8 give "0,8,".
            string strAshReason = "";
            for (int i = 0; i < ashreas.Length; i++)
                strAshReason += ashreas[i].ToString() + ",";
            return strAshReason;
        }
        public bool serverOffDemandBitOn(ServerOffMsg iServerOffDemandBit)
        {
            try
            {

                // Splits the code into tens for the byte and units for the bit, then reports
                // whether that bit is set. Any exception is reported as false.
                int iServerOffDemandTens = (int)iServerOffDemandBit / 10;
                int iServerOffDemandNetivot = (int)iServerOffDemandBit % 10;
                if (iServerOffDemandNetivot > (int)ServerOffMsgLastIndex.Length)
                    iServerOffDemandNetivot = (int)ServerOffMsgLastIndex.Length;
                if (iServerOffDemandTens > (int)AshReasonLength.lastIndex - 1)
                    iServerOffDemandTens = (int)AshReasonLength.lastIndex - 1;
                int iTemp = Convert.ToInt32(Math.Pow(2, iServerOffDemandNetivot));
                if ((serveroffdemand[iServerOffDemandTens] & iTemp) == 0)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// האם  ביט של סיבת הלקוח בתשובת השרת  מהבית הוא 1
        /// </summary>
        /// <param name="iReasonBit"></param>
        /// <returns></returns>
        public bool ashReasonBitOn(AshReason iReasonBit)
        {
            try
            {
                // Tests the bit that the ashReason setter would set for this code. An exception
                // yields false instead of propagating.
                int iAshReasonTens = (int)iReasonBit / 10;
                int iAshReasonNetivot = (int)iReasonBit % 10;
                if (iAshReasonNetivot > (int)AshReasonLastIndex.Length)
                    iAshReasonNetivot = (int)AshReasonLastIndex.Length;
                if (iAshReasonTens > (int)AshReasonLength.lastIndex - 1)
                    iAshReasonTens = (int)AshReasonLength.lastIndex - 1;
                int iTemp = Convert.ToInt32(Math.Pow(2, iAshReasonNetivot));
                if ((ashreas[iAshReasonTens] & iTemp) == 0)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// האם רק מגבלה בנקאית דלוקה
        /// </summary>
        public bool ashReasonOnlyCeilingBitOn()
        {
            try
            {
                // Rebuilds each possible code as byte index times 10 plus bit index, for bits 0 to
                // 7, and returns false at the first set bit whose code is not one of the three
                // named here. An all-clear set also returns true, since no disallowed bit is
                // found.
                for (int iTensTemp = 0; iTensTemp < (int)AshReasonLength.lastIndex; iTensTemp++)
                {
                    for (int iNetivotTemp = 0; iNetivotTemp < 8; iNetivotTemp++)
                    {
                        int iReasonBit = iTensTemp * 10 + iNetivotTemp;
                        int iTemp = Convert.ToInt32(Math.Pow(2, iNetivotTemp));
                        if (!iReasonBit.Equals((int)AshReason.baseBankAuthFailed40) &&
                            !iReasonBit.Equals((int)AshReason.exceedLimitCredit64) &&
                            !iReasonBit.Equals((int)AshReason.noAuthCodeGiven57))
                        {
                            if ((ashreas[iTensTemp] & iTemp) != 0)
                                return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// לאפס ביט של סיבת הלקוח בתשובת השרת
        /// </summary>
        /// <param name="iReasonBit"></param>
        public void ashReasonBitOff(AshReason iReasonBit)
        {
            try
            {
                int iAshReasonTens = (int)iReasonBit / 10;
                int iAshReasonNetivot = (int)iReasonBit % 10;
                if (iAshReasonNetivot > (int)AshReasonLastIndex.Length)
                    iAshReasonNetivot = (int)AshReasonLastIndex.Length;
                if (iAshReasonTens > (int)AshReasonLength.lastIndex - 1)
                    iAshReasonTens = (int)AshReasonLength.lastIndex - 1;
                int iTemp = Convert.ToInt32(Math.Pow(2, iAshReasonNetivot));
                // Subtracts the mask only when the bit is set, so clearing a bit that is already
                // clear has no effect. Exceptions are swallowed silently.
                if ((ashreas[iAshReasonTens] & iTemp) != 0)
                    ashreas[iAshReasonTens] -= Convert.ToByte((iTemp));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// האם ביט של סיבת הלקוח בתשובת השרת כבוי בכל הדרושים לה
        /// </summary>
        /// <returns></returns>
        public bool isAshReasonEmpty()
        {
            // True only when every byte up to AshReasonLength.lastIndex is zero.
            for (int iAshReasonTens = 0; iAshReasonTens < (int)AshReasonLength.lastIndex; iAshReasonTens++)
                if (ashreas[iAshReasonTens] != 0)
                    return false;
            return true;
        }
        /// <summary>
        /// לאפס ביטים של סיבת הלקוח בתשובת שרת
        /// </summary>
        public void clearAshReason()
        {
            for (int i = 0; i < (int)AshReasonLength.lastIndex; i++)
                ashreas[i] = 0;
        }

        /// <summary>
        /// Clears only the serveroffdemand bytes; ashreas and the int arrays are left as they are.
        /// </summary>
        public void clearServeroffdemand()
        {
            for (int i = 0; i < (int)ServerOffMsgLength.lastIndex; i++)
                serveroffdemand[i] = 0;
        }

    }
}

/*
 * Looks up a ceiling row by manpik code and copies its limits into the object's clsCeilDetails;
 * the table is read through TecrotCartPL or passed in. isExist stores the row index in iEntry
 * before calling updateCeilD, which reads the row at that index, so the two must run in that
 * order. The per-floor values come from one slot of the row's shekel_floor array, chosen by
 * floorNo, and two of them are scaled by cnp_percent. Problems are reported through the
 * first-error-wins status and sException, not by throwing.
 */
using System;
using Model;
using BLL;
using ModelData;

namespace DAL
{
    public class Ceiling_4_1Ex : clsVecCommon
    {
       private TecrotCartPLInfo_4_1 _info;         
       private clsShareDetails _shareDetails;
       private clsCeilDetails _ceilD;
       
       public Ceiling_4_1Ex(clsShareDetails shareD, string filePath)
        {
            string sException;
            TecrotCartPL bTecrotCartPL = new TecrotCartPL();
            _info = bTecrotCartPL.GetTecrotCartPL(out sException, filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;
            _shareDetails = shareD;
            // Created once per object and overwritten in place by each lookup, so any field a
            // later call does not reach keeps its earlier value.
            _ceilD = new clsCeilDetails();
        }

        public Ceiling_4_1Ex(clsShareDetails shareD, TecrotCartPLInfo_4_1 info_4_1)
        {
            if (info_4_1 == null)
                this.sException = "TecrotCartPLInfo_4_1 object is null";
            else 
                this._info = info_4_1;
            this._shareDetails = shareD;
            _ceilD = new clsCeilDetails();
        }

        public TecrotCartPLInfo_4_1 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public clsCeilDetails ceilD
        {
            get { return _ceilD; }
            set { _ceilD = value; }
        }
        /// <summary>
        /// Only manpikCode chooses the row; floorNo only picks the slot inside it. With no match,
        /// ceilD is left untouched and status becomes InternalErr146.
        /// </summary>
        public void isExist(int floorNo, int manpikCode)
        {
            try
            {
                this.iEntry = -1;
                if (_info == null)
                {
                    this.status = ErrorGlobal.InternalErr83;//intErr
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    if (_info.floor_defs[i].manpik.Equals(manpikCode))
                    {
                        this.iEntry = i;
                        updateCeilD(floorNo);
                        break;
                    }
                }
                if (this.iEntry.Equals(-1))//not exist
                {
                    this.status = ErrorGlobal.InternalErr146;//intErr
                }

            }
            catch (Exception ex)
            {
                this.status = ErrorGlobal.inner_intErr;
                this.sException = ex.Message;
            }

        }
        private void updateCeilD(int floorNo)
        {
            try
            {
                this.ceilD.uflFloor = _info.floor_defs[iEntry].ufl_floor;
                this.ceilD.refundUflFloor = _info.floor_defs[iEntry].refund_ufl_floor;
                this.ceilD.clOfflineFloor = _info.floor_defs[iEntry].cl_offline_floor;
                this.ceilD.stndOrdrFloor = _info.floor_defs[iEntry].stnd_ordr_floor;
                this.ceilD.debitImmOfflineFloor = _info.floor_defs[iEntry].debit_imm_offline_floor;
                // floorNo is one-based and accepted from 1 to 40, which maps to slots 0 to 39.
                // Outside that range status is set to InternalErr191, but the five row-level
                // fields above have already been copied and iEntry still points at the match.
                if (floorNo <= 40 && floorNo > 0)
                {
                    this.ceilD.shekelFloor = _info.floor_defs[iEntry].shekel_floor[floorNo - 1].floor;
                    this.ceilD.refundFloor = _info.floor_defs[iEntry].shekel_floor[floorNo - 1].refund_floor;
                    // Integer arithmetic truncates: a floor of 333 with cnp_percent 50 gives 16650
                    // / 100 = 166.
                    this.ceilD.cnpFloor = _info.floor_defs[iEntry].shekel_floor[floorNo - 1].floor * _info.floor_defs[iEntry].cnp_percent / 100;
                    this.ceilD.refundCnpFloor = _info.floor_defs[iEntry].shekel_floor[floorNo - 1].refund_floor * _info.floor_defs[iEntry].cnp_percent / 100;
                }
                else
                {
                    this.status = ErrorGlobal.InternalErr191;
                }
            }
            catch (Exception ex)
            {
                this.status = ErrorGlobal.inner_intErr;
                this.sException = ex.Message;
            }
        }
    }
}

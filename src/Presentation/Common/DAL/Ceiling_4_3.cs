/*
 * Looks up a ceiling row by manpik and brand code and copies its limits into the object's
 * clsCeilDetails; the table is read through TecrotShitaOne or passed in. Each row carries a
 * shekel_floorTSO array, and the caller's floorNo picks one slot from it, with two values scaled
 * by the row's cnp_percent. isExist must set iEntry before updateCeilD runs, since updateCeilD
 * indexes the row with it. Errors go to the first-error-wins status and to sException.
 */
using System;
using Model;
using BLL;
using ModelData;

namespace DAL
{
   public  class Ceiling_4_3Ex: clsVecCommon
    {
       private TecrotShitaOneInfo_4_3 _info;         
       private clsShareDetails _shareDetails;
       private clsCeilDetails _ceilD;

       public Ceiling_4_3Ex(clsShareDetails shareD, string filePath)
        {
            string sException;
            TecrotShitaOne bTecrotShitaOne = new TecrotShitaOne();
            _info = bTecrotShitaOne.GetTecrotShitaOne(out sException, filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;
                _shareDetails = shareD;
            _ceilD = new clsCeilDetails();
        }

       public Ceiling_4_3Ex(clsShareDetails shareD, TecrotShitaOneInfo_4_3 info_4_3)
        {
            if (info_4_3 == null)
                this.sException = "TecrotShitaOneInfo_4_3 object is null";
            else
                this._info = info_4_3;
            this._shareDetails = shareD;
            _ceilD = new clsCeilDetails();
        }

        public TecrotShitaOneInfo_4_3 info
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
        /// A match needs both manpikCode and brandCode; floorNo plays no part in choosing the row.
        /// With no match, status becomes InternalErr148 and ceilD keeps whatever it held before.
        /// </summary>
        public void isExist(int floorNo, int manpikCode, int brandCode)
        {
            try
            {
                this.iEntry = -1;
                if (_info == null)
                {
                    this.status = ErrorGlobal.InternalErr85;//intErr
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    if (_info.local_floorsTSO[i].manpik.Equals(manpikCode) && _info.local_floorsTSO[i].
                        brand.Equals(brandCode))
                    {
                        this.iEntry = i;
                        updateCeilD(floorNo);
                        break;
                    }
                }
                if (this.iEntry.Equals(-1))
                {
                    this.status = ErrorGlobal.InternalErr148;//intErr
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
                this.ceilD.uflFloor = _info.local_floorsTSO[iEntry].ufl_floor;
                this.ceilD.refundUflFloor = _info.local_floorsTSO[iEntry].refund_ufl_floor;
                this.ceilD.clOfflineFloor = _info.local_floorsTSO[iEntry].cl_offline_floor;
                this.ceilD.debitImmOfflineFloor = _info.local_floorsTSO[iEntry].debit_imm_offline_floor;
                this.ceilD.stndOrdrFloor = _info.local_floorsTSO[iEntry].stnd_ordr_floor;

                // Here floorNo may only be 1 to 10, a narrower range than Ceiling_4_1Ex allows;
                // floorNo 10 reads slot 9. For 0, a negative number or anything larger, the
                // row-level fields are still copied but the four per-floor fields are not, and
                // status gets InternalErr191.
                if (floorNo <= 10 && floorNo > 0)
                {
                    this.ceilD.shekelFloor = _info.local_floorsTSO[iEntry].shekel_floorTSO[floorNo - 1].floor;
                    this.ceilD.refundFloor = _info.local_floorsTSO[iEntry].shekel_floorTSO[floorNo - 1].refund_floor;
                    // The percent scaling uses integer arithmetic: a floor of 1200 with
                    // cnp_percent 25 gives 30000 / 100 = 300, and any remainder is dropped.
                    this.ceilD.cnpFloor = _info.local_floorsTSO[iEntry].shekel_floorTSO[floorNo - 1].floor * _info.local_floorsTSO[iEntry].cnp_percent / 100;
                    this.ceilD.refundCnpFloor = _info.local_floorsTSO[iEntry].shekel_floorTSO[floorNo - 1].refund_floor * _info.local_floorsTSO[iEntry].cnp_percent / 100;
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

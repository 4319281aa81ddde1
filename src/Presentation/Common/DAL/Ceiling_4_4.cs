/*
 * Looks up a ceiling row by brand code alone in tourist_floors and copies it into the object's
 * clsCeilDetails; the table is read through TekrotCartTayar or passed in. Every value is copied as
 * stored, with no floor number and no scaling. isExist records the row index in iEntry and only
 * then calls updateCeilD, which reads it. Failures set status and sException instead of throwing.
 */
using System;
using Model;
using BLL;
using ModelData;

namespace DAL
{
  public  class Ceiling_4_4Ex: clsVecCommon
    {
       private TekrotCartTayarInfo_4_4 _info;         
       private clsShareDetails _shareDetails;
       private clsCeilDetails _ceilD;

       public Ceiling_4_4Ex(clsShareDetails shareD, string filePath)
        {
            string sException;
            TekrotCartTayar bTecrotCartTayar = new TekrotCartTayar();
            // Error text from TekrotCartTayar is stored only when it is not blank. The table
            // itself may still be null, and isExist then reports that as InternalErr86.
            _info = bTecrotCartTayar.GetTekrotCartTayar(out sException, filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;
                _shareDetails = shareD;
            _ceilD = new clsCeilDetails();
        }
       public Ceiling_4_4Ex(clsShareDetails shareD, TekrotCartTayarInfo_4_4 info_4_4)
        {
            if (info_4_4 == null)
                this.sException = "TekrotCartTayarInfo_4_4 object is null";
            else
                this._info = info_4_4;
            this._shareDetails = shareD;
            _ceilD = new clsCeilDetails();
        }

        public TekrotCartTayarInfo_4_4 info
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
        /// The first row whose brand equals brandCode wins. With no match, status becomes
        /// InternalErr149 and ceilD is left unchanged.
        /// </summary>
        public void isExist(int brandCode)
        {
            try
            {
                this.iEntry = -1;
                if (_info == null)
                {
                    this.status = ErrorGlobal.InternalErr86;//intErr
                    return;
                }
                for (int i = 0; i < _info.no_entries; i++)
                {
                    if (_info.tourist_floors[i].
                        brand.Equals(brandCode))
                    {
                        this.iEntry = i;
                        updateCeilD();
                        break;
                    }
                }
                if (this.iEntry.Equals(-1))//not exist
                {
                    this.status = ErrorGlobal.InternalErr149;//intErr
                }

            }
            catch (Exception ex)
            {
                this.status = ErrorGlobal.inner_intErr;
                this.sException = ex.Message;
            }
        }
        private void updateCeilD()
        {
            try
            {
                this.ceilD.uflFloor = _info.tourist_floors[iEntry].ufl_floor;
                this.ceilD.refundUflFloor = _info.tourist_floors[iEntry].refund_ufl_floor;
                this.ceilD.shekelFloor = _info.tourist_floors[iEntry].shekel_floor;
                this.ceilD.refundFloor = _info.tourist_floors[iEntry].refund_floor;
                // clOfflineFloor is filled from the row's delek_floor field, not from a field of
                // the same name as in the other Ceiling loaders.
                this.ceilD.clOfflineFloor = _info.tourist_floors[iEntry].delek_floor;
                this.ceilD.debitImmOfflineFloor = _info.tourist_floors[iEntry].debit_imm_offline_floor;
                this.ceilD.stndOrdrFloor = _info.tourist_floors[iEntry].stnd_ordr_floor;
                this.ceilD.cnpFloor = _info.tourist_floors[iEntry].cnp_floor;
                this.ceilD.refundCnpFloor = _info.tourist_floors[iEntry].refund_cnp_floor;
                // Unlike Ceiling_4_1Ex, Ceiling_4_2Ex and Ceiling_4_3Ex, this loader sets
                // dccMinFloor, so this path replaces its -1 default.
                this.ceilD.dccMinFloor = _info.tourist_floors[iEntry].DCC_min_floor;
            }
            catch (Exception ex)
            {
                this.status = ErrorGlobal.inner_intErr;
                this.sException = ex.Message;
            }
        }
    }
}

/*
 * Looks up a ceiling row by manpik and brand code and copies the whole row into the object's
 * clsCeilDetails; the table is read through TecrotShitaZero or passed in. Unlike the floor-number
 * variants, every value is taken straight from the row, with no slot selection or percentage
 * scaling. isExist sets iEntry before calling updateCeilD, which depends on it, and problems are
 * reported through status and sException.
 */
using System;
using Model;
using BLL;
using ModelData;

namespace DAL
{
   public  class Ceiling_4_2Ex: clsVecCommon
    {
       private TecrotShitaZeroInfo_4_2 _info;         
       private clsShareDetails _shareDetails;
       private clsCeilDetails _ceilD;

       public Ceiling_4_2Ex(clsShareDetails shareD, string filePath)
        {
            string sException;
            TecrotShitaZero bTecrotShitaZero = new TecrotShitaZero();
            _info = bTecrotShitaZero.GetTecrotShitaZero(out sException, filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;
                _shareDetails = shareD;
            _ceilD = new clsCeilDetails();
        }

       public Ceiling_4_2Ex(clsShareDetails shareD, TecrotShitaZeroInfo_4_2 info_4_2)
        {
            if (info_4_2 == null)
                this.sException = "TecrotShitaZeroInfo_4_2 object is null";
            else
                this._info = info_4_2;
            this._shareDetails = shareD;
            _ceilD = new clsCeilDetails();
        }

        public TecrotShitaZeroInfo_4_2 info
        {
            get { return _info; }
            set { _info = value; }
        }
        public clsCeilDetails ceilD
        {
            get { return _ceilD; }
            set { _ceilD = value; }
        }
        public void isExist(int manpikCode, int brandCode)
        {
            try
            {
                this.iEntry = -1;
                if (_info == null)
                {
                    // A missing table sets InternalErr84 and returns with iEntry at -1. If the
                    // constructor was given null, sException already holds the matching text.
                    this.status = ErrorGlobal.InternalErr84;//intErr
                    return;
                }
                // The first row matching both codes wins. Rows at or past no_entries are ignored
                // even if the array is longer.
                for (int i = 0; i < _info.no_entries; i++)
                {
                    if (_info.local_floors[i].manpik.Equals(manpikCode) && _info.local_floors[i].
                        brand.Equals(brandCode))
                    {
                        this.iEntry = i;
                        updateCeilD();
                        break;
                    }
                }
                if (this.iEntry.Equals(-1))//not exist
                {
                    this.status = ErrorGlobal.InternalErr147;//intErr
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
                // Nine of the ten clsCeilDetails fields are filled; dccMinFloor keeps whatever it
                // held, which is -1 on a fresh object. cnpFloor and refundCnpFloor come ready-made
                // from the row.
                this.ceilD.uflFloor = _info.local_floors[iEntry].ufl_floor;
                this.ceilD.refundUflFloor = _info.local_floors[iEntry].refund_ufl_floor;
                this.ceilD.shekelFloor = _info.local_floors[iEntry].shekel_floor;
                this.ceilD.refundFloor = _info.local_floors[iEntry].refund_floor;
                this.ceilD.clOfflineFloor = _info.local_floors[iEntry].cl_offline_floor;
                this.ceilD.debitImmOfflineFloor = _info.local_floors[iEntry].debit_imm_offline_floor;
                this.ceilD.stndOrdrFloor = _info.local_floors[iEntry].stnd_ordr_floor;
                this.ceilD.cnpFloor = _info.local_floors[iEntry].cnp_floor;
                this.ceilD.refundCnpFloor = _info.local_floors[iEntry].refund_cnp_floor;
            }
            catch (Exception ex)
            {
                this.status = ErrorGlobal.inner_intErr;
                this.sException = ex.Message;
            }
        }
    }
}

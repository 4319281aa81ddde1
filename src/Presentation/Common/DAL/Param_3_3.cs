/*
 * Finds the row for a brand code in a parameter table read through ParammSolekCartTayar or handed
 * in directly. isExist leaves the zero-based row position in iEntry for callers. It leaves -1
 * there, with an error status, when the table is missing or has no such brand.
 */
using System;
using Model;
using BLL;
using ModelData;

namespace DAL
{
    public class Param_3_3Ex : clsVecCommon
    {
        private ParammSolekCartTayarInfo _info;
        private clsShareDetails _shareDetails;
        public Param_3_3Ex(clsShareDetails shareD, string filePath)
        {
            string sException;
            ParammSolekCartTayar bParamSolekCartTayar = new ParammSolekCartTayar();
            _info = bParamSolekCartTayar.GetParamSolekManpikTayar(out sException, filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;
            _shareDetails = shareD;
        }
        public Param_3_3Ex(clsShareDetails shareD, ParammSolekCartTayarInfo info_3_3)
        {
            if (info_3_3 == null)
                this.sException = "ParammSolekCartTayarInfo object is null";
            else
                this._info = info_3_3;
            this._shareDetails = shareD;
        }
        public ParammSolekCartTayarInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
      
        /// <summary>
        /// Only the first num_entries rows of touristParams are scanned, and the first brand match
        /// wins. A null table gives InternalErr75 and no match gives InternalErr142. An exception
        /// during the scan gives inner_intErr with its message, and each of these follows the
        /// first-error-wins status rule.
        /// </summary>
        public void isExist(int iBrand)
        {
            try
            {
                this.iEntry = -1;
                if (_info == null)
                {
                    this.status = ErrorGlobal.InternalErr75;
                    return;
                }
                for (int i = 0; i < _info.num_entries; i++)
                {
                    if (_info.touristParams[i].brand.Equals(iBrand))
                    {
                        this.iEntry = i;
                        break;
                    }
                }
                if (this.iEntry.Equals(-1))//not exist
                {
                    this.status = ErrorGlobal.InternalErr142;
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

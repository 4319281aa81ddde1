/*
 * Finds the row for a manpik and brand pair in one parameter table. The table is either read from
 * a file through ParamSolekManpik or handed in ready-made. A load error or a null table is
 * recorded in sException instead of being thrown. isExist scans the rows and leaves the match
 * position in iEntry, or -1 with an error status, for callers to read back.
 */
using System;
using Model;
using BLL;
using ModelData;

namespace DAL
{
    public class Param_3_2Ex : clsVecCommon
    {
        private ParamSolekManpikInfo _info;
        private clsShareDetails _shareDetails;
        public Param_3_2Ex(clsShareDetails shareD, string filePath)
        {
            string sException;
            ParamSolekManpik bParamSolekManpik = new ParamSolekManpik();
            // The loader's error text is kept only when it is not blank, so on a clean load
            // sException keeps the empty string set by the base constructor.
            _info = bParamSolekManpik.GetParamSolekManpik(out sException, filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;
            _shareDetails = shareD;
        }
        public Param_3_2Ex(clsShareDetails shareD, ParamSolekManpikInfo info_3_2)
        {
            if (info_3_2 == null)
                this.sException = "ParamSolekManpikInfo object is null";
            else
                this._info = info_3_2;
            this._shareDetails = shareD;
       }

        public ParamSolekManpikInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// Linear search that stops at the first row whose manpik and brand both match, so with
        /// duplicate pairs the lowest index wins. Only the first No_entries rows are examined.
        /// </summary>
        public void isExist(int manpikCode, int brandCode)
        {
            try
            {
                this.iEntry = -1;
                if (_info == null)
                {
                    this.status = ErrorGlobal.InternalErr74;//intErr
                    return;
                }
                for (int i = 0; i < _info.No_entries; i++)
                {
                    if (_info.parmData[i].manpik.Equals(manpikCode) && _info.parmData[i].
                        brand.Equals(brandCode))
                    {
                        this.iEntry = i;
                        break;
                    }
                }
                if (this.iEntry.Equals(-1))//not exist
                {
                    this.status = ErrorGlobal.InternalErr141;//intErr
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

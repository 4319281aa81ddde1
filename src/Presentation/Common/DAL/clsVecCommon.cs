/*
 * Base class for the Param and Ceiling lookup classes, holding the found row index, any error text
 * and a status.
 */
using System;
using Model;
using ModelData;

namespace DAL
{
    public class clsVecCommon
    {
        private ErrorGlobal _status;
        public string sException
        {
            set;
            get;
        }
        public int iEntry
        {
            set;
            get;
        }
        public int iEntryManpik
        {
            set;
            get;
        }
        public clsVecCommon()
        {
            this.sException = "";
            this.iEntry = -1;
            iEntryManpik = -1;
            _status = ErrorGlobal.CommonOK1000;
        }
        public ErrorGlobal status
        {
            set {
                // Only the first change away from CommonOK1000 is kept; after that every
                // assignment, including CommonOK1000, is ignored.
                if(_status.Equals(ErrorGlobal.CommonOK1000))
                    _status = value; 
            }
            get { return _status; }
        }

    }
    class clsNeededD
    {
    }
}

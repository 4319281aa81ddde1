/*
 * Holds one set of ceiling values, all integers, copied out of a parameter row by the Ceiling
 * loaders.
 */
using Model;
using ModelData;

namespace DAL
{
    public class clsCeilDetails
    {
        public int uflFloor
        {
            get;
            set;
        }
        public int refundUflFloor
        {
            get;
            set;
        }

        public int shekelFloor
        {
            get;
            set;
        }
        public int refundFloor
        {
            get;
            set;
        }
               
        public int clOfflineFloor
        {
            get;
            set;
        }
        public int debitImmOfflineFloor
        {
            get;
            set;
        } 
        
        public int stndOrdrFloor
        {
            get;
            set;
        }
        public int cnpFloor
        {
            get;
            set;
        }

        public int refundCnpFloor
        {
            get;
            set;
        }
        public int dccMinFloor
        {
            get;
            set;
        } 

        /// <summary>
        /// Every field starts at -1, so a reader can tell a value that no lookup has written. Which
        /// fields get replaced depends on the loader: Ceiling_4_4Ex is the one that sets
        /// dccMinFloor, and an out-of-range floor number leaves the four per-floor values at -1.
        /// </summary>
        public clsCeilDetails()
        {
            uflFloor = -1;
            refundUflFloor = -1;
            shekelFloor = -1;
            refundFloor = -1;
            clOfflineFloor = -1;
            debitImmOfflineFloor = -1;
            stndOrdrFloor = -1;
            cnpFloor = -1;	
            refundCnpFloor = -1;
            dccMinFloor = -1;	
        }

    }
}

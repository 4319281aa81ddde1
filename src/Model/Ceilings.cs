/*
 * Holds the shapes of the ceiling tables 4.1 to 4.4 as XmlSerializer reads them. Each Info class
 * is a row count plus an array of rows, and each public field maps to an XML element of the same
 * name. Rows are keyed by manpik (4.1), by manpik and brand (4.2, 4.3) or by brand alone (4.4).
 */
namespace Model
{
    //a floor and its refund floor, by floor number (4.1: 40 of them, 4.3: 10)
    public class ShekelFloorEntry
    {
        public int floor;
        public int refund_floor;
    }

    //--------------------------- 4.1 ---------------------------
    public class TecrotCartPLInfo_4_1
    {
        /// <summary>
        /// no_entries is read as an element of its own, and nothing here ties it to
        /// floor_defs.Length, so the two can disagree.
        /// </summary>
        public int no_entries;
        public FloorDefsEntry_4_1[] floor_defs;
    }

    public class FloorDefsEntry_4_1
    {
        public int manpik;
        public int ufl_floor;
        public int refund_ufl_floor;
        public int cl_offline_floor;
        public int stnd_ordr_floor;
        public int debit_imm_offline_floor;
        public int cnp_percent;
        /// <summary>
        /// This is an array, while shekel_floor in 4.2 is a single int, so the same element name
        /// has two shapes.
        /// </summary>
        public ShekelFloorEntry[] shekel_floor;
    }

    //--------------------------- 4.2 ---------------------------
    public class TecrotShitaZeroInfo_4_2
    {
        public int no_entries;
        public LocalFloorsEntry_4_2[] local_floors;
    }

    public class LocalFloorsEntry_4_2
    {
        public int manpik;
        public int brand;
        public int ufl_floor;
        public int refund_ufl_floor;
        public int shekel_floor;
        public int refund_floor;
        public int cl_offline_floor;
        public int debit_imm_offline_floor;
        public int stnd_ordr_floor;
        public int cnp_floor;
        public int refund_cnp_floor;
    }

    //--------------------------- 4.3 ---------------------------
    public class TecrotShitaOneInfo_4_3
    {
        public int no_entries;
        public LocalFloorsTSOEntry_4_3[] local_floorsTSO;
    }

    public class LocalFloorsTSOEntry_4_3
    {
        public int manpik;
        public int brand;
        public int ufl_floor;
        public int refund_ufl_floor;
        public int cl_offline_floor;
        public int debit_imm_offline_floor;
        public int stnd_ordr_floor;
        /// <summary>
        /// 4.1 and 4.3 give a cnp_percent, while 4.2 and 4.4 give cnp_floor and refund_cnp_floor
        /// instead.
        /// </summary>
        public int cnp_percent;
        public ShekelFloorEntry[] shekel_floorTSO;
    }

    //--------------------------- 4.4 ---------------------------
    public class TekrotCartTayarInfo_4_4
    {
        public int no_entries;
        public TouristFloorsEntry_4_4[] tourist_floors;
    }

    public class TouristFloorsEntry_4_4
    {
        public int brand;
        public int ufl_floor;
        public int refund_ufl_floor;
        public int shekel_floor;
        public int refund_floor;
        public int delek_floor;
        public int debit_imm_offline_floor;
        public int stnd_ordr_floor;
        public int cnp_floor;
        public int refund_cnp_floor;
        /// <summary>
        /// Only 4.4 carries delek_floor and DCC_min_floor.
        /// </summary>
        public int DCC_min_floor;
    }
}

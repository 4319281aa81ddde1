/*
 * Holds the parameter tables 3.2 and 3.3 and the club tables 3.6.x for XmlSerializer, each as a
 * count plus an array of rows.
 */
namespace Model
{
    //--------------------------- 3.2 ---------------------------
    public class ParamSolekManpikInfo
    {
        public int No_entries;
        public ManpikBrandEntry[] parmData;
    }

    public class ManpikBrandEntry
    {
        public int manpik;
        public int brand;
    }

    //--------------------------- 3.3 ---------------------------
    public class ParammSolekCartTayarInfo
    {
        /// <summary>
        /// The count element is spelled No_entries, num_entries or no_entries depending on the
        /// table. XML names are case-sensitive, so each file must use its class's exact spelling.
        /// </summary>
        public int num_entries;
        public BrandEntry[] touristParams;
    }

    //a row of 3.3 and of 5.92
    public class BrandEntry
    {
        public int brand;
    }

    //--------------------------- 3.6.1, 3.6.3, 3.6.4 ---------------------------
    public class MuadonIsracartInfo_3_6_1
    {
        public int No_entries;
        public ClubGroupEntry[] ARR_M_ISRACART;
    }

    public class MoadonLeumiCardInfo_3_6_3
    {
        public int No_entries;
        public ClubGroupEntry[] ARR_M_LEUMI;
    }

    public class MesparMoadonCalInfo_3_6_4
    {
        public int no_entries;
        public ClubGroupEntry[] ARR_M_CAL;
    }

    //a club code range, as digits
    public class ClubGroupEntry
    {
        /// <summary>
        /// These are strings, so leading zeros in a range bound survive the read.
        /// </summary>
        public string club_group_start;
        public string club_group_end;
    }
}

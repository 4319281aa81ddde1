/*
 * Holds the 5.x vector tables as XmlSerializer reads them, each as a count plus an array of rows.
 * The permission rows build on VectorEntry1: 5.15 and 5.31 add brand, 5.41 adds manpik, and both
 * add m_ragil_auth, so a field added to VectorEntry1 is read in all four tables. Most tables name
 * the array element repeat, but 5.11, 5.83 and 5.90 use repetitions, and a file must use its own
 * table's name.
 */
namespace Model
{
    //--------------------------- 5.1 ---------------------------
    public class VectorInfo1
    {
        public int no_entries;
        /// <summary>
        /// VectorInfo1 backs table 5.1, and its rows are plain VectorEntry1, with neither brand nor
        /// manpik as a key.
        /// </summary>
        public VectorEntry1[] repeat;
    }

    //a card type's issuer permissions
    public class VectorEntry1
    {
        public int card_type;
        public int dcode;
        public int sp_type;
        public int floor_no;
        public int m_foreign_curr;
        public int m_phone_auth;
        public int m_credit_auth;
        public int m_imm_auth;
        public int m_sug2_auth;
        public int m_deferred_auth;
        public int m_top_up_auth;
        public int m_top_up_units;
        public int m_stnd_ordr_auth;
        public int m_no_pause_over_floor;
        public int check_scode;
        public int m_ipay_auth;
        public int m_num_payment_auth;
    }

    //--------------------------- 5.15, 5.31 ---------------------------
    public class VectorInfo_5_15
    {
        public int no_entries;
        public VectorEntry_5_15[] repeat;
    }

    public class VectorInfo_5_31
    {
        public int no_entries;
        public VectorEntry_5_15[] repeat;
    }

    public class VectorEntry_5_15 : VectorEntry1
    {
        /// <summary>
        /// m_ragil_auth is declared separately in the 5.15 and 5.41 rows, not in VectorEntry1, so
        /// 5.1 rows have none.
        /// </summary>
        public int brand;
        public int m_ragil_auth;
    }

    //--------------------------- 5.41 ---------------------------
    public class VectorInfo_5_41
    {
        public int no_entries;
        public VectorEntry_5_41[] repeat;
    }

    public class VectorEntry_5_41 : VectorEntry1
    {
        public int manpik;
        public int m_ragil_auth;
    }

    //--------------------------- 5.11 ---------------------------
    public class VectorInfo_5_11
    {
        public int no_entries;
        public ServiceCodeEntry[] repetitions;
    }

    public class ServiceCodeEntry
    {
        /// <summary>
        /// The rows of 5.11, 5.81, 5.91, 5.92 and 5.93 each hold one int.
        /// </summary>
        public int service_code;
    }

    //--------------------------- 5.80 ---------------------------
    public class VectorInfo_5_80
    {
        public int no_entries;
        public VectorEntry_5_80[] repeat;
    }

    public class VectorEntry_5_80
    {
        public int manpik;
        /// <summary>
        /// Both 5.80 and 5.83 carry an sp_type per key: 5.80 is keyed by manpik and tran_type, and
        /// 5.83 by manpik and brand.
        /// </summary>
        public int tran_type;
        public int sp_type;
    }

    //--------------------------- 5.81 ---------------------------
    public class VectorInfo_5_81
    {
        public int no_entries;
        public IpayCodeEntry[] repeat;
    }

    public class IpayCodeEntry
    {
        public int ipay_code;
    }

    //--------------------------- 5.83 ---------------------------
    public class VectorInfo_5_83
    {
        public int no_entries;
        public VectorEntry_5_83[] repetitions;
    }

    public class VectorEntry_5_83
    {
        public int manpik;
        public int brand;
        public int sp_type;
    }

    //--------------------------- 5.90 ---------------------------
    public class VectorInfo_5_90
    {
        public int no_entries;
        public VectorEntry_5_90[] repetitions;
    }

    public class VectorEntry_5_90
    {
        /// <summary>
        /// The prefix bounds are strings, so leading zeros in the XML text are kept.
        /// </summary>
        public string card_prefix_from;
        public string card_prefix_to;
        public int digits_number;
        public int manpik;
        public int brand;
        /// <summary>
        /// card_type_method picks which of methodFields1 and methodFields2 applies. Both are plain
        /// fields, and an element missing from the file leaves its field null.
        /// </summary>
        public int card_type_method;
        public MethodFields1 methodFields1;
        public MethodFields2 methodFields2;
    }

    //method 1: a fixed card type and card name code
    public class MethodFields1
    {
        public int card_type;
        public int name_entry;
    }

    //method 2: the card type is the card number's digits from_pos..to_pos (1-based)
    public class MethodFields2
    {
        public int from_pos;
        public int to_pos;
    }

    //--------------------------- 5.91, 5.92, 5.93 ---------------------------
    public class VectorInfo_5_91
    {
        public int no_entries;
        public SolekEntry[] repeat;
    }

    public class SolekEntry
    {
        public int solek;
    }

    public class VectorInfo_5_92
    {
        public int no_entries;
        public BrandEntry[] repeat;
    }

    public class VectorInfo_5_93
    {
        public int no_entries;
        public ManpikEntry[] repeat;
    }

    public class ManpikEntry
    {
        public int manpik;
    }
}

/*
 * The card type tables 6.1, 6.2 and 6.3 share the CardTypeEntry row under the element repetition,
 * but 6.3 names its count num_card_types instead of no_entries.
 */
namespace Model
{
    //--------------------------- 6.1, 6.2, 6.3 ---------------------------
    public class TkefimIsraInfo_6_1
    {
        public int no_entries;
        public CardTypeEntry[] repetition;
    }

    public class TkefimCalInfo_6_2
    {
        public int no_entries;
        public CardTypeEntry[] repetition;
    }

    public class TkefimFutureInfo_6_3
    {
        public int num_card_types;
        public CardTypeEntry[] repetition;
    }

    //a card type and whether it is closed for transactions (1)
    public class CardTypeEntry
    {
        public int card_type;
        public int not_open_for_trans;
    }
}

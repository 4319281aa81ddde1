/*
 * Runs a two-step lookup from the command line: the 5.90 table turns the card number into a card
 * name code and a card type, and those two values key the 5.15 lookup. Each table object carries
 * its own status and sException, and isOK checks them after each step, so a failure at 5.90 stops
 * before 5.15 is opened. The exit code is 0 when both steps succeed, 1 when a step fails and 2 on
 * wrong usage.
 */
using System;
using System.IO;
using DAL;
using ModelData;

namespace Example
{
    //a caller's use of the tables: identifies a card by its number (5.90),
    //then reads its issuer's permissions for the card type (5.15)
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: Example <folder of table files> <card number>");
                return 2;
            }
            Vector_5_90Ex vector_5_90 = new Vector_5_90Ex(Path.Combine(args[0], "5.90.xml"));
            // If isExist leaves these ref values unassigned, -1 is what gets printed and passed on
            // to 5.15.
            int cardNameCode = -1, cardType = -1;
            vector_5_90.isExist(args[1], ref cardNameCode, ref cardType);
            Console.WriteLine("5.90: card name code " + cardNameCode + ", card type " + cardType +
                ", iEntry " + vector_5_90.iEntry + ", status " + show(vector_5_90.status));
            if (!isOK(vector_5_90))
                return 1;

            Vector_5_15Ex vector_5_15 = new Vector_5_15Ex(new clsShareDetails(), Path.Combine(args[0], "5.15.xml"));
            vector_5_15.isExist(cardNameCode, cardType);
            Console.WriteLine("5.15: iEntry " + vector_5_15.iEntry + ", status " + show(vector_5_15.status) +
                ", dcode " + vector_5_15.manpikD.dcode + ", floor number " + vector_5_15.manpikD.floorNo);
            return isOK(vector_5_15) ? 0 : 1;
        }

        static string show(ErrorGlobal status)
        {
            return (int)status + " (" + status + ")";
        }

        static bool isOK(clsVecCommon table)
        {
            if (table.status.Equals(ErrorGlobal.CommonOK1000))
                return true;
            Console.WriteLine("failed: status " + show(table.status) + ", sException \"" + table.sException + "\"");
            return false;
        }
    }
}

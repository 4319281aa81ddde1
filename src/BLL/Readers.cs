/*
 * Gives each table number its own reader class, and each one only passes the call to
 * TableFile.Read with that table's Model type. The type argument is the only thing that differs.
 * By default XmlSerializer takes the root element name from the type, so a file can be read only
 * by the reader whose Info class name matches the file's root. None of the classes keeps state, so
 * one instance can serve any number of reads, in any order.
 */
using Model;

namespace BLL
{
    //one reader a table: each returns the table's Model object, or null and the reason in sException
    public class ParamSolekManpik
    {
        /// <summary>
        /// Reads table 3.2, whose rows pair a manpik with a brand.
        /// </summary>
        public ParamSolekManpikInfo GetParamSolekManpik(out string sException, string filePath)
        {
            return TableFile.Read<ParamSolekManpikInfo>(out sException, filePath);
        }
    }

    public class ParammSolekCartTayar
    {
        /// <summary>
        /// Whatever the method name suggests, this reads the 3.3 brand list into
        /// ParammSolekCartTayarInfo, the class spelled with a double m.
        /// </summary>
        public ParammSolekCartTayarInfo GetParamSolekManpikTayar(out string sException, string filePath)
        {
            return TableFile.Read<ParammSolekCartTayarInfo>(out sException, filePath);
        }
    }

    public class MuadonIsracart
    {
        /// <summary>
        /// The three club readers (3.6.1, 3.6.3, 3.6.4) share ClubGroupEntry rows but not their
        /// array element names, so each file must use its own ARR_M_ name.
        /// </summary>
        public MuadonIsracartInfo_3_6_1 GetMuadonIsracart(out string sException, string filePath)
        {
            return TableFile.Read<MuadonIsracartInfo_3_6_1>(out sException, filePath);
        }
    }

    public class MoadonLeumiCard
    {
        public MoadonLeumiCardInfo_3_6_3 GetMoadonLeumiCard(out string sException, string filePath)
        {
            return TableFile.Read<MoadonLeumiCardInfo_3_6_3>(out sException, filePath);
        }
    }

    public class MesparMoadonCal
    {
        public MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal(out string sException, string filePath)
        {
            return TableFile.Read<MesparMoadonCalInfo_3_6_4>(out sException, filePath);
        }
    }

    public class TecrotCartPL
    {
        /// <summary>
        /// The ceiling readers for 4.1 to 4.4 follow, and only their Model types differ.
        /// </summary>
        public TecrotCartPLInfo_4_1 GetTecrotCartPL(out string sException, string filePath)
        {
            return TableFile.Read<TecrotCartPLInfo_4_1>(out sException, filePath);
        }
    }

    public class TecrotShitaZero
    {
        public TecrotShitaZeroInfo_4_2 GetTecrotShitaZero(out string sException, string filePath)
        {
            return TableFile.Read<TecrotShitaZeroInfo_4_2>(out sException, filePath);
        }
    }

    public class TecrotShitaOne
    {
        public TecrotShitaOneInfo_4_3 GetTecrotShitaOne(out string sException, string filePath)
        {
            return TableFile.Read<TecrotShitaOneInfo_4_3>(out sException, filePath);
        }
    }

    public class TekrotCartTayar
    {
        public TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out string sException, string filePath)
        {
            return TableFile.Read<TekrotCartTayarInfo_4_4>(out sException, filePath);
        }
    }

    public class Vector1
    {
        //the first argument selects nothing in a table file: it changes nothing
        public VectorInfo1 GetVector1(int iVector, out string sException, string filePath)
        {
            // Any iVector value, including zero or a negative number, reads the same file, because
            // filePath alone picks the table.
            return TableFile.Read<VectorInfo1>(out sException, filePath);
        }
    }

    public class Vector_5_11
    {
        public VectorInfo_5_11 GetVector_5_11(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_11>(out sException, filePath);
        }
    }

    public class Vector_5_15
    {
        /// <summary>
        /// 5.15 and 5.31 share the row type VectorEntry_5_15, yet a 5.15 file does not read as
        /// 5.31, because the root element (VectorInfo_5_15 or VectorInfo_5_31) must match.
        /// </summary>
        public VectorInfo_5_15 GetVector_5_15(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_15>(out sException, filePath);
        }
    }

    public class Vector_5_31
    {
        public VectorInfo_5_31 GetVector_5_31(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_31>(out sException, filePath);
        }
    }

    public class Vector_5_41
    {
        public VectorInfo_5_41 GetVector_5_41(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_41>(out sException, filePath);
        }
    }

    public class Vector_5_80
    {
        public VectorInfo_5_80 GetVector_5_80(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_80>(out sException, filePath);
        }
    }

    public class Vector_5_81
    {
        public VectorInfo_5_81 GetVector_5_81(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_81>(out sException, filePath);
        }
    }

    public class Vector_5_83
    {
        public VectorInfo_5_83 GetVector_5_83(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_83>(out sException, filePath);
        }
    }

    public class Vector_5_90
    {
        public VectorInfo_5_90 GetVector_5_90(out string sException, string filePath)
        {
            // Reads the 5.90 card prefix ranges. If a methodFields element is missing, that field
            // is left null and the read does not fail.
            return TableFile.Read<VectorInfo_5_90>(out sException, filePath);
        }
    }

    public class Vector_5_91
    {
        public VectorInfo_5_91 GetVector_5_91(out string sException, string filePath)
        {
            // 5.91, 5.92 and 5.93 are single-column lists of solek, brand and manpik codes.
            return TableFile.Read<VectorInfo_5_91>(out sException, filePath);
        }
    }

    public class Vector_5_92
    {
        public VectorInfo_5_92 GetVector_5_92(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_92>(out sException, filePath);
        }
    }

    public class Vector_5_93
    {
        public VectorInfo_5_93 GetVector_5_93(out string sException, string filePath)
        {
            return TableFile.Read<VectorInfo_5_93>(out sException, filePath);
        }
    }

    public class TkefimIsra_6_1
    {
        public TkefimIsraInfo_6_1 GetTkefimIsra(out string sException, string filePath)
        {
            // 6.1 and 6.2 also differ only in their root element and hold the same CardTypeEntry
            // rows.
            return TableFile.Read<TkefimIsraInfo_6_1>(out sException, filePath);
        }
    }

    public class TkefimCal_6_2
    {
        public TkefimCalInfo_6_2 GetTkefimCal(out string sException, string filePath)
        {
            return TableFile.Read<TkefimCalInfo_6_2>(out sException, filePath);
        }
    }

    public class TkefimFuture_6_3
    {
        //the last argument selects nothing in a table file: it changes nothing
        public TkefimFutureInfo_6_3 GetTkefimFuture(out string sException, string filePath, int iFile)
        {
            // Unlike 6.1 and 6.2, a 6.3 file counts its rows in num_card_types, not no_entries.
            return TableFile.Read<TkefimFutureInfo_6_3>(out sException, filePath);
        }
    }
}

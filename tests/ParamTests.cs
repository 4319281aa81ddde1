/*
 * Checks the parameter tables for issuer and brand, tourist brand, club code ranges and card
 * types. Each table is loaded from a file written by write or built from an object, and isExist
 * then sets iEntry and status. Several cases rebuild a table from the info already loaded, so that
 * a miss is tested on a fresh object right after a hit. The last tests cover the configuration
 * reader and the status every table class reports when its file cannot be opened or parsed.
 */
using System.IO;
using DAL;
using Model;
using ModelData;
using Xunit;
using static DAL.Tests.TableFiles;

namespace DAL.Tests
{
    public class ParamTests
    {
        [Fact]
        public void findsIssuerBrandAndTouristBrandParameters()
        {
            // Rows are matched on manpik and then brand, so (6, 2) is the second row, iEntry 1.
            Param_3_2Ex param_3_2 = new Param_3_2Ex(new clsShareDetails(), write(new ParamSolekManpikInfo { No_entries = 2, parmData = new[] {
                new ManpikBrandEntry { manpik = 6, brand = 1 }, new ManpikBrandEntry { manpik = 6, brand = 2 } } }));
            param_3_2.isExist(6, 2);
            Assert.Equal((1, ErrorGlobal.CommonOK1000), (param_3_2.iEntry, param_3_2.status));
            // Reuses the deserialized info, so this object reads no file.
            param_3_2 = new Param_3_2Ex(new clsShareDetails(), param_3_2.info);
            param_3_2.isExist(6, 1);
            // The swapped pair (2, 6) matches no row, and the earlier hit on (6, 1) does not
            // survive the miss.
            param_3_2.isExist(2, 6);
            Assert.Equal((-1, ErrorGlobal.InternalErr141), (param_3_2.iEntry, param_3_2.status));

            // This table's count field is num_entries, not No_entries as in the table above.
            Param_3_3Ex param_3_3 = new Param_3_3Ex(new clsShareDetails(), write(new ParammSolekCartTayarInfo { num_entries = 1, touristParams = new[] { new BrandEntry { brand = 3 } } }));
            param_3_3.isExist(3);
            Assert.Equal(0, param_3_3.iEntry);
            param_3_3 = new Param_3_3Ex(new clsShareDetails(), param_3_3.info);
            param_3_3.isExist(3);
            param_3_3.isExist(4);
            Assert.Equal(ErrorGlobal.InternalErr142, param_3_3.status);
        }

        /// <summary>
        /// The bounds are strings and the second range has a leading zero, yet the lookups below
        /// compare them as numbers.
        /// </summary>
        static ClubGroupEntry[] clubs = new[] {
            new ClubGroupEntry { club_group_start = "100", club_group_end = "199" },
            new ClubGroupEntry { club_group_start = "0500", club_group_end = "0599" } };

        [Fact]
        public void findsAClubCodeRange()
        {
            Param_3_6_1Ex param_3_6_1 = new Param_3_6_1Ex(new clsShareDetails(), write(new MuadonIsracartInfo_3_6_1 { No_entries = 2, ARR_M_ISRACART = clubs }));
            // 550 lies between 500 and 599, so the leading zero of 0500 does not stop the match on
            // row 1.
            param_3_6_1.isExist(550);
            Assert.Equal((1, ErrorGlobal.CommonOK1000), (param_3_6_1.iEntry, param_3_6_1.status));

            Param_3_6_3Ex param_3_6_3 = new Param_3_6_3Ex(new clsShareDetails(), write(new MoadonLeumiCardInfo_3_6_3 { No_entries = 2, ARR_M_LEUMI = clubs }));
            // The start of a range counts as inside it: 100 matches row 0.
            param_3_6_3.isExist(100);
            Assert.Equal(0, param_3_6_3.iEntry);

            Param_3_6_4Ex param_3_6_4 = new Param_3_6_4Ex(new clsShareDetails(), write(new MesparMoadonCalInfo_3_6_4 { no_entries = 2, ARR_M_CAL = clubs }));
            // The end of a range counts too: 599 matches row 1.
            param_3_6_4.isExist(599);
            Assert.Equal(1, param_3_6_4.iEntry);
        }

        [Fact]
        public void noClubCodeOrAnUnknownOneIsReported()
        {
            Param_3_6_1Ex param_3_6_1 = new Param_3_6_1Ex(new clsShareDetails(), new MuadonIsracartInfo_3_6_1 { No_entries = 2, ARR_M_ISRACART = clubs });
            // A club code of -1 is reported as status 418 with iEntry -1.
            param_3_6_1.isExist(-1);
            Assert.Equal((-1, 418), (param_3_6_1.iEntry, (int)param_3_6_1.status));
            param_3_6_1 = new Param_3_6_1Ex(new clsShareDetails(), param_3_6_1.info);
            param_3_6_1.isExist(100);
            // 200 falls in the gap between 199 and 0500 and gives status 143.
            param_3_6_1.isExist(200);
            Assert.Equal(143, (int)param_3_6_1.status);

            Param_3_6_3Ex param_3_6_3 = new Param_3_6_3Ex(new clsShareDetails(), new MoadonLeumiCardInfo_3_6_3 { No_entries = 2, ARR_M_LEUMI = clubs });
            param_3_6_3.isExist(100);
            // Here -1 after a hit ends with status 144, not the 418 the same value gave the 3_6_1
            // table.
            param_3_6_3.isExist(-1);
            Assert.Equal(144, (int)param_3_6_3.status);

            Param_3_6_4Ex param_3_6_4 = new Param_3_6_4Ex(new clsShareDetails(), new MesparMoadonCalInfo_3_6_4 { no_entries = 2, ARR_M_CAL = clubs });
            param_3_6_4.isExist(100);
            // 600 lies past the last end, 0599, and gives status 145.
            param_3_6_4.isExist(600);
            Assert.Equal(145, (int)param_3_6_4.status);
        }

        /// <summary>
        /// Card type 2 is the one marked not_open_for_trans.
        /// </summary>
        static CardTypeEntry[] cardTypes = new[] {
            new CardTypeEntry { card_type = 1, not_open_for_trans = 0 },
            new CardTypeEntry { card_type = 2, not_open_for_trans = 1 } };

        [Fact]
        public void checksACardTypesValidity()
        {
            Param_6_1Ex param_6_1 = new Param_6_1Ex(new clsShareDetails(), write(new TkefimIsraInfo_6_1 { no_entries = 2, repetition = cardTypes }));
            param_6_1.isExist(1);
            Assert.Equal((0, ErrorGlobal.CommonOK1000), (param_6_1.iEntry, param_6_1.status));

            Param_6_2Ex param_6_2 = new Param_6_2Ex(new clsShareDetails(), write(new TkefimCalInfo_6_2 { no_entries = 2, repetition = cardTypes }));
            param_6_2.isExist(2);
            // Type 2 is still found at iEntry 1, but its not_open_for_trans flag turns the status
            // into 1019 rather than CommonOK1000.
            Assert.Equal((1, 1019), (param_6_2.iEntry, (int)param_6_2.status));

            // This table's count field is num_card_types.
            Param_6_3Ex param_6_3 = new Param_6_3Ex(new clsShareDetails(), write(new TkefimFutureInfo_6_3 { num_card_types = 2, repetition = cardTypes }));
            param_6_3.isExist(2);
            Assert.Equal((1, 1019), (param_6_3.iEntry, (int)param_6_3.status));
        }

        [Fact]
        public void anUnknownCardTypeIsReported()
        {
            Param_6_1Ex param_6_1 = new Param_6_1Ex(new clsShareDetails(), new TkefimIsraInfo_6_1 { no_entries = 2, repetition = cardTypes });
            param_6_1.isExist(1);
            param_6_1.isExist(3);
            // An unknown type after a hit resets iEntry to -1. Each of the three card type tables
            // has its own status for this case: 150, 151 and 152.
            Assert.Equal((-1, 150), (param_6_1.iEntry, (int)param_6_1.status));

            Param_6_2Ex param_6_2 = new Param_6_2Ex(new clsShareDetails(), new TkefimCalInfo_6_2 { no_entries = 2, repetition = cardTypes });
            param_6_2.isExist(1);
            param_6_2.isExist(3);
            Assert.Equal(151, (int)param_6_2.status);

            Param_6_3Ex param_6_3 = new Param_6_3Ex(new clsShareDetails(), new TkefimFutureInfo_6_3 { num_card_types = 2, repetition = cardTypes });
            param_6_3.isExist(1);
            param_6_3.isExist(3);
            Assert.Equal(152, (int)param_6_3.status);
        }

        [Fact]
        public void readsATrimmedConfigurationEntryOrNothing()
        {
            clsGenralDetails details = new clsGenralDetails();
            // The value comes from the configuration the test run loads. An unknown key yields the
            // empty string, not null or an exception.
            Assert.Equal("0883123", details.getConfigurationEntry("terminalNumber"));
            Assert.Equal("", details.getConfigurationEntry("noSuchEntry"));
        }

        [Fact]
        public void aTableThatCannotBeReadIsNotOpen()
        {
            // The XML stops inside no_entries, so reading it fails.
            string broken = writeText("<VectorInfo_5_90><no_entries>1");
            Vector_5_90Ex vector_5_90 = new Vector_5_90Ex(broken);
            int cardNameCode = 0, cardType = 0;
            vector_5_90.isExist("4580123456789012", ref cardNameCode, ref cardType);
            // isExist reports VEC_5_90_NOT_OPEN instead of throwing, and keeps the failure text in
            // sException.
            Assert.Equal(ErrorGlobal.VEC_5_90_NOT_OPEN, vector_5_90.status);
            Assert.NotEqual("", vector_5_90.sException);

            string missing = Path.Combine(Path.GetTempPath(), "no-such-table.xml");
            clsShareDetails shareD = new clsShareDetails();
            // Guards against a leftover file with that name, which would let every table below
            // load.
            Assert.False(File.Exists(missing));
            Vector_5_91Ex vector_5_91 = new Vector_5_91Ex(missing); vector_5_91.isExist(1);
            Vector_5_92Ex vector_5_92 = new Vector_5_92Ex(missing); vector_5_92.isExist(1);
            Vector_5_93Ex vector_5_93 = new Vector_5_93Ex(missing); vector_5_93.isExist(1);
            Param_3_2Ex param_3_2 = new Param_3_2Ex(shareD, missing); param_3_2.isExist(1, 1);
            Param_3_3Ex param_3_3 = new Param_3_3Ex(shareD, missing); param_3_3.isExist(1);
            Param_3_6_1Ex param_3_6_1 = new Param_3_6_1Ex(shareD, missing); param_3_6_1.isExist(1);
            Param_3_6_3Ex param_3_6_3 = new Param_3_6_3Ex(shareD, missing); param_3_6_3.isExist(1);
            Param_3_6_4Ex param_3_6_4 = new Param_3_6_4Ex(shareD, missing); param_3_6_4.isExist(1);
            Param_6_1Ex param_6_1 = new Param_6_1Ex(shareD, missing); param_6_1.isExist(1);
            Param_6_2Ex param_6_2 = new Param_6_2Ex(shareD, missing); param_6_2.isExist(1);
            Param_6_3Ex param_6_3 = new Param_6_3Ex(shareD, missing); param_6_3.isExist(1);
            Vector_5_11Ex vector_5_11 = new Vector_5_11Ex(shareD, missing); vector_5_11.isExist(1);
            Vector_5_1Ex vector_5_1 = new Vector_5_1Ex(shareD, missing); vector_5_1.isExist(1);
            Vector_5_15Ex vector_5_15 = new Vector_5_15Ex(shareD, missing); vector_5_15.isExist(1, 1);
            // Vector_5_31Ex also takes the clsManpikD it fills.
            Vector_5_31Ex vector_5_31 = new Vector_5_31Ex(shareD, new clsManpikD(), missing); vector_5_31.isExist(1, 1);
            Vector_5_41Ex vector_5_41 = new Vector_5_41Ex(shareD, missing); vector_5_41.isExist(1, 1);
            Vector_5_80Ex vector_5_80 = new Vector_5_80Ex(missing); vector_5_80.isExist(1, 1, SpType.noPinpadType);
            Vector_5_81Ex vector_5_81 = new Vector_5_81Ex(missing); vector_5_81.isExist(1);
            Vector_5_83Ex vector_5_83 = new Vector_5_83Ex(missing); vector_5_83.isExist(1, 1, 1, 0);
            Ceiling_4_1Ex ceiling_4_1 = new Ceiling_4_1Ex(shareD, missing); ceiling_4_1.isExist(1, 1);
            Ceiling_4_2Ex ceiling_4_2 = new Ceiling_4_2Ex(shareD, missing); ceiling_4_2.isExist(1, 1);
            Ceiling_4_3Ex ceiling_4_3 = new Ceiling_4_3Ex(shareD, missing); ceiling_4_3.isExist(1, 1, 1);
            Ceiling_4_4Ex ceiling_4_4 = new Ceiling_4_4Ex(shareD, missing); ceiling_4_4.isExist(1);
            // Every class fits in a clsVecCommon array, so status and sException are read the same
            // way for all of them.
            clsVecCommon[] tables = { vector_5_91, vector_5_92, vector_5_93, param_3_2, param_3_3, param_3_6_1, param_3_6_3, param_3_6_4,
                param_6_1, param_6_2, param_6_3, vector_5_11, vector_5_1, vector_5_15, vector_5_31, vector_5_41, vector_5_80, vector_5_81,
                vector_5_83, ceiling_4_1, ceiling_4_2, ceiling_4_3, ceiling_4_4 };
            // The expected codes follow the order of tables, from 69 for vector_5_91 to 86 for
            // ceiling_4_4, with a distinct code for each of the 23 classes.
            Assert.Equal(new[] { 69, 70, 71, 74, 75, 77, 78, 79, 80, 81, 82, 55, 51, 57, 59, 61, 64, 65, 67, 83, 84, 85, 86 },
                System.Array.ConvertAll(tables, table => (int)table.status));
            // Each message has to name the file that could not be read.
            Assert.All(tables, table => Assert.Contains("no-such-table.xml", table.sException));
        }
    }
}

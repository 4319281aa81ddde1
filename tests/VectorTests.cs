/*
 * Checks the vector tables that identify a card from its number and those that check acquirer,
 * brand, issuer, service, permission, transaction and ipay codes. Each table is loaded from a file
 * written by write or writeText, or built from an object. isExist then sets iEntry, status and,
 * for the permission tables, a clsManpikD. Several cases rebuild a table from its loaded info, so
 * that a miss is tested right after a successful lookup.
 */
using DAL;
using Model;
using ModelData;
using Xunit;
using static DAL.Tests.TableFiles;

namespace DAL.Tests
{
    public class VectorTests
    {
        /// <summary>
        /// Three rows with different methods. Row 0 gives a fixed card type and name entry (method
        /// 1). Row 1 takes the card type from digit positions 7 to 8 (method 2). Row 2 uses method
        /// 3 and has no method fields.
        /// </summary>
        const string table_5_90 = @"<VectorInfo_5_90>
  <no_entries>3</no_entries>
  <repetitions>
    <VectorEntry_5_90>
      <card_prefix_from>458000</card_prefix_from><card_prefix_to>458099</card_prefix_to>
      <digits_number>16</digits_number><manpik>6</manpik><brand>2</brand><card_type_method>1</card_type_method>
      <methodFields1><card_type>1</card_type><name_entry>31</name_entry></methodFields1>
    </VectorEntry_5_90>
    <VectorEntry_5_90>
      <card_prefix_from>532600</card_prefix_from><card_prefix_to>532699</card_prefix_to>
      <digits_number>16</digits_number><manpik>0</manpik><brand>3</brand><card_type_method>2</card_type_method>
      <methodFields2><from_pos>7</from_pos><to_pos>8</to_pos></methodFields2>
    </VectorEntry_5_90>
    <VectorEntry_5_90>
      <card_prefix_from>400000</card_prefix_from><card_prefix_to>400099</card_prefix_to>
      <digits_number>16</digits_number><manpik>6</manpik><brand>2</brand><card_type_method>3</card_type_method>
    </VectorEntry_5_90>
  </repetitions>
</VectorInfo_5_90>";

        static Vector_5_90Ex identify(string sCardNumber, out int cardNameCode, out int cardType)
        {
            // Each call writes a fresh file, so lookups never share a table object.
            Vector_5_90Ex vector = new Vector_5_90Ex(writeText(table_5_90));
            // The outputs start at zero, so any other value seen afterwards was set by isExist.
            cardNameCode = cardType = 0;
            vector.isExist(sCardNumber, ref cardNameCode, ref cardType);
            return vector;
        }

        [Fact]
        public void identifiesACardByFixedTypeOrByItsDigits()
        {
            // 458012 falls in 458000 to 458099 and the number has 16 digits, so row 0 gives name
            // entry 31 and card type 1.
            Vector_5_90Ex vector = identify("4580123456789012", out int cardNameCode, out int cardType);
            Assert.Equal((0, 31, 1, ErrorGlobal.CommonOK1000), (vector.iEntry, cardNameCode, cardType, vector.status));

            vector = identify("5326004512345678", out cardNameCode, out cardType);
            // 5326004512345678 falls in row 1. Its digits 7 and 8 are 4 and 5, so the card type is
            // 45, and the name code is 3, the row's brand.
            Assert.Equal((1, 3, 45, ErrorGlobal.CommonOK1000), (vector.iEntry, cardNameCode, cardType, vector.status));
        }

        [Fact]
        public void anUnknownCardOrABadMethodIsReported()
        {
            Vector_5_90Ex vector = identify("4580123456789012", out int cardNameCode, out int cardType);
            // Thirteen digits fail the 16-digit rule of the matching row, and all three outputs
            // become -1 even after the earlier hit.
            vector.isExist("4580123456789", ref cardNameCode, ref cardType);
            Assert.Equal((-1, -1, -1, ErrorGlobal.KOD_ZIHUY_LO_TAKIN), (vector.iEntry, cardNameCode, cardType, vector.status));

            vector = identify("4000501234567890", out cardNameCode, out cardType);
            // Prefix 400050 matches row 2, whose method 3 is reported as
            // VEC_5_90_ERROR_TYPE_METHOD_FROM_TO while iEntry still points at row 2.
            Assert.Equal((2, ErrorGlobal.VEC_5_90_ERROR_TYPE_METHOD_FROM_TO), (vector.iEntry, vector.status));
        }

        [Fact]
        public void checksAcquirerBrandAndIssuerCodes()
        {
            Vector_5_91Ex solek = new Vector_5_91Ex(write(new VectorInfo_5_91 { no_entries = 2, repeat = new[] { new SolekEntry { solek = 1 }, new SolekEntry { solek = 6 } } }));
            solek.isExist(6);
            Assert.Equal((1, ErrorGlobal.CommonOK1000), (solek.iEntry, solek.status));
            // Rebuilds from the loaded info without reading the file again.
            solek = new Vector_5_91Ex(solek.info);
            solek.isExist(1);
            solek.isExist(2);
            // Acquirer 2 is absent, and iEntry returns to -1 after the hit on 1.
            Assert.Equal((-1, ErrorGlobal.KOD_SOLEK_LO_TAKIN), (solek.iEntry, solek.status));

            Vector_5_92Ex brand = new Vector_5_92Ex(write(new VectorInfo_5_92 { no_entries = 1, repeat = new[] { new BrandEntry { brand = 3 } } }));
            brand.isExist(3);
            Assert.Equal(0, brand.iEntry);
            brand = new Vector_5_92Ex(brand.info);
            brand.isExist(3);
            brand.isExist(4);
            // The brand and manpik tables below report their own not-found codes in the same way.
            Assert.Equal(ErrorGlobal.KOD_BRAND_LO_TAKIN, brand.status);

            Vector_5_93Ex manpik = new Vector_5_93Ex(write(new VectorInfo_5_93 { no_entries = 1, repeat = new[] { new ManpikEntry { manpik = 6 } } }));
            manpik.isExist(6);
            Assert.Equal(0, manpik.iEntry);
            manpik = new Vector_5_93Ex(manpik.info);
            manpik.isExist(6);
            manpik.isExist(7);
            Assert.Equal(ErrorGlobal.KOD_MONAIT_LO_TAKIN, manpik.status);
        }

        [Fact]
        public void findsAServiceCode()
        {
            Vector_5_11Ex vector = new Vector_5_11Ex(new clsShareDetails(), write(new VectorInfo_5_11 { no_entries = 2, repetitions = new[] { new ServiceCodeEntry { service_code = 101 }, new ServiceCodeEntry { service_code = 201 } } }));
            vector.isExist(201);
            Assert.Equal((1, ErrorGlobal.CommonOK1000), (vector.iEntry, vector.status));
            vector = new Vector_5_11Ex(new clsShareDetails(), vector.info);
            vector.isExist(101);
            // 999 matches no service code and ends with status 106, after the hit on 101.
            vector.isExist(999);
            Assert.Equal(106, (int)vector.status);
        }

        static VectorEntry_5_15 permissions(int brand, int cardType, int numPayments)
        {
            // Only brand, card type and payment count vary between rows; dcode 7, sp_type 2,
            // floor_no 4 and both auth flags set to 1 are the same in every row.
            return new VectorEntry_5_15 { brand = brand, card_type = cardType, dcode = 7, sp_type = 2, floor_no = 4, m_phone_auth = 1, m_ragil_auth = 1, m_num_payment_auth = numPayments };
        }

        [Fact]
        public void fillsACardTypesIssuerPermissions()
        {
            Vector_5_15Ex vector_5_15 = new Vector_5_15Ex(new clsShareDetails(), write(new VectorInfo_5_15 { no_entries = 2, repeat = new[] { permissions(2, 1, 999), permissions(3, 1, 12) } }));
            // The arguments are brand then card type, so (3, 1) is row 1.
            vector_5_15.isExist(3, 1);
            clsManpikD manpikD = vector_5_15.manpikD;
            // With 12 payments allowed, mPaymentAuth is 1; the row with 999 used below yields 0.
            Assert.Equal((1, 7, (SpType)2, 4, 1, 1, 12, 1), (vector_5_15.iEntry, manpikD.dcode, manpikD.spType, manpikD.floorNo, manpikD.mPhoneAuth, manpikD.mRagilAuth, manpikD.mNumPayment, manpikD.mPaymentAuth));
            vector_5_15.isExist(3, 9);
            // Card type 9 has no row for brand 3: iEntry -1 and status 108.
            Assert.Equal((-1, 108), (vector_5_15.iEntry, (int)vector_5_15.status));

            manpikD = new clsManpikD();
            // Vector_5_31Ex fills the clsManpikD it was given, so the result is read from the
            // local manpikD.
            Vector_5_31Ex vector_5_31 = new Vector_5_31Ex(new clsShareDetails(), manpikD, write(new VectorInfo_5_31 { no_entries = 1, repeat = new[] { permissions(2, 1, 999) } }));
            vector_5_31.isExist(2, 1);
            Assert.Equal((0, 7, 0), (vector_5_31.iEntry, manpikD.dcode, manpikD.mPaymentAuth));

            Vector_5_1Ex vector_5_1 = new Vector_5_1Ex(new clsShareDetails(), write(new VectorInfo1 { no_entries = 1, repeat = new[] { new VectorEntry1 { card_type = 5, dcode = 8, m_num_payment_auth = 0 } } }));
            vector_5_1.isExist(5);
            // Although the row sets no ragil value, mRagilAuth is expected to be 2, and a payment
            // count of 0 gives mPaymentAuth 0.
            Assert.Equal((8, 2, 0), (vector_5_1.manpikD.dcode, vector_5_1.manpikD.mRagilAuth, vector_5_1.manpikD.mPaymentAuth));
            vector_5_1.isExist(6);
            Assert.Equal((-1, 101), (vector_5_1.iEntry, (int)vector_5_1.status));

            Vector_5_41Ex vector_5_41 = new Vector_5_41Ex(new clsShareDetails(), write(new VectorInfo_5_41 { no_entries = 1, repeat = new[] { new VectorEntry_5_41 { manpik = 6, card_type = 5, dcode = 9, m_num_payment_auth = 3 } } }));
            vector_5_41.isExist(6, 5);
            // Arguments are manpik then card type; a payment count of 3 gives mPaymentAuth 1.
            Assert.Equal((9, 1), (vector_5_41.manpikD.dcode, vector_5_41.manpikD.mPaymentAuth));
            vector_5_41.isExist(7, 5);
            Assert.Equal((-1, 113), (vector_5_41.iEntry, (int)vector_5_41.status));
        }

        [Fact]
        public void aCardTypeWithNoPermissionsRowIsReported()
        {
            VectorInfo_5_15 info = new VectorInfo_5_15 { no_entries = 1, repeat = new[] { permissions(2, 1, 3) } };
            Vector_5_15Ex vector_5_15 = new Vector_5_15Ex(new clsShareDetails(), info);
            vector_5_15.isExist(2, 9);
            // A missing card type leaves dcode at -1.
            Assert.Equal((108, -1), ((int)vector_5_15.status, vector_5_15.manpikD.dcode));

            // This table reuses the rows array of the 5_15 table above.
            Vector_5_31Ex vector_5_31 = new Vector_5_31Ex(new clsShareDetails(), new clsManpikD(), new VectorInfo_5_31 { no_entries = 1, repeat = info.repeat });
            vector_5_31.isExist(2, 1);
            // Brand 3 has no row, and the earlier hit on brand 2 does not prevent status 111.
            vector_5_31.isExist(3, 1);
            Assert.Equal(111, (int)vector_5_31.status);

            // Empty tables with no row array report their not-found status: 101 here and 113
            // below.
            Vector_5_1Ex vector_5_1 = new Vector_5_1Ex(new clsShareDetails(), new VectorInfo1 { no_entries = 0 });
            vector_5_1.isExist(1);
            Assert.Equal(101, (int)vector_5_1.status);

            Vector_5_41Ex vector_5_41 = new Vector_5_41Ex(new clsShareDetails(), new VectorInfo_5_41 { no_entries = 0 });
            vector_5_41.isExist(6, 1);
            Assert.Equal(113, (int)vector_5_41.status);
        }

        [Fact]
        public void aForbiddenTransactionIsReported()
        {
            VectorInfo_5_80 info = new VectorInfo_5_80 { no_entries = 1, repeat = new[] { new VectorEntry_5_80 { manpik = 6, tran_type = 2, sp_type = 3 } } };
            Vector_5_80Ex vector = new Vector_5_80Ex(write(info));
            // A matching row means the transaction is refused, giving status 1020.
            vector.isExist(6, 2, (SpType)3);
            Assert.Equal(1020, (int)vector.status);

            vector = new Vector_5_80Ex(info);
            // With noPinpadType no row matches and the status is CommonOK1000.
            vector.isExist(6, 2, SpType.noPinpadType);
            Assert.Equal(ErrorGlobal.CommonOK1000, vector.status);
        }

        [Fact]
        public void findsAnIpayCode()
        {
            Vector_5_81Ex vector = new Vector_5_81Ex(write(new VectorInfo_5_81 { no_entries = 2, repeat = new[] { new IpayCodeEntry { ipay_code = 4 }, new IpayCodeEntry { ipay_code = 8 } } }));
            vector.isExist(8);
            Assert.Equal(1, vector.iEntry);
            vector = new Vector_5_81Ex(vector.info);
            vector.isExist(4);
            vector.isExist(5);
            // 5 is not an ipay code, so the status is 117 after the hit on 4.
            Assert.Equal(117, (int)vector.status);
        }

        static VectorInfo_5_83 table_5_83()
        {
            // Row 0 has sp_type 98, row 1 differs from row 2 only in manpik, and row 2 is the
            // exact (6, 2, 5) row.
            return new VectorInfo_5_83
            {
                no_entries = 3,
                repetitions = new[] {
                    new VectorEntry_5_83 { manpik = 6, brand = 2, sp_type = 98 },
                    new VectorEntry_5_83 { manpik = 1, brand = 2, sp_type = 5 },
                    new VectorEntry_5_83 { manpik = 6, brand = 2, sp_type = 5 } }
            };
        }

        [Fact]
        public void findsAnIssuerBrandRowByTheWildcardThenSearchesOn()
        {
            Vector_5_83Ex vector = new Vector_5_83Ex(write(table_5_83()));
            // With last argument 0 the search starts at the top, and row 0 is taken for sp_type 5
            // although its sp_type is 98.
            vector.isExist(6, 2, 5, 0);
            Assert.Equal(0, vector.iEntry);
            // With last argument 1 the search resumes after row 0, skips row 1 on manpik and stops
            // at row 2.
            vector.isExist(6, 2, 5, 1);
            Assert.Equal((2, ErrorGlobal.CommonOK1000), (vector.iEntry, vector.status));
        }

        [Fact]
        public void noIssuerBrandRowOrNoFurtherRowIsReported()
        {
            Vector_5_83Ex vector = new Vector_5_83Ex(table_5_83());
            vector.isExist(1, 2, 7, 0);
            // manpik 1 has no row with sp_type 7 or 98, so the status is 119.
            Assert.Equal((-1, 119), (vector.iEntry, (int)vector.status));

            vector = new Vector_5_83Ex(table_5_83());
            vector.isExist(6, 2, 7, 0);
            // Row 0 matches first; resuming finds no later row with sp_type 7, which gives 124
            // while iEntry stays 0 instead of going back to -1.
            vector.isExist(6, 2, 7, 1);
            Assert.Equal((0, 124), (vector.iEntry, (int)vector.status));
        }
    }
}

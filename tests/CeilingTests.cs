/*
 * Checks the four floor tables. Each lookup fills a clsCeilDetails from the row that matches an
 * issuer, brand or floor number, or reports a status when no row matches. The shared tables are
 * written to temporary XML files with write and read back through each class's path constructor,
 * while the failure tests pass the same objects straight to the object constructor. Results are
 * read from iEntry, status and ceilD after isExist returns.
 */
using DAL;
using Model;
using ModelData;
using Xunit;
using static DAL.Tests.TableFiles;

namespace DAL.Tests
{
    public class CeilingTests
    {
        /// <summary>
        /// Floor numbers count from 1: floor number 1 picks 100/50 and floor number 2 picks 200/80.
        /// </summary>
        static ShekelFloorEntry[] floors = new[] {
            new ShekelFloorEntry { floor = 100, refund_floor = 50 },
            new ShekelFloorEntry { floor = 200, refund_floor = 80 } };

        /// <summary>
        /// One row for manpik 6, whose cnp_percent of 50 is applied to whichever floor pair is
        /// chosen.
        /// </summary>
        static TecrotCartPLInfo_4_1 table_4_1 = new TecrotCartPLInfo_4_1 { no_entries = 1, floor_defs = new[] {
            new FloorDefsEntry_4_1 { manpik = 6, ufl_floor = 900, cl_offline_floor = 40, cnp_percent = 50, shekel_floor = floors } } };

        static TecrotShitaOneInfo_4_3 table_4_3 = new TecrotShitaOneInfo_4_3 { no_entries = 1, local_floorsTSO = new[] {
            new LocalFloorsTSOEntry_4_3 { manpik = 6, brand = 2, stnd_ordr_floor = 70, cnp_percent = 25, shekel_floorTSO = floors } } };

        [Fact]
        public void fillsTheFloorsOfAnIssuerByFloorNumber()
        {
            Ceiling_4_1Ex ceiling_4_1 = new Ceiling_4_1Ex(new clsShareDetails(), write(table_4_1));
            ceiling_4_1.isExist(2, 6);
            clsCeilDetails ceilD = ceiling_4_1.ceilD;
            // Floor 2 gives shekel 200 and refund 80, and at 50 percent these become cnpFloor 100
            // and refundCnpFloor 40. The ufl and offline floors come straight from the row.
            Assert.Equal((0, 900, 40, 200, 80, 100, 40, ErrorGlobal.CommonOK1000),
                (ceiling_4_1.iEntry, ceilD.uflFloor, ceilD.clOfflineFloor, ceilD.shekelFloor, ceilD.refundFloor, ceilD.cnpFloor, ceilD.refundCnpFloor, ceiling_4_1.status));
            // A manpik with no row sets iEntry back to -1, even though the same object found a row
            // one call earlier.
            ceiling_4_1.isExist(2, 7);
            Assert.Equal((-1, ErrorGlobal.InternalErr146), (ceiling_4_1.iEntry, ceiling_4_1.status));

            Ceiling_4_3Ex ceiling_4_3 = new Ceiling_4_3Ex(new clsShareDetails(), write(table_4_3));
            ceiling_4_3.isExist(1, 6, 2);
            ceilD = ceiling_4_3.ceilD;
            // Floor 1 gives 100 and 50, and 25 percent of them is 25 and 12.5; the expected 12
            // shows the fraction is dropped.
            Assert.Equal((70, 100, 50, 25, 12), (ceilD.stndOrdrFloor, ceilD.shekelFloor, ceilD.refundFloor, ceilD.cnpFloor, ceilD.refundCnpFloor));
        }

        [Fact]
        public void fillsTheLocalAndTouristFloors()
        {
            Ceiling_4_2Ex ceiling_4_2 = new Ceiling_4_2Ex(new clsShareDetails(), write(new TecrotShitaZeroInfo_4_2 { no_entries = 2, local_floors = new[] {
                new LocalFloorsEntry_4_2 { manpik = 6, brand = 1 },
                new LocalFloorsEntry_4_2 { manpik = 6, brand = 2, shekel_floor = 300, cnp_floor = 150, refund_cnp_floor = 60 } } }));
            // Here the shekel, cnp and refund floors are taken from the matching row as they are,
            // with no percentage applied.
            ceiling_4_2.isExist(6, 2);
            Assert.Equal((1, 300, 150, 60), (ceiling_4_2.iEntry, ceiling_4_2.ceilD.shekelFloor, ceiling_4_2.ceilD.cnpFloor, ceiling_4_2.ceilD.refundCnpFloor));
            ceiling_4_2.isExist(6, 3);
            // Brand 3 has no row for manpik 6, so the status is InternalErr147.
            Assert.Equal(ErrorGlobal.InternalErr147, ceiling_4_2.status);

            Ceiling_4_4Ex ceiling_4_4 = new Ceiling_4_4Ex(new clsShareDetails(), write(new TekrotCartTayarInfo_4_4 { no_entries = 1, tourist_floors = new[] {
                new TouristFloorsEntry_4_4 { brand = 3, shekel_floor = 500, delek_floor = 20, DCC_min_floor = 1000 } } }));
            ceiling_4_4.isExist(3);
            // The row's delek_floor is expected in clOfflineFloor and its DCC_min_floor in
            // dccMinFloor.
            Assert.Equal((0, 500, 20, 1000), (ceiling_4_4.iEntry, ceiling_4_4.ceilD.shekelFloor, ceiling_4_4.ceilD.clOfflineFloor, ceiling_4_4.ceilD.dccMinFloor));
            ceiling_4_4.isExist(4);
            Assert.Equal(ErrorGlobal.InternalErr149, ceiling_4_4.status);
        }

        [Fact]
        public void aFloorNumberOutOfRangeIsReported()
        {
            Ceiling_4_1Ex ceiling_4_1 = new Ceiling_4_1Ex(new clsShareDetails(), table_4_1);
            ceiling_4_1.isExist(41, 6);
            // Floor numbers 0 and 41 are both refused with InternalErr191, and the floors are left
            // at -1.
            Assert.Equal((ErrorGlobal.InternalErr191, -1), (ceiling_4_1.status, ceiling_4_1.ceilD.shekelFloor));

            Ceiling_4_3Ex ceiling_4_3 = new Ceiling_4_3Ex(new clsShareDetails(), table_4_3);
            ceiling_4_3.isExist(0, 6, 2);
            Assert.Equal(ErrorGlobal.InternalErr191, ceiling_4_3.status);
        }

        [Fact]
        public void aMissingFloorsRowIsReported()
        {
            Ceiling_4_1Ex ceiling_4_1 = new Ceiling_4_1Ex(new clsShareDetails(), table_4_1);
            ceiling_4_1.isExist(1, 7);
            // A failed lookup leaves the fields it would have filled at -1.
            Assert.Equal((ErrorGlobal.InternalErr146, -1), (ceiling_4_1.status, ceiling_4_1.ceilD.uflFloor));

            // A table with no_entries 0 and no row array reports InternalErr147 instead of
            // failing.
            Ceiling_4_2Ex ceiling_4_2 = new Ceiling_4_2Ex(new clsShareDetails(), new TecrotShitaZeroInfo_4_2 { no_entries = 0 });
            ceiling_4_2.isExist(6, 2);
            Assert.Equal(ErrorGlobal.InternalErr147, ceiling_4_2.status);

            Ceiling_4_3Ex ceiling_4_3 = new Ceiling_4_3Ex(new clsShareDetails(), table_4_3);
            ceiling_4_3.isExist(1, 6, 2);
            // This call misses on brand 3 and reports InternalErr148, even though the call before
            // it succeeded.
            ceiling_4_3.isExist(1, 6, 3);
            Assert.Equal(ErrorGlobal.InternalErr148, ceiling_4_3.status);

            Ceiling_4_4Ex ceiling_4_4 = new Ceiling_4_4Ex(new clsShareDetails(), new TekrotCartTayarInfo_4_4 { no_entries = 0 });
            ceiling_4_4.isExist(3);
            Assert.Equal(ErrorGlobal.InternalErr149, ceiling_4_4.status);
        }
    }
}

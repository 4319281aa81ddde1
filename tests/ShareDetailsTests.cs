/*
 * Checks clsShareDetails: its reason and server-off bits kept in byte arrays, its ashtsi and
 * ashtvr digit strings, and status fields that refuse some later values. Setting ashReason or
 * serverOffDemand turns a bit on rather than replacing the value. Each test therefore starts from
 * a fresh object and clears bits explicitly when it needs them off.
 */
using DAL;
using ModelData;
using Xunit;

namespace DAL.Tests
{
    public class ShareDetailsTests
    {
        [Fact]
        public void keepsTheReasonBitsOfTheServersAnswer()
        {
            clsShareDetails shareD = new clsShareDetails();
            // A new object starts with no reason bit on.
            Assert.True(shareD.isAshReasonEmpty());
            shareD.ashReason = AshReason.exceedLimitCredit64;
            // Setting a reason adds its bit, and repeating it changes nothing. getAshReason prints
            // ten byte values, each followed by a comma.
            shareD.ashReason = AshReason.baseBankAuthFailed40;
            shareD.ashReason = AshReason.baseBankAuthFailed40;
            Assert.Equal("0,0,0,0,1,0,16,0,0,0,", shareD.getAshReason());
            Assert.True(shareD.ashReasonBitOn(AshReason.exceedLimitCredit64));
            Assert.False(shareD.ashReasonBitOn(AshReason.noAuthCodeGiven57));
            // With only these two bits on, ashReasonOnlyCeilingBitOn is true; adding reason 23
            // makes it false.
            Assert.True(shareD.ashReasonOnlyCeilingBitOn());

            shareD.ashReason = (AshReason)23;
            Assert.False(shareD.ashReasonOnlyCeilingBitOn());
            shareD.ashReasonBitOff((AshReason)23);
            // Turning off a bit that is already off does nothing, so the string is back to what it
            // was before reason 23 was added.
            shareD.ashReasonBitOff((AshReason)23);
            Assert.Equal("0,0,0,0,1,0,16,0,0,0,", shareD.getAshReason());

            shareD.ashReason = AshReason.noResponseReason;
            // clearAshReason wipes every bit, including the one just set.
            shareD.clearAshReason();
            Assert.True(shareD.isAshReasonEmpty());
        }

        [Fact]
        public void aReasonPastTheBytesOrBitsLandsOnTheLastOne()
        {
            clsShareDetails shareD = new clsShareDetails();
            shareD.ashReason = (AshReason)129;
            // Reason 129 sets the top bit, 128, of the tenth and last byte.
            Assert.Equal(128, shareD.ashreas[9]);
            // Reason 98 reads as on although only 129 was set, so the two land on the same bit.
            Assert.True(shareD.ashReasonBitOn((AshReason)98));
        }

        [Fact]
        public void keepsTheServerOffDemandBits()
        {
            clsShareDetails shareD = new clsShareDetails();
            shareD.serverOffDemand = (ServerOffMsg)12;
            // Server-off message 12 shows as value 4 in byte 1, while 13 is a different bit and
            // stays off.
            Assert.Equal(4, shareD.serveroffdemand[1]);
            Assert.True(shareD.serverOffDemandBitOn((ServerOffMsg)12));
            Assert.False(shareD.serverOffDemandBitOn((ServerOffMsg)13));
            shareD.clearServeroffdemand();
            Assert.False(shareD.serverOffDemandBitOn((ServerOffMsg)12));
        }

        [Fact]
        public void writesTheAshtsiAndAshtvrDigits()
        {
            clsShareDetails shareD = new clsShareDetails();
            shareD.ashtsiCode = (Ashtsi)2;
            shareD.ashtvrCode((Ashtvr)7, 3);
            // Ashtsi 2 puts a 1 at zero-based digit 2, and ashtvr 7 with value 3 puts a 3 at digit
            // 7. Both strings are eight digits long.
            Assert.Equal(("00100000", "00000003"), (shareD.getAshtsi(), shareD.getAshtvr()));
        }

        [Fact]
        public void theFirstTransactionStatusStaysUnlessReset()
        {
            clsShareDetails shareD = new clsShareDetails();
            shareD.status = (ErrorGlobal)1019;
            // The second status does not replace the first, 1019.
            shareD.status = (ErrorGlobal)1020;
            Assert.Equal(1019, (int)shareD.status);
            // noAshDueToForeignCurr1039 does replace it.
            shareD.status = ErrorGlobal.noAshDueToForeignCurr1039;
            Assert.Equal(ErrorGlobal.noAshDueToForeignCurr1039, shareD.status);
            shareD.status = ErrorGlobal.CommonUnOK999;
            shareD.status = ErrorGlobal.CommonOK1000;
            // After CommonUnOK999 and CommonOK1000 have been set, a new 1020 is kept.
            shareD.status = (ErrorGlobal)1020;
            Assert.Equal(1020, (int)shareD.status);
        }

        [Fact]
        public void theApprovalStatusGivesWayOnlyWhereTheRulesSay()
        {
            clsShareDetails shareD = new clsShareDetails();
            shareD.ashStatus = ErrorGlobal.noAshraitResponse433;
            // 1019 replaces noAshraitResponse433, but 1020 then does not replace 1019.
            shareD.ashStatus = (ErrorGlobal)1019;
            Assert.Equal(1019, (int)shareD.ashStatus);
            shareD.ashStatus = (ErrorGlobal)1020;
            Assert.Equal(1019, (int)shareD.ashStatus);
            shareD.ashStatus = ErrorGlobal.needRetransFloorLimitLocalDevice512;
            shareD.ashStatus = ErrorGlobal.noAshraitResponse433UnTrue;
            // 1020 does not replace noAshraitResponse433UnTrue.
            shareD.ashStatus = (ErrorGlobal)1020;
            Assert.Equal(ErrorGlobal.noAshraitResponse433UnTrue, shareD.ashStatus);
        }

        [Fact]
        public void infoRequestAddsUp()
        {
            clsShareDetails shareD = new clsShareDetails();
            shareD.infoRequest = 4;
            // Setting infoRequest adds to it: 4 then 16 reads 20.
            shareD.infoRequest = 16;
            Assert.Equal(20, shareD.infoRequest);
        }
    }
}

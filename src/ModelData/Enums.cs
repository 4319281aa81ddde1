/*
 * Named constants for the ModelData layer, where most enums hold a single value. In the AshReason
 * and ServerOffMsg pairs the names are crossed, so lastIndex holds the 10 bytes and Length holds
 * bit 7.
 */
namespace ModelData
{
    public enum SpType
    {
        noPinpadType = 0
    }

    public enum DealType
    {
        checkCardType = 0
    }

    public enum AshraitDecision
    {
        InternalDeciceReason400 = 400
    }

    //a reason is tens = byte, units = bit
    public enum AshReason
    {
        noResponseReason = -1,
        baseBankAuthFailed40 = 40,
        noAuthCodeGiven57 = 57,
        /// <summary>
        /// exceedLimitCredit64 is byte 6, bit 4, and noAuthCodeGiven57 is byte 5 at the last bit,
        /// 7.
        /// </summary>
        exceedLimitCredit64 = 64
    }

    //number of bytes: two-digit codes 0-99
    public enum AshReasonLength
    {
        lastIndex = 10
    }

    //highest bit of a byte
    public enum AshReasonLastIndex
    {
        Length = 7
    }

    public enum ServerOffMsg
    {
        noAppropriateMsg = -1
    }

    public enum ServerOffMsgLength
    {
        lastIndex = 10
    }

    public enum ServerOffMsgLastIndex
    {
        Length = 7
    }

    public enum Ashtsi
    {
        lastIndex = 8
    }

    public enum Ashtvr
    {
        lastIndex = 8
    }
}

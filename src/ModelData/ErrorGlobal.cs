/*
 * Status codes that the table objects report in their status field. CommonOK1000 is the value that
 * isOK in the example treats as success.
 */
namespace ModelData
{
    //the statuses that the DAL names; the rest are cast from their numbers
    public enum ErrorGlobal
    {
        VEC_5_90_NOT_OPEN = 68,
        VEC_5_91_NOT_OPEN = 69,
        VEC_5_92_NOT_OPEN = 70,
        VEC_5_93_NOT_OPEN = 71,
        InternalErr74 = 74,
        InternalErr75 = 75,
        InternalErr83 = 83,
        InternalErr84 = 84,
        InternalErr85 = 85,
        InternalErr86 = 86,
        KOD_ZIHUY_LO_TAKIN = 120,
        KOD_SOLEK_LO_TAKIN = 121,
        KOD_BRAND_LO_TAKIN = 122,
        KOD_MONAIT_LO_TAKIN = 123,
        VEC_5_90_ERROR_TYPE_METHOD_FROM_TO = 125,
        InternalErr141 = 141,
        InternalErr142 = 142,
        InternalErr146 = 146,
        InternalErr147 = 147,
        InternalErr148 = 148,
        InternalErr149 = 149,
        InternalErr191 = 191,
        noAshraitResponse433 = 433,
        needRetransFloorLimitLocalDevice512 = 512,
        /// <summary>
        /// inner_intErr and GENERAL_EXCEPTION share 997, so Equals cannot tell them apart and
        /// ToString may print either name.
        /// </summary>
        inner_intErr = 997,
        GENERAL_EXCEPTION = 997,
        CommonUnOK999 = 999,
        CommonOK1000 = 1000,
        noAshDueToForeignCurr1039 = 1039,
        /// <summary>
        /// This is distinct from noAshraitResponse433, so a status equal to one of them never
        /// equals the other.
        /// </summary>
        noAshraitResponse433UnTrue = 4330
    }
}

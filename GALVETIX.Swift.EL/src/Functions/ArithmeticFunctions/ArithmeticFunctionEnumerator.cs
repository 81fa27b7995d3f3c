/*
 * Byte codes that pick the kind of arithmetic function and, for bit arithmetic with a constant,
 * the operation to apply.
 */
namespace GALVETIX.Swift.EL.Functions.ArithmeticFunctions
{
    #region ArithmeticType

    internal enum ArithmeticType : byte
    {
        Unary = 0,
        WConst = 1,
        WVariable = 2,
        BitArithmeticWConst = 3,
        BitArithmeticWVariable = 4
    }

    #endregion

    #region Enum BitArithmeticWConst

    /// <summary>
    ///   Arithmetical fucntions with constant source value
    /// </summary>
    public enum BitArithmeticWConst : byte
    {
        SetBit = 0,
        ResetBit = 1,
        ToggleBit = 2,
        /// <summary>
        /// Values 0 to 2 act on one bit and 3 to 5 on a mask, so each mask variant is its
        /// single-bit code plus 3.
        /// </summary>
        SetBitsMask = 3,
        ResetBitsMask = 4,
        ToggleBitsMask = 5
    }

    #endregion
}

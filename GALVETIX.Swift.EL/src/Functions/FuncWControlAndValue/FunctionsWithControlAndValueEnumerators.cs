/*
 * Byte codes for output pins: single-pin codes 3 to 5 and multi-pin codes 0 to 2 keep the same
 * clear, set, toggle order, so matching codes differ by 3.
 */
namespace GALVETIX.Swift.EL.Functions.FuncWControlAndValue
{
    #region Enum TOutputPinControl

    public enum TOutputPinControl : byte
    {
        ClearOutputPin = 3,
        SetOutputPin = 4,
        ToggleOutputPin = 5
    }

    #endregion

    #region Enum OutputPinsControl

    public enum TOutputPinsControl : byte
    {
        ClearOutputPins = 0,
        SetOutputPins = 1,
        ToggleOutputPins = 2
    }

    #endregion
}

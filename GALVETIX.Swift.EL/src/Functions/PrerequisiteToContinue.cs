/*
 * Byte conditions tied to whether a handler executed; Any is 0, the default of the enum, so an
 * unset value imposes no condition.
 */
namespace GALVETIX.Swift.EL.Functions
{
    #region Enum PrerequisiteToContinue

    public enum PrerequisiteToContinue : byte
    {
        Any = 0,
        HandlerHasExecuted = 1,
        HandlerHasNotExecuted = 2,
        WhileHandlerHasExecuted = 3,
        WhileHandlerHasNotExecuted = 4
    }

    #endregion
}

/*
 * Byte codes 0x10–0x12 for a handler's outcome, with Any as a third value beside the two outcomes.
 */
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions
{
    /// <summary>
    ///     Условия выполнения обработчика
    /// </summary>
    public enum HandlerResult : byte
    {
        HandlerHasExecuted = 0x10,
        HandlerHasNotExecuted = 0x11,
        Any = 0x12
    }

} // namespace GALVETIX.Swift.EL.Conditions

/*
 * Byte codes 0x47 to 0x49 for the turn-on, turn-off and switch conditions on pins, numbered in
 * that order.
 */
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.Telemetry
{
    public enum PinsConditions : byte
    {
        PinsTurnOnCondition = 0x47,
        PinsTurnOffCondition = 0x48,
        PinsSwitchCondition = 0x49
    }
}

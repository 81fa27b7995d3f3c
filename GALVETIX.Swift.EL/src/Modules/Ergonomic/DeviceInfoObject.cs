/*
 * Byte codes for call states and radio target kinds. Neither enum is contiguous: Ended (0x03) is
 * declared after StartedOutgoing (0x04), and RadioTargets leaves 2, 3 and 7 to 9 unnamed.
 */
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    #region SwiftCallStates

    public enum SwiftCallStates : byte
    {
        NotSet = 0x00,
        StartedIncoming = 0x01,
        StartedOutgoing = 0x04,
        Ended = 0x03
    }

    #endregion

    #region RadioTargets

    public enum RadioTargets : byte
    {
        Any = 0x00,
        AllCall = 0x01,
        Radio = 0x04,
        Phone = 0x05,
        Group = 0x06,
        GroupPhone = 0x0A,
        BrdcstCapMax = 0x0B
    }

    #endregion
}

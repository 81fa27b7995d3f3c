/*
 * Ushort flags, one bit per call type; GroupCall | EmergencyCall gives 0x0060.
 */
using System;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    [Flags]
    public enum CallControlDisabledCallTypes : UInt16
    {
        SelectiveCall = 0x0001,
        CallAlert = 0x0002,
        PrivateCallLegacy = 0x0004,
        PrivateCall = 0x0008,
        PrivatePhoneCall = 0x0010,
        GroupCall = 0x0020,
        EmergencyCall = 0x0040,
        /// <summary>
        /// AllCallTypes sets all sixteen bits, unnamed ones too.
        /// </summary>
        AllCallTypes = 0xffff
    }
}

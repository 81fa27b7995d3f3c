/*
 * Int16 flags in bits 2–3; x & Mask isolates them, e.g. 0x000B & 0x000C = 0x0008, Enabled.
 */
using System;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    [Flags]
    public enum EmergencyRemoteMonitorOptions : Int16
    {
        Default = 0x0000,
        Disabled = 0x0004,
        Enabled = 0x0008,
        Mask = 0x000C
    }
}

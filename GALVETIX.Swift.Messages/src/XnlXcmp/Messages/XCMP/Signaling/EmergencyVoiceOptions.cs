/*
 * Int16 flags in bits 0–1, apart from EmergencyRemoteMonitorOptions' bits; x & 0x0003 isolates
 * them.
 */
using System;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    [Flags]
    public enum EmergencyVoiceOptions : Int16
    {
        Default = 0x0000,
        Disabled = 0x0001,
        Enabled = 0x0002,
        Mask = 0x0003
    }
}

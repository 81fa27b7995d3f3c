/*
 * Byte emergency functions; actions at 0x01–0x04 and the Status query at 0x80.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public enum EmergencyFunctions : byte
    {
        EnterAlarm = 0x01,
        EnterCall = 0x02,
        ExitEmergency = 0x03,
        EnableEmergencyRemoteMonitor = 0x04,
        Status = 0x80
    }
}

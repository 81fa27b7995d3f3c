/*
 * Byte transmit functions: key and dekey at 0x01–0x02, peremptory dekey and reset at 0x10–0x11,
 * query at 0x80.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.TXRXControl
{
    public enum TransmitControlFunctions : byte
    {
        KeyUp = 0x01,
        DeKey = 0x02,
        DeKeyPeremptory = 0x10,
        ResetDeKeyPeremptory = 0x11,
        GetState = 0x80
    }
}

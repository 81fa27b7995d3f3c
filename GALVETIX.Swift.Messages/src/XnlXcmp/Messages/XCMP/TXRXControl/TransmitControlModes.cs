/*
 * Byte transmit modes; MODE_VOICE is 0, the default, and MODE_NONE is 0xff.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.TXRXControl
{
    public enum TransmitControlModes : byte
    {
        MODE_VOICE = 0x00,
        MODE_NONE = 0xff
    }
}

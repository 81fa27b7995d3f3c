/*
 * Byte transmit states; STANDBY_RECEIVE is 0 and so the default.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.TXRXControl
{
    public enum TransmitControlStates : byte
    {
        STANDBY_RECEIVE = 0x00,
        TRANSMIT = 0x01,
        TRANSMIT_TOT_WARNING = 0x02
    }
}

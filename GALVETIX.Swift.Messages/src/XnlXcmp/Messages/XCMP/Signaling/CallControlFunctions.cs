/*
 * Byte call control functions; only Query has the 0x80 bit set, and 0x02–0x03 have no member.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public enum CallControlFunctions : byte
    {
        Terminate = 0x00,
        Initiate = 0x01,
        Query = 0x80,
        OverDial = 0x04,
        CancelQueuedCall = 0x05,
        DisableCallType = 0x06
    }
}

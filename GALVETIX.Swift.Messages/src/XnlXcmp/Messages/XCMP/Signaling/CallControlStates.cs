/*
 * Byte call states; later members reuse earlier values under names for audio streams and ring
 * states.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public enum CallControlStates : byte
    {
        Decoded = 0x01,
        InProgress = 0x02,
        Ended = 0x03,
        Initiated = 0x04,
        NoAck = 0x06,
        Hangtime = 0x07,
        DecodedClear = 0x08,
        DecodedKeyMatched = 0x09,
        DecodedKeyMismatched = 0x0a,
        BusyQueued = 0x0b,
        ChannelAssigned = 0x0c,
        SystemDenial = 0x0d,

        /// <summary>
        /// The ring states 0xF1 to 0xF3 lie far above the 0x01–0x0D call states.
        /// </summary>
        PhoneOutRinging = 0xF1,
        PhoneInRinging = 0xF2,
        RadioOutRinging = 0xF3,

        /// <summary>
        /// The call states of the gateways' audio streams: Available means no call.
        /// </summary>
        Available = 0x00,
        /// <summary>
        /// Aliases share values, e.g. HangTime, HANG_TIME and Hangtime are all 0x07, so a switch
        /// can list only one of them and ToString cannot tell them apart.
        /// </summary>
        AudioAvailable = InProgress,
        IncomingCall = Decoded,
        OutgoingCall = Initiated,
        HangTime = Hangtime,
        CALL_END = Ended,
        HANG_TIME = Hangtime,
        INCOMING = Decoded,
        INCOMING_RING = PhoneInRinging,
        OUTGOING_RING = RadioOutRinging
    }
}

namespace GALVETIX.Swift.Audio.Calls
{
    /// <summary>
    /// Defines the types of Xcmp call controls.
    /// </summary>
    public enum CallControlTypes : byte
    {
        /// <summary>
        /// Call parsing keeps only PrivateCall and GroupCall.
        /// </summary>
        NoCallFeature = 0,
        /// <summary>
        /// No call type given (device call lists map unknown entry kinds here).
        /// </summary>
        None = NoCallFeature,
        SelectiveCall = 1,
        CallAlert = 2,
        PrivateCall = 4,
        PrivatePhoneCall = 5,
        GroupCall = 6,
        DispatchCall = 7,
        CallAlertWithVoice = 8,
        TelegramCall = 9,
        GroupPhoneCall = 10,
        BroadcastCall = 11,
        /// <summary>
        /// Voice-operated and sensor recordings that some trackers store beside calls.
        /// </summary>
        VOX = 0xFD,
        Temperature = 0xFE,
        /// <summary>
        /// A stored entry that is no call; readers drop it.
        /// </summary>
        Unknown = 0xFF,
    }

    /// <summary>
    /// Defines XCMP call control states.
    /// </summary>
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
        DecodedKeyMismatched = 0x0A,
        BusyQueued = 0x0B,
        ChannelAssigned = 0x0C,
        SystemDenial = 0x0D,
        /// <summary>
        /// Ringing states use the 0xF1 and up range, apart from the standard states.
        /// </summary>
        PhoneOutRinging = 0xF1,
        PhoneInRinging = 0xF2,
        RadioOutRinging = 0xF3,
    }
}

namespace GALVETIX.Swift.Messages
{
    /// <summary>
    /// The voice announcements the radio plays on request. No file gives their numbers: they follow
    /// the radio's option board feature announcements, 61 for the first to 74 for the fourteenth
    /// (the fifteenth, 75, has no name here), in the order the callers list them; 0 plays none.
    /// </summary>
    public static class NtfRalrenexSwiftVoiceAnnouncementPlay
    {
        public const ushort VOICE_AN_NONE = 0;
        public const ushort MOTO_VOICE_AN_START_OF_SCANNING = 61;
        public const ushort MOTO_VOICE_AN_STOP_OF_SCANNING = 62;
        public const ushort MOTO_VOICE_AN_REMOTE_MONITOR_STARTED = 63;
        public const ushort MOTO_VOICE_AN_REMOTE_MONITOR_STOPPED = 64;
        public const ushort MOTO_VOICE_AN_SUCCESSFUL_CALL_SETUP = 65;
        public const ushort MOTO_VOICE_AN_CALL_SETUP_FAILURE = 66;
        public const ushort MOTO_VOICE_AN_SUCCESSFUL_TRANSMIT_MESSAGE = 67;
        public const ushort MOTO_VOICE_AN_TRANSMIT_MESSAGE_FAILURE = 68;
        public const ushort MOTO_VOICE_AN_CALL_TERMINATED = 69;
        public const ushort MOTO_VOICE_AN_INVALID_TARGET_RADIO_ID_OR_GROUP_RADIO_ID = 70;
        public const ushort MOTO_VOICE_AN_ADJACENT_CH_NO_OUT_OF_RANGE = 71;
        public const ushort MOTO_VOICE_AN_INVALID_ZONE = 72;
        public const ushort MOTO_VOICE_AN_CALL = 73;
        public const ushort MOTO_VOICE_AN_EXT_RANGE = 74;
    }
}

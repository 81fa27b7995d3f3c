using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Stored as ushort. Feature n has value n + 60, for example Feature7 = 67, so the series must
    /// stay consecutive. The announcement names below take their numbers from the matching
    /// NtfRalrenexSwiftVoiceAnnouncementPlay constant, so casting to the ushort base type keeps
    /// that constant's value; VoiceAnnouncement15 uses a literal instead.
    /// </summary>
    public enum VoiceAnnouncements : ushort
    {
        OptionBoardFeature1 = 61,
        OptionBoardFeature2 = 62,
        OptionBoardFeature3 = 63,
        OptionBoardFeature4 = 64,
        OptionBoardFeature5 = 65,
        OptionBoardFeature6 = 66,
        OptionBoardFeature7 = 67,
        OptionBoardFeature8 = 68,
        OptionBoardFeature9 = 69,
        OptionBoardFeature10 = 70,
        OptionBoardFeature11 = 71,
        OptionBoardFeature12 = 72,
        OptionBoardFeature13 = 73,
        OptionBoardFeature14 = 74,
        OptionBoardFeature15 = 75,

        /// <summary>
        /// ResetValue has no entry in VoiceAnnouncementsDescriptions, so the combo box never offers
        /// it.
        /// </summary>
        ResetValue = NtfRalrenexSwiftVoiceAnnouncementPlay.VOICE_AN_NONE,
        StartOfScanning = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_START_OF_SCANNING,
        StopOfScanning = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_STOP_OF_SCANNING,
        RemoteMonitorStarted = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_REMOTE_MONITOR_STARTED,
        RemoteMonitorStopped = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_REMOTE_MONITOR_STOPPED,
        SuccessfulCallSetup = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_SUCCESSFUL_CALL_SETUP,
        CallSetupFailure = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_CALL_SETUP_FAILURE,
        SuccessfulTransmitMessage = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_SUCCESSFUL_TRANSMIT_MESSAGE,
        TransmitMessageFailure = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_TRANSMIT_MESSAGE_FAILURE,
        CallTerminated = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_CALL_TERMINATED,
        InvalidTargetIdOrGroupRadioId = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_INVALID_TARGET_RADIO_ID_OR_GROUP_RADIO_ID,
        AdjacentChannelNumberOutOfRange = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_ADJACENT_CH_NO_OUT_OF_RANGE,
        InvalidZone = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_INVALID_ZONE,
        Call = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_CALL,
        ExtendedRange = NtfRalrenexSwiftVoiceAnnouncementPlay.MOTO_VOICE_AN_EXT_RANGE,
        VoiceAnnouncement15 = 75,
    }
}

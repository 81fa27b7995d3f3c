/*
 * Defines the radio's tone numbers as ushort enums: one full list, two subsets that split tones
 * into those that keep sounding and those that play once, and a four-value control code. The
 * subsets reuse the full list's numbers, so a tone can be cast between ToneIdentifiers and either
 * subset by value. For every full-list value from 3 to 173, exactly one subset has that number.
 * Reserved (0) and AllTones (0xFFFF) fall in neither subset, while both subsets also carry numbers
 * above 173 that the full list names differently or not at all.
 */
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Enums
{
    /// <summary>
    /// Full tone list. ContinuousToneIdentifiers and MomentaryToneIdentifiers reuse the same
    /// numbers for the same tones, so a number changed here must change there too.
    /// </summary>
    public enum ToneIdentifiers : ushort
    {
        /// <summary>
        /// Zero is default(ToneIdentifiers), so an unset field reads as Reserved; neither subset
        /// has a member for 0.
        /// </summary>
        Reserved = 0,
        TalkPermit = 3,
        GoodKeyChirp = 5,
        BadKeyChirp = 6,

        PriorityBeep = 12,
        PowerUpBeep = 13,
        NoACKTone = 18,
        ACKReceivedTone = 20,
        /// <summary>
        /// 35 and 36 are continuous, while their neighbours in this list (3 to 20 and 55 to 60)
        /// belong to MomentaryToneIdentifiers.
        /// </summary>
        DispatchBusy = 35,
        TalkProhibit = 36,
        AccessoryConnected = 55,
        AccessoryDisconnected = 56,
        NegativeIndicationTone = 57,
        FirstMenuItemTone = 58,
        TextMessageArrivedTone = 59,
        PowerUpFailBeep = 60,
        RingStyleTone1 = 61,
        RingStyleTone2 = 62,
        RingStyleTone3 = 63,
        RingStyleTone4 = 64,
        RingStyleTone5 = 65,
        RingStyleTone6 = 66,
        RingStyleTone7 = 67,
        RingStyleTone8 = 68,
        RingStyleTone9 = 69,
        RingStyleTone10 = 70,
        VolumeFeedbackTone = 71,
        TestTone1 = 72,
        TestTone2 = 73,
        TestTone3 = 74,
        TestTone4 = 75,
        LowBattery1_low_high = 77,
        LowBattery2_low_med = 78,
        LowBattery3_low_low = 79,
        EmergencyReceiveTone = 80,
        /// <summary>
        /// Each repeating ring tone is its one-shot ring tone plus 21: RingStyleTone1 61 + 21 = 82,
        /// RingStyleTone10 70 + 21 = 91. The repeating ones are continuous and the one-shot ones
        /// momentary.
        /// </summary>
        RepeatingRingStyleTone1 = 82,
        RepeatingRingStyleTone2 = 83,
        RepeatingRingStyleTone3 = 84,
        RepeatingRingStyleTone4 = 85,
        RepeatingRingStyleTone5 = 86,
        RepeatingRingStyleTone6 = 87,
        RepeatingRingStyleTone7 = 88,
        RepeatingRingStyleTone8 = 89,
        RepeatingRingStyleTone9 = 90,
        RepeatingRingStyleTone10 = 91,
        /// <summary>
        /// Digits map by offset from 93, so DTMFTone7 is 93 + 7 = 100; the run ends with asterisk
        /// at 103 and pound at 104, and all twelve are continuous.
        /// </summary>
        DTMFTone0 = 93,
        DTMFTone1 = 94,
        DTMFTone2 = 95,
        DTMFTone3 = 96,
        DTMFTone4 = 97,
        DTMFTone5 = 98,
        DTMFTone6 = 99,
        DTMFTone7 = 100,
        DTMFTone8 = 101,
        DTMFTone9 = 102,
        DTMFToneAsterisk = 103,
        DTMFTonePound = 104,
        PrivacyReceiveTalkPermitTone = 106,
        GroupCallTalkPermitTone = 107,
        PrivateCallReceiveTone = 108,
        /// <summary>
        /// 109, 111 and 114 are continuous while 110, 112 and 113 between them are momentary, so
        /// subset membership cannot be inferred from a numeric range here.
        /// </summary>
        LoneWorkerReminderTone = 109,        
        RadioLockedTone = 110,        
        InputPasswordTone = 111,
        PositiveIndicateTone = 112,
        CallEndedAlertTone = 113,
        TestModeTone = 114,            
        ChannelUninhibitedTone = 118,
        /// <summary>
        /// Members are not in numeric order; 31, 76, 117 and 49 are placed next to related names
        /// rather than by value.
        /// </summary>
        ToneSidetone = 31,
        /// <summary>
        /// 76 lies between TestTone4 (75) and LowBattery1 (77) by value but is continuous, unlike
        /// both of those neighbours.
        /// </summary>
        RingfeedbackTone = 76,
        BTConnectionSuccessTone = 119,
        BTDisconnectingSuccessTone = 120,
        SpeakerToggleTone = 121,
        QCIITone = 117,
        QCIIIndividualCallTone = 127,
        QCIIGroupCallTone = 128,

        SigSidetone = 49,
        /// <summary>
        /// The repeating vibrate is the single one plus 10, 129 + 10 = 139, the same step as from
        /// RingStylewithVibrateN to RepeatingRingStylewithVibrateN (149 + 10 = 159).
        /// </summary>
        VibrateStyle1 = 129,      
        VibrateStyleRep1 = 139,      
        RingStylewithVibrate1 = 149,
        RingStylewithVibrate2 = 150,
        RingStylewithVibrate3 = 151,
        RingStylewithVibrate4 = 152,
        RingStylewithVibrate5 = 153,
        RingStylewithVibrate6 = 154,
        RingStylewithVibrate7 = 155,
        RingStylewithVibrate8 = 156,
        RingStylewithVibrate9 = 157,
        RingStylewithVibrate10 = 158,
        RepeatingRingStylewithVibrate1 = 159,        
        RepeatingRingStylewithVibrate2 = 160,        
        RepeatingRingStylewithVibrate3 = 161,
        RepeatingRingStylewithVibrate4 = 162,        
        RepeatingRingStylewithVibrate5 = 163,        
        RepeatingRingStylewithVibrate6 = 164,         
        RepeatingRingStylewithVibrate7 = 165,        
        RepeatingRingStylewithVibrate8 = 166,        
        RepeatingRingStylewithVibrate9 = 167,         
        RepeatingRingStylewithVibrate10 = 168,
        /// <summary>
        /// Job ticket tones come in pairs: the odd number plays once (169, 171) and the next even
        /// number repeats (170, 172).
        /// </summary>
        JobTicketsRingStyle = 169,
        JobTicketsRingStyleRep = 170,
        JobTicketsVibrateStyle = 171,
        JobTicketsVibrateStyleRep = 172,
        CombinedVolChannelKnob = 173,

        /// <summary>
        /// 0xFFFF is the largest ushort and stands for every tone at once rather than a single
        /// identifier.
        /// </summary>
        AllTones = 0xFFFF,

        // No file gives these values; they follow 173, in the order the callers use them (184 and 186 belong to the continuous tones).
        PA_RESET = 174,
        D_MED_RANCH_NORM = 175,
        PA_BK_PRIORITY = 176,
        CAN_Received = 177,
        /// <summary>
        /// 174 to 179 are also numbers in MomentaryToneIdentifiers under different names, so
        /// casting MomentaryToneIdentifiers.OTAP_RESTART_ATTENTION_TONE (178) to this type yields
        /// ErrorTone.
        /// </summary>
        ErrorTone = 178,
        Intercom_Tone = 179
    }

    /// <summary>
    /// Tones that keep sounding until stopped. Every number here also appears in ToneIdentifiers
    /// except 184 and 186, which exist only in this subset.
    /// </summary>
    public enum ContinuousToneIdentifiers : ushort
    {
        /// <summary>
        /// No member is 0, so default(ContinuousToneIdentifiers) has no name and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        DispatchBusy = 35,
        TalkProhibit = 36,
        EmergencyReceiveTone = 80,
        RepeatingRingStyleTone1 = 82,
        RepeatingRingStyleTone2 = 83,
        RepeatingRingStyleTone3 = 84,
        RepeatingRingStyleTone4 = 85,
        RepeatingRingStyleTone5 = 86,
        RepeatingRingStyleTone6 = 87,
        RepeatingRingStyleTone7 = 88,
        RepeatingRingStyleTone8 = 89,
        RepeatingRingStyleTone9 = 90,
        RepeatingRingStyleTone10 = 91,
        DTMFTone0 = 93,
        DTMFTone1 = 94,
        DTMFTone2 = 95,
        DTMFTone3 = 96,
        DTMFTone4 = 97,
        DTMFTone5 = 98,
        DTMFTone6 = 99,
        DTMFTone7 = 100,
        DTMFTone8 = 101,
        DTMFTone9 = 102,
        DTMFToneAsterisk = 103,
        DTMFTonePound = 104,
        LoneWorkerReminderTone = 109,        
        InputPasswordTone = 111,
        TestModeTone = 114,            
        ToneSidetone = 31,
        RingfeedbackTone = 76,
        QCIITone = 117,        
        VibrateStyleRep1 = 139,      
        RepeatingRingStylewithVibrate1 = 159,        
        RepeatingRingStylewithVibrate2 = 160,        
        RepeatingRingStylewithVibrate3 = 161,
        RepeatingRingStylewithVibrate4 = 162,        
        RepeatingRingStylewithVibrate5 = 163,        
        RepeatingRingStylewithVibrate6 = 164,         
        RepeatingRingStylewithVibrate7 = 165,        
        RepeatingRingStylewithVibrate8 = 166,        
        RepeatingRingStylewithVibrate9 = 167,         
        RepeatingRingStylewithVibrate10 = 168,
        JobTicketsRingStyleRep = 170,
        JobTicketsVibrateStyleRep = 172,

        /// <summary>
        /// 184 falls between the momentary 183 and 185, so the MANDOWN numbers 181 to 184 are split
        /// across the two subsets.
        /// </summary>
        MANDOWN_FAILURE_TONE = 184,

        /// <summary>
        /// 186 is one above the momentary VIBRATE_WTHOUT_TONE_ALWAYS (185), the same odd-once,
        /// even-repeat pairing as the job ticket tones.
        /// </summary>
        VIBRATE_WITHOUT_TONE_ALWAYS_REP = 186,
    }

    /// <summary>
    /// Tones that play once. No number here also appears in ContinuousToneIdentifiers, so the two
    /// subsets never overlap.
    /// </summary>
    public enum MomentaryToneIdentifiers : ushort
    {
        /// <summary>
        /// As in the continuous subset, no member is 0, so default(MomentaryToneIdentifiers) names
        /// no tone.
        /// </summary>
        TalkPermit = 3,
        GoodKeyChirp = 5,
        BadKeyChirp = 6,
        PriorityBeep = 12,
        PowerUpBeep = 13,
        NoACKTone = 18,
        ACKReceivedTone = 20,
        AccessoryConnected = 55,
        AccessoryDisconnected = 56,
        NegativeIndicationTone = 57,
        FirstMenuItemTone = 58,
        TextMessageArrivedTone = 59,
        PowerUpFailBeep = 60,
        RingStyleTone1 = 61,
        RingStyleTone2 = 62,
        RingStyleTone3 = 63,
        RingStyleTone4 = 64,
        RingStyleTone5 = 65,
        RingStyleTone6 = 66,
        RingStyleTone7 = 67,
        RingStyleTone8 = 68,
        RingStyleTone9 = 69,
        RingStyleTone10 = 70,
        VolumeFeedbackTone = 71,
        TestTone1 = 72,
        TestTone2 = 73,
        TestTone3 = 74,
        TestTone4 = 75,
        LowBattery1_low_high = 77,
        LowBattery2_low_med = 78,
        LowBattery3_low_low = 79,
        PrivacyReceiveTalkPermitTone = 106,
        GroupCallTalkPermitTone = 107,
        PrivateCallReceiveTone = 108,
        RadioLockedTone = 110,
        PositiveIndicateTone = 112,
        CallEndedAlertTone = 113,
        ChannelUninhibitedTone = 118,
        BTConnectionSuccessTone = 119,
        BTDisconnectingSuccessTone = 120,
        SpeakerToggleTone = 121,

        QCIIIndividualCallTone = 127,
        QCIIGroupCallTone = 128,

        SigSidetone = 49,
        VibrateStyle1 = 129,
        RingStylewithVibrate1 = 149,
        RingStylewithVibrate2 = 150,
        RingStylewithVibrate3 = 151,
        RingStylewithVibrate4 = 152,
        RingStylewithVibrate5 = 153,
        RingStylewithVibrate6 = 154,
        RingStylewithVibrate7 = 155,
        RingStylewithVibrate8 = 156,
        RingStylewithVibrate9 = 157,
        RingStylewithVibrate10 = 158,

        JobTicketsRingStyle = 169,
        JobTicketsVibrateStyle = 171,
        CombinedVolChannelKnob = 173,

        /// <summary>
        /// Values from 174 up to 200 exist only in this subset, not in ToneIdentifiers.
        /// </summary>
        ARTS_IN_RANGE_TONE = 174,
        ARTS_OUT_RANGE_TONE = 175,
        OTAP_RESTART_ATTENTION_TONE = 178,
        OTAP_CALL_WAIT_TONE = 179,

        /// <summary>
        /// 180 appears in no enum here, so casting 180 to any of these types gives an unnamed
        /// value.
        /// </summary>
        MANDOWN_ALARM_TONE = 181,
        MANDOWN_ENABLE_TONE = 182,
        MANDOWN_DISABLE_TONE = 183,

        VIBRATE_WTHOUT_TONE_ALWAYS = 185,

        /// <summary>
        /// 200 is the highest number in either subset, and AllTones (0xFFFF) has no counterpart in
        /// either one.
        /// </summary>
        HOME_CHANNEL_REMINDER_TONE_WITH_VIBRATE = 200,
    }

    /// <summary>
    /// Only 0 to 3 are named; any other ushort cast to this type has no member.
    /// </summary>
    public enum ToneControls : ushort
    {
        /// <summary>
        /// Stop is 0 and so the default. Stop and Disable have bit 0 clear, while Start and Enable
        /// have it set.
        /// </summary>
        Stop = 0,
        Start = 1,
        Disable = 2,
        Enable = 3,
    }
}

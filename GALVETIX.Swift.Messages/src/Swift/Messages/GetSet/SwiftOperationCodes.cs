/*
 * Defines the bit flags and numeric codes used by the Swift get/set messages. Action masks select
 * load, set, clear, get and save steps for PIO outputs, report parameters and user data, and one
 * mask picks which report fields to change. The rest are licence bits and tone identifiers. A flag
 * value can request several steps at once by combining members with |; for example,
 * PIO_SET_OUTPUT_MASK | PIO_SAVE_OUTPUT_MASK = 0x02 | 0x20 = 0x22. TToneIdentifier contains every
 * name and number from the continuous and momentary tone enums, plus the DTMF tones and a
 * wildcard.
 */
namespace GALVETIX.Swift.Messages.Swift.Messages.GetSet
{
    /// <summary>
    /// Describes an action to be made.
    /// </summary>
    [System.Flags]
    public enum PioStateAction : ushort
    {
        /// <summary>
        /// The type is 16-bit, but all eight actions fit in the low byte (0x01 to 0x80), one bit
        /// each. Actions can be combined; for example, LOAD | GET_OUTPUT = 0x01 | 0x08 = 0x09. A
        /// value of 0 requests no action.
        /// </summary>
        PIO_LOAD_OUTPUT_MASK = 0x01,
        PIO_SET_OUTPUT_MASK = 0x02,
        PIO_CLEAR_OUTPUT_MASK = 0x04,
        PIO_GET_OUTPUT_MASK = 0x08,
        PIO_GET_INPUT_MASK = 0x10,
        PIO_SAVE_OUTPUT_MASK = 0x20,
        PIO_GET_EN_OUTPUT_MASK = 0x40,
        PIO_GET_EN_INPUT_MASK = 0x80
    }

    /// <summary>
    /// Describes an action to be made.
    /// </summary>
    [System.Flags]
    public enum ReportParamsAction : byte
    {
        /// <summary>
        /// Four single-bit actions in one byte. All four together give 0x0F, and 0 requests none.
        /// </summary>
        REPORT_LOAD_MASK = 0x01,
        REPORT_SET_MASK = 0x02,
        REPORT_SAVE_MASK = 0x04,
        REPORT_GET_MASK = 0x08
    }

    /// <summary>
    /// Describes a list of fields that are to be changed.
    /// </summary>
    [System.Flags]
    public enum ReportParamsMask : int
    {
        /// <summary>
        /// One bit per report field, using bits 0 to 10, so the full set is 0x7FF (2047). For
        /// example, ReportPeriod | RetransmitCount = 2 + 256 = 258 selects just those two fields.
        /// No field is named for bits 11 and above.
        /// </summary>
        GPSElements = (1 << 0),
        ReportPeriod = (1 << 1),
        MinDeltaPosForTransferReport = (1 << 2),
        MinDeltaPosForAddReport = (1 << 3),
        MinDeltaPosForSave = (1 << 4),
        MinSpeedForTransferReport = (1 << 5),
        MaxParkingTimeForTransferReport = (1 << 6),
        RetransmitDelay = (1 << 7),
        RetransmitCount = (1 << 8),
        MinDirectionDeltaForAddReport = (1 << 9),
        IntervalForAdding = (1 << 10)
    }

    /// <summary>
    /// GpsTracker | MotionDetection = 3, and ExpiredDemoLicense is bit 30 (0x40000000). Demo has
    /// all 32 bits set, so HasFlag is true on Demo for every member, including ExpiredDemoLicense.
    /// NoLicense is 0, so HasFlag(NoLicense) is true for any value; to test for no licence, compare
    /// with == NoLicense instead.
    /// </summary>
    [System.Flags]
    public enum SwiftLicenseEnum : uint
    {
        /// <summary>
        /// Device has no license.
        /// </summary>
        NoLicense = 0x00,

        /// <summary>
        /// Device supports GPS tracker functionality.
        /// </summary>
        GpsTracker = 1 << 0,

        /// <summary>
        /// Device supports motion detection.
        /// </summary>
        MotionDetection = 1 << 1,

        /// <summary>
        /// Demo license has expired.
        /// </summary>
        ExpiredDemoLicense = 1 << 30,

        /// <summary>
        /// Demo license.
        /// </summary>
        Demo = 0xFFFFFFFF,
    }

    /// <summary>
    /// Every member here has the same name and number in TToneIdentifier. Apart from Reserved, none
    /// of these numbers appears in TMomentaryToneIdentifier. So casting a continuous tone to
    /// TToneIdentifier keeps its name, and the number alone tells the two kinds apart.
    /// </summary>
    public enum TContinuousToneIdentifier : ushort
    {
        Reserved = 0,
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
        JobTicketsVibrateStyleRep = 172
    }

    /// <summary>
    /// As with the continuous set, each member appears again with the same number in
    /// TToneIdentifier. Both ring groups follow a run of ten consecutive numbers: RingStyleTone1 to
    /// 10 are 61 to 70, and RingStylewithVibrate1 to 10 are 149 to 158.
    /// </summary>
    public enum TMomentaryToneIdentifier : ushort
    {
        Reserved = 0,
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
        CombinedVolChannelKnob = 173
    }

    /// <summary>
    /// DTMF tones
    /// </summary>
    public enum TToneIdentifier : ushort
    {
        /// <summary>
        /// Reserved = 0 is the default value of an unset TToneIdentifier field, as it is in both
        /// narrower tone enums.
        /// </summary>
        Reserved = 0,
        TalkPermit =                        3   ,
        GoodKeyChirp =                      5   ,
        BadKeyChirp =                       6   ,
        PriorityBeep =                      12  ,
        PowerUpBeep =                       13  ,
        NoACKTone =                         18  ,
        ACKReceivedTone =                   20  ,
        /// <summary>
        /// DispatchBusy and TalkProhibit come from the continuous set; the names around them belong
        /// to the momentary set.
        /// </summary>
        DispatchBusy =                      35  ,
        TalkProhibit =                      36  ,
        AccessoryConnected =                55  ,
        AccessoryDisconnected =             56  ,
        NegativeIndicationTone =            57  ,
        FirstMenuItemTone =                 58  ,
        TextMessageArrivedTone =            59  ,
        PowerUpFailBeep =                   60  ,

        RingStyleTone1 =                    61  ,
        RingStyleTone2 =                    62  ,
        RingStyleTone3 =                    63  ,
        RingStyleTone4 =                    64  ,
        RingStyleTone5 =                    65  ,
        RingStyleTone6 =                    66  ,
        RingStyleTone7 =                    67  ,
        RingStyleTone8 =                    68  ,
        RingStyleTone9 =                    69  ,
        RingStyleTone10 =                   70  ,
        VolumeFeedbackTone =                71  ,

        TestTone1 =                         72  ,
        TestTone2 =                         73  ,
        TestTone3 =                         74  ,
        TestTone4 =                         75  ,


        LowBattery1_low_high =              77  ,
        LowBattery2_low_med =               78  ,
        LowBattery3_low_low =               79  ,

        EmergencyReceiveTone =              80  ,

        RepeatingRingStyleTone1 =           82  ,
        RepeatingRingStyleTone2 =           83  ,
        RepeatingRingStyleTone3 =           84  ,
        RepeatingRingStyleTone4 =           85  ,
        RepeatingRingStyleTone5 =           86  ,
        RepeatingRingStyleTone6 =           87  ,
        RepeatingRingStyleTone7 =           88  ,
        RepeatingRingStyleTone8 =           89  ,
        RepeatingRingStyleTone9 =           90  ,
        RepeatingRingStyleTone10 =          91  ,

        /// <summary>
        /// The twelve DTMF tones (93 to 104) are the only named tones that appear in neither
        /// narrower enum. Digits map to 93 + digit; for example, DTMFTone7 = 93 + 7 = 100. The 0x
        /// column repeats each value in hex, so 93 = 0x5D.
        /// </summary>
        DTMFTone0 =                         93  ,//993B  0x5D
        DTMFTone1 =                         94  ,//995E  0x5E
        DTMFTone2 =                         95  ,//995F  0x5F
        DTMFTone3 =                         96  ,//9960  0x60
        DTMFTone4 =                         97  ,//9961  0x61
        DTMFTone5 =                         98  ,//9962  0x62
        DTMFTone6 =                         99  ,//9963  0x63
        DTMFTone7 =                         100 ,//9964  0x64
        DTMFTone8 =                         101 ,//9965  0x65
        DTMFTone9 =                         102 ,//9966  0x66
        DTMFToneAsterisk =                  103 ,//9967  0x67
        DTMFTonePound =                     104 ,//9968  0x68

        /// <summary>
        /// Each trailing pair writes the value as two bytes, low byte first. For example, 106 =
        /// 0x006A is written 6A 00.
        /// </summary>
        PrivacyReceiveTalkPermitTone =      106 ,//	6A 00
        GroupCallTalkPermitTone =           107 ,//	6B 00
        PrivateCallReceiveTone =            108 ,//	6C 00
        LoneWorkerReminderTone =            109 ,//	6D 00
        RadioLockedTone =                   110 ,//	6E 00
        InputPasswordTone =                 111 ,//6F 00
        PositiveIndicateTone =              112 ,//70 00
        CallEndedAlertTone =                113 ,//71 00
        TestModeTone =                      114 ,//72 00
        ChannelUninhibitedTone =            118 ,//76 00
        /// <summary>
        /// From here on, the members are not in ascending order. This does not matter, because
        /// every value is given explicitly and so does not depend on its position.
        /// </summary>
        ToneSidetone =                      31 ,//1F 00

        RingfeedbackTone =                  76 ,//4C 00
        BTConnectionSuccessTone =           119 ,//77 00
        BTDisconnectingSuccessTone =        120 ,//78 00
        SpeakerToggleTone =                 121 ,//79 00
        QCIITone =                          117 ,//75 00
        QCIIIndividualCallTone =            127 ,//7F 00
        QCIIGroupCallTone =                 128 ,//80 00
        SigSidetone =                       49 ,//31 00
        VibrateStyle1 =                     129 ,//81 00
        VibrateStyleRep1 =                  139 ,//8B 00
        RingStylewithVibrate1 =             149 ,//95 00
        RingStylewithVibrate2 =             150 ,//96 00
        RingStylewithVibrate3 =             151 ,//97 00
        RingStylewithVibrate4 =             152 ,//98 00
        RingStylewithVibrate5 =             153 ,//99 00
        RingStylewithVibrate6 =             154 ,//9A 00
        RingStylewithVibrate7 =             155 ,//9B 00
        RingStylewithVibrate8 =             156 ,//9C 00
        RingStylewithVibrate9 =             157 ,//9D 00
        RingStylewithVibrate10 =            158 ,//9E 00
        RepeatingRingStylewithVibrate1 =    159 ,//9F 00
        RepeatingRingStylewithVibrate2 =    160 ,//A0 00
        RepeatingRingStylewithVibrate3 =    161 ,//A1 00
        RepeatingRingStylewithVibrate4 =    162 ,//A2 00
        RepeatingRingStylewithVibrate5 =    163 ,//A3 00
        RepeatingRingStylewithVibrate6 =    164 ,//A4 00
        RepeatingRingStylewithVibrate7 =    165 ,//A5 00
        RepeatingRingStylewithVibrate8 =    166 ,//A6 00
        RepeatingRingStylewithVibrate9 =    167 ,//A7 00
        RepeatingRingStylewithVibrate10 =   168 ,//A8 00
        JobTicketsRingStyle =               169 ,//A9 00
        JobTicketsRingStyleRep =            170 ,//AA 00
        JobTicketsVibrateStyle =            171 ,//AB 00
        JobTicketsVibrateStyleRep =         172 ,//AC 00
        /// <summary>
        /// 173 is the highest specific tone. The wildcard that follows is 65535 (ushort.MaxValue,
        /// all 16 bits set), far above the 0 to 173 range, so it cannot collide with a named tone.
        /// </summary>
        CombinedVolChannelKnob =            173,  //AD 00
        //Wildcard
        AllTones =                         65535 //FF FF
    }

    /// <summary>
    /// Describes an action to be made.
    /// </summary>
    [System.Flags]
    public enum UserDataActionMask : uint
    {
        /// <summary>
        /// Seven single-bit actions from 0x01 to 0x40; 0X20 and 0X40 are ordinary hex literals. A
        /// combined mask requests several steps in one value; for example, SET | SAVE = 0x04 | 0x40
        /// = 0x44.
        /// </summary>
        USERDATA_LOAD_MASK =    0x01,
        USERDATA_CLEAR_MASK =   0x02,
        USERDATA_SET_MASK =     0x04,
        USERDATA_GET_MASK =     0x08,
        USERDATA_SETREPORT_MASK = 0x10,
        USERDATA_GETREPORT_MASK = 0X20,
        USERDATA_SAVE_MASK = 0X40
    }
}

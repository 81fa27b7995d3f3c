/*
 * Ushort tone identifiers for alert, ring, DTMF, battery and feedback tones, plus AllTones at
 * 0xffff, the largest ushort.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public enum ToneControlIdentifiers : ushort
    {
        TalkPermit = 0x0003,
        GoodKeyChirp = 0x0005,
        BadKeyChirp = 0x0006,
        PriorityBeep = 0x000c,
        PowerUpBeep = 0x000d,
        NoAckTone = 0x0012,
        AckReceivedTone = 0x0014,
        DispatchBusy = 0x0023,
        TalkProhibit = 0x0024,
        AccessoryConnected = 0x0037,
        AccessoryDisconnected = 0x0038,
        NegativeIndicationTone = 0x0039,
        FirstMenuItemTone = 0x003a,
        TextMessageArrivedTone = 0x003b,
        PowerUpFailBeep = 0x003c,
        /// <summary>
        /// RingStyleToneN equals 0x3C + N, so RingStyleTone10 is 0x3C + 10 = 0x46.
        /// </summary>
        RingStyleTone1 = 0x003d,
        RingStyleTone2 = 0x003e,
        RingStyleTone3 = 0x003f,
        RingStyleTone4 = 0x0040,
        RingStyleTone5 = 0x0041,
        RingStyleTone6 = 0x0042,
        RingStyleTone7 = 0x0043,
        RingStyleTone8 = 0x0044,
        RingStyleTone9 = 0x0045,
        RingStyleTone10 = 0x0046,
        VolumeFeedbackTone = 0x0047,
        TestTone1 = 0x0048,
        TestTone2 = 0x0049,
        TestTone3 = 0x004a,
        TestTone4 = 0x004b,
        RingFeedbackTone = 0x004c,
        LowBattery1 = 0x004d,
        LowBattery2 = 0x004e,
        LowBattery3 = 0x004f,
        EmergencyReceiveTone = 0x0050,
        /// <summary>
        /// 0x0051 has no member; RepeatingRingStyleToneN equals 0x51 + N, e.g. N = 10 gives 0x5B.
        /// </summary>
        RepeatingRingStyleTone1 = 0x0052,
        RepeatingRingStyleTone2 = 0x0053,
        RepeatingRingStyleTone3 = 0x0054,
        RepeatingRingStyleTone4 = 0x0055,
        RepeatingRingStyleTone5 = 0x0056,
        RepeatingRingStyleTone6 = 0x0057,
        RepeatingRingStyleTone7 = 0x0058,
        RepeatingRingStyleTone8 = 0x0059,
        RepeatingRingStyleTone9 = 0x005A,
        RepeatingRingStyleTone10 = 0x005B,
        EmergencyEnter = 0x005C,
        /// <summary>
        /// DtmfTone0 to DtmfTone9 are contiguous, so digit d maps to 0x5D + d: d = 7 gives 0x64,
        /// DtmfTone7; Asterisk and Pound follow at 0x67 and 0x68.
        /// </summary>
        DtmfTone0 = 0x005d,
        DtmfTone1 = 0x005e,
        DtmfTone2 = 0x005f,
        DtmfTone3 = 0x0060,
        DtmfTone4 = 0x0061,
        DtmfTone5 = 0x0062,
        DtmfTone6 = 0x0063,
        DtmfTone7 = 0x0064,
        DtmfTone8 = 0x0065,
        DtmfTone9 = 0x0066,
        DtmfToneAsterisk = 0x0067,
        DtmfTonePound = 0x0068,
        /// <summary>
        /// 0x0069 has no member.
        /// </summary>
        PrivacyReceiveTalkPermitTone = 0x006a,
        GroupCallTalkPermitTone = 0x006b,
        PrivateCallReceiveTone = 0x006c,
        LoneWorkerReminderTone = 0x006d,
        /// <summary>
        /// AllTones is a single value, not a bit mask of the others; the enum has no [Flags].
        /// </summary>
        AllTones = 0xffff
    }
}

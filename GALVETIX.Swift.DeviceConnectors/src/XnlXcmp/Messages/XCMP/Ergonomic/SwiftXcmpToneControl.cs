/*
 * Enums for tone control messages: the function (start, stop, disable or enable), a two-byte tone
 * identifier and the volume to play at.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public enum ToneControlFunctions : byte
  {
    Stop = 0x00,
    Start = 0x01,
    Disable = 0x02,
    Enable = 0x03
  }

  /// <summary>
  /// Backed by ushort, so each identifier takes two bytes. The list has gaps, such as 0x0004 and
  /// 0x0051.
  /// </summary>
  public enum ToneControlIdentifiers : ushort
  {
    TalkPermit = 0x0003,
    GoodKeyChirp = 0x0005,
    BadKeyChirp = 0x0006,
    PriorityBeep = 0x000C,
    PowerUpBeep = 0x000D,
    NoAckTone = 0x0012,
    AckReceivedTone = 0x0014,
    DispatchBusy = 0x0023,
    TalkProhibit = 0x0024,
    AccessoryConnected = 0x0037,
    AccessoryDisconnected = 0x0038,
    NegativeIndicationTone = 0x0039,
    FirstMenuItemTone = 0x003A,
    TextMessageArrivedTone = 0x003B,
    PowerUpFailBeep = 0x003C,
    /// <summary>
    /// RingStyleTone n is 0x003C plus n, so tone 1 is 0x003D and tone 10 is 0x0046.
    /// </summary>
    RingStyleTone1 = 0x003D,
    RingStyleTone2 = 0x003E,
    RingStyleTone3 = 0x003F,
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
    TestTone3 = 0x004A,
    TestTone4 = 0x004B,
    RingFeedbackTone = 0x004C,
    LowBattery1 = 0x004D,
    LowBattery2 = 0x004E,
    LowBattery3 = 0x004F,
    EmergencyReceiveTone = 0x0050,
    /// <summary>
    /// RepeatingRingStyleTone n is 0x0051 plus n, so tone 1 is 0x0052 and tone 10 is 0x005B.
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
    /// DTMF digits are contiguous from 0x005D, so digit d is 0x005D plus d; digit 7 gives 0x0064.
    /// </summary>
    DtmfTone0 = 0x005D, //0
    DtmfTone1 = 0x005E, //1
    DtmfTone2 = 0x005F, //2
    DtmfTone3 = 0x0060, //3
    DtmfTone4 = 0x0061, //4
    DtmfTone5 = 0x0062, //5
    DtmfTone6 = 0x0063, //6
    DtmfTone7 = 0x0064, //7
    DtmfTone8 = 0x0065, //8
    DtmfTone9 = 0x0066, //9
    DtmfToneAsterisk = 0x0067, //*
    DtmfTonePound = 0x0068, //#
    PrivacyReceiveTalkPermitTone = 0x006A,
    GroupCallTalkPermitTone = 0x006B,
    PrivateCallReceiveTone = 0x006C,
    LoneWorkerReminderTone = 0x006D,
    /// <summary>
    /// 0xFFFF is the largest ushort value and lies outside the range of the single tones.
    /// </summary>
    AllTones = 0xFFFF
  }

  /// <summary>
  /// Byte codes for the volume that a tone plays at.
  /// </summary>
  public enum ToneControlVolumes : byte
  {
    CurrentVolume = 0x00,
    VoiceVolume = 0x01,
    MaxVolume = 0x02,
    EscalateVolume = 0x03

  }
}

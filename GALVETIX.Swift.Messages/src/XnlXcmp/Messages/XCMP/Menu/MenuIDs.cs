/*
 * Ushort menu identifiers from MainMenu at 0 through settings, information and contact menus up to
 * 51, plus InvalidMenu at 0xFFFF.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu
{
    public enum MenuIDs : ushort
    {
        MainMenu = 0,
        Contacts = 1,
        Scan = 2,
        Zone = 3,
        TextMessages = 4,
        VoiceMessages = 5,
        VoiceRecorder = 6,
        Utilities = 7,
        RadioSettings = 8,
        RadioInfo = 9,
        SetTalkaround = 10,
        SetTonesAlerts = 11,
        SetHornLights = 12,
        SetCompanding = 13,
        SetPower = 14,
        SetBacklight = 15,
        SetSquelch = 16,
        SetWelcomeScreen = 17,
        SetKeypadLock = 18,
        SetLanguage = 19,
        SetLEDIndicator = 20,
        SetVOX = 21,
        SetAllTones = 22,
        SetTalkPermitTone = 23,
        SetCallRingers = 24,
        SetKeypadTones = 25,
        SetEscalertTone = 26,
        SetCallAlertRingers = 27,
        SetPrivateCallRing = 28,
        SetTextMessageRing = 29,
        /// <summary>
        /// Set menus fill 10–29 and Info menus 30–36, but SetTelemetryMessageRing and
        /// SetToneVolumeOffset sit at 46 and 47, so a range test misses them.
        /// </summary>
        InfoBattery = 30,
        InfoMy = 31,
        InfoFirmwareVersion = 32,
        InfoCodeplugVersion = 33,
        InfoBatteryCapacity = 34,
        InfoBatteryFirstUsed = 35,
        InfoBatteryEndOfLife = 36,
        /// <summary>
        /// DeviceMenuControlN equals 36 + N, e.g. DeviceMenuControl5 = 36 + 5 = 41.
        /// </summary>
        DeviceMenuControl1 = 37,
        DeviceMenuControl2 = 38,
        DeviceMenuControl3 = 39,
        DeviceMenuControl4 = 40,
        DeviceMenuControl5 = 41,
        AutoRoaming = 42,
        SiteLockToggle = 43,
        VoicePrivacy = 44,
        ManualSiteSearch = 45,
        SetTelemetryMessageRing = 46,
        SetToneVolumeOffset = 47,
        MDCContacts = 48,
        QCIIContacts = 49,
        /// <summary>
        /// 50 has no member.
        /// </summary>
        PasswordAndLock = 51,

        /// <summary>
        /// InvalidMenu is ushort.MaxValue; the default value is MainMenu, since it is 0.
        /// </summary>
        InvalidMenu = 0XFFFF
    }
}

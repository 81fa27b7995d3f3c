/*
 * Describes a MOTOTRBO voice-announcement action as two XML attributes: what to do with an
 * announcement, and which announcement it is. These are rendered as one header byte followed by
 * the announcement code. A new instance defaults to Start with OptionBoardFeature1. Each setter
 * only stores the value and raises a property-change notification; no validation is done in this
 * class.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Attributes;
using System.Linq.Expressions;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Start / Stop the file sound notification MOTOTRBO", "")]
    [ElItemLocalization(ElCulture.Ru, "Запустить / остановить файл звукового оповещения MOTOTRBO", "")]
    [XmlType(TypeName = "Radio_VoiceAnnouncement")]
    public class SwiftElFuncVoiceAnnouncement : SwiftElFunction
    {
        /// <summary>
        /// The XML attribute is named "Function", not the property name, so saved files depend on
        /// this string rather than on the C# name.
        /// </summary>
        [XmlAttribute("Function")]
        public VoiceFunctions VoiceFunction
        {
            get { return m_voiceFunction; }
            set
            {
                m_voiceFunction = value;
                OnPropertyChanged("VoiceFunction");
            }
        }

        /// <summary>
        /// Serialized as "Announcement"; changing this string changes which attribute is read from
        /// and written to XML.
        /// </summary>
        [XmlAttribute("Announcement")]
        public VoiceAnnouncementIds VoiceAnnouncementId
        {
            get { return m_voiceAnnouncementId; }
            set
            {
                m_voiceAnnouncementId = value;
                OnPropertyChanged("VoiceAnnouncementId");
            }
        }

        /// <summary>
        /// Start is the default, so a fresh instance renders a start request.
        /// </summary>
        private VoiceFunctions m_voiceFunction = VoiceFunctions.Start;
        /// <summary>
        /// Values 0 to 3 fit in two bits; rendering shifts them into bit 5 and up of the header
        /// byte, for example Enable = 3 gives 3 &lt;&lt; 5 = 0x60.
        /// </summary>
        public enum VoiceFunctions : ushort
        {
            Stop = 0,
            Start = 1,
            Disable = 2,
            Enable = 3
        }

        /// <summary>
        /// The default announcement is OptionBoardFeature1, code 0x003D.
        /// </summary>
        private VoiceAnnouncementIds m_voiceAnnouncementId = VoiceAnnouncementIds.OptionBoardFeature1;
        /// <summary>
        /// The numeric values are written unchanged as the announcement code, so renumbering an
        /// entry changes what is rendered. Codes 0x0069 to 0x006C have no entries.
        /// </summary>
        public enum VoiceAnnouncementIds : ushort
        {
            VaStatus = 0x0001,
            Priority = 0x0002,
            IntelligentAudioOn = 0x0003,
            IntelligentAudioOff = 0x0004,
            AllAlertTonesOn = 0x0005,
            AllAlertTonesOff = 0x0006,
            BacklightAutoOn = 0x0007,
            BacklightAutoOff = 0x0008,
            Brightness = 0x0009,
            RouteAudioToBluetooth = 0x000A,
            RouteAudioToSpeaker = 0x000B,
            CallAlert = 0x000C,
            CallLog = 0x000D,
            Contacts = 0x000E,
            DayMode = 0x000F,
            NightMode = 0x0010,
            EmergencyOff = 0x0011,
            EmergencyOn = 0x0012,
            HighPower = 0x0013,
            LowPower = 0x0014,
            KeypadLocked = 0x0015,
            KeypadUnlocked = 0x0016,
            ManualDialPrivateCall = 0x0017,
            ManualSiteRoaming = 0x0018,
            MicrophoneAgcOn = 0x0019,
            MicrophoneAgcOff = 0x001A,
            Monitor = 0x001B,
            NuisanceDelete = 0x001C,
            PermanentMonitorOn = 0x001D,
            PermanentMonitorOff = 0x001E,
            PrivacyOn = 0x001F,
            PrivacyOff = 0x0020,
            RadioCheck = 0x0021,
            RadioDisable = 0x0022,
            RadioEnable = 0x0023,
            RemoteMonitor = 0x0024,
            RepeaterMode = 0x0025,
            TalkaroundMode = 0x0026,
            ScanOn = 0x0027,
            ScanOff = 0x0028,
            SiteLocked = 0x0029,
            Messages = 0x002A,
            TightSquelch = 0x002B,
            NormalSquelch = 0x002C,
            RStatus = 0x002D,
            RemoteDekey = 0x002E,
            VoxOn = 0x002F,
            VoxOff = 0x0030,
            VoiceAnnouncementOn = 0x0031,
            VoiceAnnouncementOff = 0x0032,
            OneTouchHomeRevert = 0x0033,
            OneTouchPrivateCall = 0x0034,
            OneTouchGroupCall = 0x0035,
            OneTouchCallAlertSending = 0x0036,
            OneTouchTextMessageSending = 0x0037,
            OneTouchStatusSending = 0x0038,
            OneTouchMessageSending = 0x0039,
            TelemetryButton1 = 0x003A,
            TelemetryButton2 = 0x003B,
            TelemetryButton3 = 0x003C,
            OptionBoardFeature1 = 0x003D,
            OptionBoardFeature2 = 0x003E,
            OptionBoardFeature3 = 0x003F,
            OptionBoardFeature4 = 0x0040,
            OptionBoardFeature5 = 0x0041,
            OptionBoardFeature6 = 0x0042,
            OptionBoardFeature7 = 0x0043,
            OptionBoardFeature8 = 0x0044,
            OptionBoardFeature9 = 0x0045,
            OptionBoardFeature10 = 0x0046,
            OptionBoardFeature11 = 0x0047,
            OptionBoardFeature12 = 0x0048,
            OptionBoardFeature13 = 0x0049,
            OptionBoardFeature14 = 0x004A,
            OptionBoardFeature15 = 0x004B,
            DisplayRadioName = 0x004C,
            GpsOn = 0x004D,
            GpsOff = 0x004E,
            PhoneEntryList = 0x004F,
            PhoneManualDial = 0x0050,
            PhoneExit = 0x0051,
            BatteryIndicatorLow = 0x0052,
            BatteryIndicatorMedium = 0x0053,
            BatteryIndicatorHigh = 0x0054,
            Brightnesslevel1 = 0x0055,
            Brightnesslevel2 = 0x0056,
            Brightnesslevel3 = 0x0057,
            Brightnesslevel4 = 0x0058,
            BluetoothConnect = 0x0059,
            BluetoothDisconnect = 0x005A,
            ExternalPublicAddressOn = 0x005B,
            ExternalPublicAddressOff = 0x005C,
            HornAndLightsOn = 0x005D,
            HornAndLightsOff = 0x005E,
            InternalPublicAddressOn = 0x005F,
            InternalPublicAddressOff = 0x0060,
            OneTouchTelegramsending = 0x0061,
            JobTickets = 0x0062,
            ActionList = 0x0063,
            OneTouchPhoneCall = 0x0064,
            BluetoothDiscoverableOn = 0x0065,
            BluetoothDiscoverableOff = 0x0066,
            RingAlertType = 0x0067,
            Notifications = 0x0068,
            DynamicDistortionControlOn = 0x006D,
            DynamicDistortionControlOff = 0x006E
        }


        /// <summary>
        /// Passes the voice-announcement function id; both properties keep their field defaults.
        /// </summary>
        public SwiftElFuncVoiceAnnouncement()
            : base(SwiftFunID.VoiceAnnouncement)
        {
        }

        public override void RenderParameters(Stream stream)
        {
            // FunID fills the low bits and the voice function is ORed in above bit 4. For Start
            // (1) this ORs 0x20 into FunID. The cast to byte drops any bits above bit 7.
            stream.WriteByte((byte)((ushort)FunID | ((ushort)VoiceFunction << 5)));
            // The ushort code is widened and handed to PackU32var, so the default writes 0x003D
            // through that formatter.
            SwiftFormatter.PackU32var(stream, (ushort)VoiceAnnouncementId);
        }
    }
}

/*
 * Defines script actions that control a MOTOTRBO radio: the volume, the tone-alert volume offset,
 * the transmit power and voice announcements. Each class keeps its settings in XML-attribute
 * properties whose setters raise a change notification. RenderParameters writes a compact binary
 * command to a stream. The first byte is a function identifier ORed with a sub-code shifted left
 * by five bits. Three volume classes share the SetToneVolumeOffset identifier and differ only in
 * that sub-code: 0 or 1 for the tone offset, 2 for an absolute value, and 3 to 6 for step, maximum
 * and minimum. Some commands add parameter bytes after it.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Functions
{
    //\brief [en] Set the volume offset of the tone alerts MOTOTRBO
    //\brief [ru] Установить громкость тональных оповещений MOTOTRBO
    [ElItemLocalization(ElCulture.En, "Set the volume of the tone alerts MOTOTRBO", "Set the volume of the tone alerts")]
    [ElItemLocalization(ElCulture.Ru, "Установить громкость тональных оповещений MOTOTRBO",
        "Установить громкость тональных оповещений")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemDescription]
    [XmlType(TypeName = "Radio_ToneVolume_Set")]
    public class SwiftElFuncSetToneVolumeOffset : SwiftElFunction
    {
        /// <summary>
        /// Signed offset. It is sent as a single byte only when it is nonzero.
        /// </summary>
        private SByte _offset;

        [XmlAttribute]
        // ReSharper disable once InconsistentNaming
        public SByte Offset
        {

            get { return _offset; }
            set
            {
                // The field is assigned before notifying, so listeners read the new value. The
                // notification fires even when the value is unchanged.
                _offset = value;
                OnPropertyChanged("Offset");
            }

        }

        /// <summary>
        /// Both the identifier passed to the base and the one written in RenderParameters are
        /// SetToneVolumeOffset.
        /// </summary>
        public SwiftElFuncSetToneVolumeOffset() : base(SwiftFunID.SetToneVolumeOffset)
        {

        }
        public override void RenderParameters(System.IO.Stream stream)
        {
            // Zero and nonzero offsets take different encodings. Zero sends only the bare
            // identifier byte, meaning sub-code 0 with no parameter. Any other offset sets
            // sub-code 1 (0x20) and appends the offset byte.
            if (Offset != 0)
            {
                stream.WriteByte((Byte)((Byte)SwiftFunID.SetToneVolumeOffset | (Byte)(1 << 5)));
                // The unchecked cast keeps the two's-complement bits, so an offset of -3 is
                // written as 0xFD and an offset of 5 as 0x05.
                stream.WriteByte((Byte)Offset);
            }
            else
                stream.WriteByte((Byte)SwiftFunID.SetToneVolumeOffset);
        }


    }

    //\brief [en] Set value the Radio Volume
    //\brief [ru] Установить - значение громкости
    [ElItemLocalization(ElCulture.En, "Set the value of the volume MOTOTRBO", "Set the value of the volume")]
    [ElItemLocalization(ElCulture.Ru, "Установить значение громкости MOTOTRBO", "Установить значение громкости")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [XmlType(TypeName = "Radio_VolumeValue_Set")]
    public class SwiftElFuncSetVolumeValue : SwiftElFunction
    {
        /// <summary>
        /// Signed volume value, written as one raw byte.
        /// </summary>
        private SByte _value;

        [XmlAttribute]
        public SByte Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }




        /// <summary>
        /// Shares the tone-offset identifier. The sub-code 2 written in RenderParameters is what
        /// sets this command apart on the stream.
        /// </summary>
        public SwiftElFuncSetVolumeValue() : base(SwiftFunID.SetToneVolumeOffset)
        {

        }
        public override void RenderParameters(System.IO.Stream stream)
        {

            // Sub-code 2 shifted left by five gives 0x40 ORed into the identifier. Exactly one
            // value byte follows, with negative values sent as two's complement.
            stream.WriteByte((Byte)((Byte)SwiftFunID.SetToneVolumeOffset | (Byte)(2 << 5)));
            // ReSharper disable once PossibleInvalidCastException
            stream.WriteByte((Byte)Value);

        }
    }

    //\brief [en] Two parameter Radio Volume
    //\brief [ru] Два параметра \"Громкости Радио\"
    [ElItemLocalization(ElCulture.En, "Set the volume MOTOTRBO", "Set Volume")]
    [ElItemLocalization(ElCulture.Ru, "Установить громкость MOTOTRBO", "Установить громкость")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [XmlType(TypeName = "Radio_Volume_Set")]
    public class SwiftElFuncSetVolume : SwiftElFunction
    {
        /// \brief Варианты
        public enum SetVolumeFunction : byte
        {
            /// <summary>
            /// These numbers are used directly as the sub-code. They continue after 1 (tone offset)
            /// and 2 (absolute value), which the other classes on the same identifier use.
            /// </summary>
            IncrementVolume = 3,
            DecrementVolume = 4,
            GoToMaxVolume = 5,
            GoToMinVolume = 6
        }

        /// <summary>
        /// A new item defaults to going to the minimum volume.
        /// </summary>
        private SetVolumeFunction _function = SetVolumeFunction.GoToMinVolume;

        [XmlAttribute]
        public SetVolumeFunction Function
        {
            get { return _function; }
            set
            {
                _function = value;
                OnPropertyChanged("Function");
            }


        }

        public SwiftElFuncSetVolume() : base(SwiftFunID.SetToneVolumeOffset)
        {

        }
        public override void RenderParameters(System.IO.Stream stream)
        {
            // The command is a single byte with no parameters. IncrementVolume (3) becomes
            // identifier | 0x60, and GoToMinVolume (6) becomes identifier | 0xC0.
            stream.WriteByte((Byte)((Byte)SwiftFunID.SetToneVolumeOffset | (Byte)Function << 5));

        }
    }
    // SetTransmitPowerLevel  Set transmitter power level (from 0 (lowest) to 3 (hightest).  
    [ElItemLocalization(ElCulture.En, "Set the transmitter power level MOTOTRBO", "Set power level")]
    [ElItemLocalization(ElCulture.Ru, "Установить уровень мощности передатчика MOTOTRBO", "Установить мощьность")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemDescription]
    [XmlType(TypeName = "Radio_TransmitPower_Set")]
    public class SwiftElFuncSetTransmitPowerLevel : SwiftElFunction
    {
        // [2 bit: 2..3] 0-3   Power level
        private Enums.PowerLevels m_powerLevel;

        [XmlAttribute("Level")]
        public Enums.PowerLevels PowerLevel
        {
            get { return m_powerLevel; }
            set
            {
                // The level is stored as given. Its range is not checked here.
                m_powerLevel = value;
                OnPropertyChanged("PowerLevel");
            }
        }

        /// <summary>
        /// Unlike the volume classes, this class uses its own identifier, SetTransmitPowerLevel.
        /// </summary>
        public SwiftElFuncSetTransmitPowerLevel() : base(SwiftFunID.SetTransmitPowerLevel)
        {
        }


        public override void RenderParameters(System.IO.Stream stream)
        {

            // The level goes into the sub-code bits of a single byte. For example, level 2 gives
            // identifier | 0x40. Because the result is cast to Byte, any level above 7 would lose
            // its upper bits.
            stream.WriteByte((Byte)((Byte)SwiftFunID.SetTransmitPowerLevel | (Byte)(PowerLevel) << 5));
        }
    }

    /// \brief [en] Send text to the loudspeaker / stop / allow / cancel the invitation sound file MOTOTRBO
    /// \brief [ru] Отправить на вывод мегафона/Остановить/Разрешить/ - Отменить вывод звуковых файлов оповещения MOTOTRBO
    [ElItemLocalization(ElCulture.En, "Start / Stop the file sound notification MOTOTRBO", "")]
    [ElItemLocalization(ElCulture.Ru, "Запустить / остановить файл звукового оповещения MOTOTRBO", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemDescription]
    [XmlType(TypeName = "Radio_VoiceAnnouncement")]
    public class SwiftElFuncVoiceAnnouncement : SwiftElFunction
    {
        /// \brief Варианты   ‘SetAudioSpotMode’
        public enum TVoiceFunction : ushort
        {
            /// <summary>
            /// These members take the implicit values 0 to 3, and the value becomes the sub-code in
            /// bits 5 and 6. Enable (3) therefore ORs in 0x60.
            /// </summary>
            Stop,
            Start,
            Disable,
            Enable
        }

        /// <summary>
        /// The announcement code is sent as the command parameter after the first byte. The
        /// numbering runs 1 to 104 and then 109 and 110.
        /// </summary>
        public enum TVoiceAnnouncementID : UInt16
        {
            VAStatus = 1,
            Priority = 2,
            IntelligentAudioOn = 3,
            IntelligentAudioOff = 4,
            AllAlertTonesOn = 5,
            AllAlertTonesOff = 6,
            BacklightAutoOn = 7,
            BacklightAutoOff = 8,
            Brightness = 9,
            RouteAudioToBluetooth = 10,
            RouteAudioToSpeaker = 11,
            CallAlert = 12,
            CallLog = 13,
            Contacts = 14,
            DayMode = 15,
            NightMode = 16,
            EmergencyOff = 17,
            EmergencyOn = 18,
            HighPower = 19,
            LowPower = 20,
            KeypadLocked = 21,
            KeypadUnlocked = 22,
            ManualDialPrivateCall = 23,
            ManualSiteRoaming = 24,
            MicrophoneAGCOn = 25,
            MicrophoneAGCOff = 26,
            Monitor = 27,
            NuisanceDelete = 28,
            PermanentMonitorOn = 29,
            PermanentMonitorOff = 30,
            PrivacyOn = 31,
            PrivacyOff = 32,
            RadioCheck = 33,
            RadioDisable = 34,
            RadioEnable = 35,
            RemoteMonitor = 36,
            RepeaterMode = 37,
            TalkaroundMode = 38,
            ScanOn = 39,
            ScanOff = 40,
            SiteLocked = 41,
            Messages = 42,
            TightSquelch = 43,
            NormalSquelch = 44,
            RStatus = 45,
            RemoteDekey = 46,
            VOXOn = 47,
            VOXOff = 48,
            VoiceAnnouncementOn = 49,
            VoiceAnnouncementOff = 50,
            OneTouchHomeRevert = 51,
            OneTouchPrivateCall = 52,
            OneTouchGroupCall = 53,
            OneTouchCallAlertSending = 54,
            OneTouchTextMessageSending = 55,
            OneTouchStatusSending = 56,
            OneTouchMessageSending = 57,
            TelemetryButton1 = 58,
            TelemetryButton2 = 59,
            TelemetryButton3 = 60,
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
            DisplayRadioName = 76,
            GPSOn = 77,
            GPSOff = 78,
            PhoneEntryList = 79,
            PhoneManualDial = 80,
            PhoneExit = 81,
            BatteryIndicatorLow = 82,
            BatteryIndicatorMedium = 83,
            BatteryIndicatorHigh = 84,
            Brightnesslevel1 = 85,
            Brightnesslevel2 = 86,
            Brightnesslevel3 = 87,
            Brightnesslevel4 = 88,
            BluetoothConnect = 89,
            BluetoothDisconnect = 90,
            ExternalPublicAddressOn = 91,
            ExternalPublicAddressOff = 92,
            HornAndLightsOn = 93,
            HornAndLightsOff = 94,
            InternalPublicAddressOn = 95,
            InternalPublicAddressOff = 96,
            OneTouchTelegramsending = 97,
            JobTickets = 98,
            ActionList = 99,
            OneTouchPhoneCall = 100,
            BluetoothDiscoverableOn = 101,
            BluetoothDiscoverableOff = 102,
            RingAlertType = 103,
            Notifications = 104,
            DynamicDistortionControlOn = 109,
            DynamicDistortionControlOff = 110
        }

        /// <summary>
        /// A new item defaults to starting an announcement.
        /// </summary>
        private TVoiceFunction _voiceFunction = TVoiceFunction.Start;
        /// <summary>
        /// The default announcement code is OptionBoardFeature1, which is 61.
        /// </summary>
        private TVoiceAnnouncementID _voiceAnnouncementId = TVoiceAnnouncementID.OptionBoardFeature1;

        [XmlAttribute("Function")]
        public TVoiceFunction VoiceFunction
        {
            get { return _voiceFunction; }
            set
            {
                _voiceFunction = value;
                OnPropertyChanged("VoiceFunction");
            }


        }

        [XmlAttribute("Announcement")]
        public TVoiceAnnouncementID VoiceAnnouncementId
        {
            get { return _voiceAnnouncementId; }
            set
            {
                _voiceAnnouncementId = value;
                OnPropertyChanged("VoiceAnnouncementId");
            }

        }


        /// <summary>
        /// Uses its own VoiceAnnouncement identifier and not a volume identifier.
        /// </summary>
        public SwiftElFuncVoiceAnnouncement() : base(SwiftFunID.VoiceAnnouncement)
        {

        }
        public override void RenderParameters(System.IO.Stream stream)
        {
            // AudioSpotMode  Start or stop an audio voice file text announcement. Requires a nonzero action code.
            //      UInt16          Action-  Text/ announcement code. Only a hardcoded list of announcement codes are allowed.
            stream.WriteByte((Byte)((Byte)SwiftFunID.VoiceAnnouncement | (UInt16)VoiceFunction << 5));
            // The 16-bit code is widened to UInt32 and written with the formatter's
            // variable-length packing, so the number of bytes after the first byte depends on that
            // encoding, not on a fixed width.
            SwiftFormatter.PackU32var(stream, (UInt32)VoiceAnnouncementId);
        }
    }
}

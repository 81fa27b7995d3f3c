/*
 * Declares the enum codes that XCMP messages use for menu navigation, personality field access,
 * call and emergency signalling, and physical user input. The file holds no logic. Each enum's
 * underlying type fixes the width of its value: byte enums are one byte and ushort or short enums
 * are two bytes. The two flag enums use separate bit ranges, so masking a combined value with
 * either Mask isolates that enum's bits. The System import is needed only for the Flags attribute.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages
{
    namespace XCMP
    {
        namespace Menu
        {
            /// <summary>
            /// Action codes run from 1 to 10, while QueryNumberOfItems and QueryListOfItems sit at
            /// 128 and 129 with the high bit set, apart from the action range.
            /// </summary>
            public enum MenuNavigationFunctions : byte
            {
                EnterMenuOrList = 1,
                ExitMenuOrList = 2,
                SelectItem = 3,
                SelectItemNo = 4,
                SelectItemId = 5,
                LevelUp = 6,
                NextItem = 7,
                PreviousItem = 8,
                NextPage = 9,
                PreviousPage = 10,
                QueryNumberOfItems = 128,
                QueryListOfItems = 129
            }

            
            /// <summary>
            /// Menu IDs used in the Menu interface
            /// </summary>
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
                InfoBattery = 30,
                InfoMy = 31,
                InfoFirmwareVersion = 32,
                InfoCodeplugVersion = 33,
                InfoBatteryCapacity = 34,
                InfoBatteryFirstUsed = 35,
                InfoBatteryEndOfLife = 36,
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
                PasswordAndLock = 51,                
                /// <summary>
                /// Equals ushort.MaxValue (0xFFFF), the top of the range, well away from the 0–51
                /// block above.
                /// </summary>
                InvalidMenu = 65535,
            };
        }
    }
}
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages
{
    namespace XCMP.PersonalityAccess
    {
        /// <summary>
        /// Both indexes have the high bit of the ushort set (0x8000), which keeps them clear of
        /// every FieldIndexes value, all of which are at or below 0x30.
        /// </summary>
        public enum BlockIndexes: ushort
        {
            ZoneNumber = 0x8001,
            ChannelNumber = 0x8002,
        }

        /// <summary>
        /// Numbering has gaps, such as 0x3–0x6, 0x9–0xE and 0x19, so a cast from any of those codes
        /// yields no named member.
        /// </summary>
        public enum FieldIndexes : ushort
        {
            RxFrequency = 0x1,
            TxFrequency = 0x2,
            RxDplInvert = 0x7,
            TxDplInvert = 0x8,
            ChannelAlias = 0xF,
            ChannelBandwidth = 0x10,
            UserSelectableTalkaroundState = 0x11,
            SquelchValue = 0x15,
            PersonalityType = 0x16,
            RxReferenceFrequency = 0x17,
            TxReferenceFrequency = 0x18,
            SlotAssignment = 0x1a,
            TxPowerState = 0x1c,
            RxVrisSquelchType = 0x1D,
            TxVrisSquelchType = 0x1E,
            RxDplCode = 0x20,
            TxDplCode = 0x21,
            RxTplFrequency = 0x23,
            TxTplFrequency = 0x24,
            TxInhibitOptions = 0x26,
            TxTimeOutTimer = 0x27,
            TxTimeOutWarningTimer = 0x28,
            TxTimeOutTimerRekeyDelay = 0x29,
            EmphasisSelection = 0x2A,
            PlDplRequiredData = 0x2C,
            ArsEnable = 0x2D,
            ColorCode = 0x2F,
            AfcEnable = 0x30,
        }
    }


    namespace XCMP.Signaling
    {
        /// <summary>
        /// Query is declared before OverDial and CancelQueuedCall, but the explicit values set the
        /// codes, so declaration order has no effect. Codes 2 and 3 have no member.
        /// </summary>
        public enum CallControlFunctions : byte
        {
            Terminate = 0,
            Initiate = 1,
            Query = 128,
            OverDial = 4,
            CancelQueuedCall = 5,
        }
        /// <summary>
        /// There is no member at 0x03, so PrivateCall follows CallAlert at 0x04.
        /// </summary>
        public enum CallControlTypes : byte
        {
            NoCallFeature = 0x00,
            SelectiveCall = 0x01,
            CallAlert = 0x02,
            PrivateCall = 0x04,
            PrivatePhoneCall = 0x05,
            GroupCall = 0x06,
            DispatchCall = 0x07,
            CallAlertWithVoice = 0x08,
            TelegramCall = 0x09,
            GroupPhoneCall = 0x0a,
            BroadcastCall = 0x0b
        }
        /// <summary>
        /// Code 5 is skipped. The last three states jump to 0xF1–0xF3, near the top of the byte
        /// range.
        /// </summary>
        public enum CallControlStates : byte
        {
            Decoded = 1,
            InProgress = 2,
            Ended = 3,
            Initiated = 4,
            NoAck = 6,
            Hangtime = 7,
            DecodedClear = 8,
            DecodedKeyMatched = 9,
            DecodedKeyMismatched = 10,
            BusyQueued = 11,
            ChannelAssigned = 12,
            SystemDenial = 13,
            PhoneOutRinging = 0xF1,
            PhoneInRinging = 0xF2,
            RadioOutRinging = 0xF3,
        }
        /// <summary>
        /// As with the other function enums, Status sits at 128, above the 1–4 action codes.
        /// </summary>
        public enum EmergencyFunctions : byte
        {
            EnterAlarm = 1,
            EnterCall = 2,
            ExitEmergency = 3,
            EnableEmergencyRemoteMonitor = 4,
            Status = 128,
        }
        /// <summary>
        /// Emergency Alarm status codes.
        /// </summary>
        public enum EmergencyStatus : byte
        {
            /// <summary>
            /// Codes 5–8 and 11 have no member, so casts from them produce unnamed values.
            /// </summary>
            Exited = 0,
            Alarm = 1,
            Call = 2,
            DecodedAlarm = 3,
            DecodedCall = 4,
            AlarmEntryAck = 9,
            AlarmEntryNotAck = 10,
            CallInBusyQueue = 12,
            SystemDenial = 13,
        }
        /// <summary>
        /// Emergency voice transmit options.
        /// </summary>
        [Flags]
        public enum EmergencyVoiceOptions : short
        {
            Default = 0,
            Disabled = 1,
            Enabled = 2,
            /// <summary>
            /// Enabled and Disabled are separate bits, so a value with both set yields 3 after
            /// masking and matches neither named option.
            /// </summary>
            Mask = Disabled | Enabled,
        }

        /// <summary>
        ///     Emergency Remote Monitor Options
        /// </summary>
        [Flags]
        public enum EmergencyRemoteMonitorOptions : short
        {
            Default = 0,
            Disabled = 1 << 2,
            Enabled = 1 << 3,
            /// <summary>
            /// For example, 6 (0b0110) masked with 12 gives 4, which is Disabled. The voice bit at
            /// value 2 is dropped.
            /// </summary>
            Mask = Disabled | Enabled
        }

    }
    namespace XCMP.UserInput
    {
        public enum PuiType :byte
        {
                MomentaryButton = 0,
                ExternalSwitch = 1,
                RelativeStaticSwitch = 2,
                AbsoluteStaticSwitch = 3,
        }
        /// <summary>
        /// Only codes 0 and 3 are named, so 1 and 2 have no member.
        /// </summary>
        public enum PuiSource : byte
        {
                ControlDeviceInput = 0,
                ExternalDevice = 3,
        }

        /// <summary>
        /// Identifiers are grouped into ranges by their high nibble, with gaps between groups. For
        /// example, 0x0005, 0x0054 and 0x0093 have no member.
        /// </summary>
        public enum PuiId : short
        {
            Power                           = 0x0000,
            Ptt                             = 0x0001,
            RotaryVolume                    = 0x0002,
            EmergencyFootswitch             = 0x0003,
            RotaryChannel                   = 0x0004,
            Hub                             = 0x0006,
            IgnitionSense                   = 0x0007,

            /// <summary>
            /// Keypad0 through Keypad9 take 0x30–0x39, so digit n maps to 0x30 + n, and Keypad7 is
            /// 0x37. The asterisk and number-sign keys follow at 0x3A and 0x3B.
            /// </summary>
            Keypad0                         = 0x0030,
            Keypad1                         = 0x0031,
            Keypad2                         = 0x0032,
            Keypad3                         = 0x0033,
            Keypad4                         = 0x0034,
            Keypad5                         = 0x0035,
            Keypad6                         = 0x0036,
            Keypad7                         = 0x0037,
            Keypad8                         = 0x0038,
            Keypad9                         = 0x0039,
            KeypadAsterisk                  = 0x003A,
            KeypadNumSign                   = 0x003B,

            /// <summary>
            /// The volume and channel keys are consecutive from 0x50 to 0x53, and Select skips 0x54
            /// to sit at 0x55.
            /// </summary>
            VolumeUp                        = 0x0050,
            VolumeDown                      = 0x0051,
            ChannelUp                       = 0x0052,
            ChannelDown                     = 0x0053,
            Select                          = 0x0055,
            PortableSideTop                 = 0x0060,
            PortableSideMiddle              = 0x0061,
            PortableSideBottom              = 0x0062,
            LeftArrow                       = 0x0080,
            HomeBack                        = 0x0081,
            RightArrow                      = 0x0082,

            Menu                            = 0x008B,

            AccyNodot                       = 0x0090,
            Accy1Dot                        = 0x0091,
            Accy2Dot                        = 0x0092,
            RadioOrange                     = 0x0094,

            /// <summary>
            /// The four programmable entries are consecutive (0xA0–0xA3), so entry k, counting from
            /// 1, is 0x9F + k.
            /// </summary>
            RadioProg1                      = 0x00A0,
            RadioProg2                      = 0x00A1,
            RadioProg3                      = 0x00A2,
            RadioProg4                      = 0x00A3,

            PrimaryAccessoryDetect          = 0x00B1,
            SecondaryAccessoryDetect        = 0x00B2,

            /// <summary>
            /// The five telemetry entries run consecutively from 0xB4 to 0xB8, so index n maps to
            /// 0xB4 + n.
            /// </summary>
            TelemetryVio0                   = 0x00B4,
            TelemetryVio1                   = 0x00B5,
            TelemetryVio2                   = 0x00B6,
            TelemetryVio3                   = 0x00B7,
            TelemetryVio4                   = 0x00B8,

            /// <summary>
            /// At 0xBE, this is the highest value in the enum, well inside the positive range of
            /// short.
            /// </summary>
            MapGpioSwitch                   = 0x00BE
        }
    }
}

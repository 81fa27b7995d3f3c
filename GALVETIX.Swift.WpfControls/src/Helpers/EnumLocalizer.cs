/*
 * Turns enumeration values from the rule, device, audio, serial-port and map layers into display
 * text for the WPF controls. Each Localize overload switches over one enum type and returns a
 * string from the Resources class for the members it lists. A member that is not listed falls back
 * to its own name through ToString, so a new member shows its identifier instead of failing. A few
 * members get fixed literals that stay the same in every UI language. The Enum extension routes
 * through EnumWrapper, a final region holds lookup dictionaries built once from the same resource
 * strings, and the remaining members forward to RuleHelper's description tables or to ToString.
 * The RegionEvents alias takes precedence over any type of the same name brought in by the
 * namespace imports, so that overload binds to the Modules type.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Modules.Plc;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.WpfControls.Properties;
using GALVETIX.Swift.WpfControls.Rule;
using GALVETIX.Swift.WpfControls.Rule.Actions;
using GALVETIX.Swift.WpfControls.Rule.Conditions;
using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Configurations.Models.RS232;
using GALVETIX.Map.Common.Options;
using GALVETIX.Common.Enums;
using RegionEvents = GALVETIX.Swift.EL.Modules.RegionEvents;

namespace GALVETIX.Swift.WpfControls.Helpers
{
    /// <summary>
    /// Keeps no per-call state: the Localize overloads are plain lookups, and only the dictionaries
    /// at the end are built, once, when the class is first initialized. With static syntax, as
    /// EnumLocalizer.Localize(x), the compiler picks the overload whose parameter type matches x
    /// exactly, because that beats the boxing conversion to Enum. With extension syntax, as
    /// x.Localize(), only the Enum overload qualifies, because it is the only Localize marked this.
    /// </summary>
    public static class EnumLocalizer
    {
        #region Localization

        /// <summary>
        /// Most targets map to their own resource. BrdcstCapMax borrows the broadcast-call text
        /// that CallControlTypes.BroadcastCall also uses, and GroupPhone shares txtGroupPhoneCall
        /// with CallControlTypes.GroupPhoneCall. RadioTargetsDescriptions below gives Radio and
        /// Group other resources (txtRadiostation, txtRadioGroup) than this method does (txtRadio,
        /// txtGroup), so the two paths can show different words for the same target.
        /// </summary>
        public static string Localize(RadioTargets value)
        {
            switch (value)
            {
                case RadioTargets.Any:
                    return Resources.txtAny;
                case RadioTargets.AllCall:
                    return Resources.txtAllCall;
                case RadioTargets.Radio:
                    return Resources.txtRadio;
                case RadioTargets.Phone:
                    return Resources.txtPhone;
                case RadioTargets.Group:
                    return Resources.txtGroup;
                case RadioTargets.GroupPhone:
                    return Resources.txtGroupPhoneCall;
                case RadioTargets.BrdcstCapMax:
                    return Resources.txtBroadcastCall;
                // Every overload ends in the same fallback: a defined member that is not listed
                // yields its identifier, and an integer cast to the enum that matches no member
                // yields its digits, for example "7". The result is never null, so callers can
                // bind it directly.
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Only the three listed call states are translated; any other state shows its raw
        /// identifier.
        /// </summary>
        public static string Localize(SwiftCallStates value)
        {
            switch (value)
            {
                case SwiftCallStates.Ended:
                    return Resources.txtSwiftCallStates_Ended;
                case SwiftCallStates.StartedIncoming:
                    return Resources.txtSwiftCallStates_StartedIncoming;
                case SwiftCallStates.StartedOutgoing:
                    return Resources.txtSwiftCallStates_StartedOutgoing;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Covers the comparison operators and the boolean connectives with their negated forms.
        /// Each id reads a resource of its own, so a negated form such as NotXor never reuses the
        /// text of Xor, and the operator's meaning is carried only by the resource text.
        /// </summary>
        public static string Localize(SwiftElConditionBaseLogical.SwiftLogicalConditionID value)
        {
            switch (value)
            {
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.And:
                    return Resources.txtLogical_And;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal:
                    return Resources.txtLogical_Equal;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater:
                    return Resources.txtLogical_Greater;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual:
                    return Resources.txtLogical_GreaterOrEqual;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less:
                    return Resources.txtLogical_Less;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual:
                    return Resources.txtLogical_LessOrEqual;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotAnd:
                    return Resources.txtLogical_NotAnd;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual:
                    return Resources.txtLogical_NotEqual;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotOr:
                    return Resources.txtLogical_NotOr;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotXor:
                    return Resources.txtLogical_NotXor;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.Or:
                    return Resources.txtLogical_Or;
                case SwiftElConditionBaseLogical.SwiftLogicalConditionID.Xor:
                    return Resources.txtLogical_Xor;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Maps the four Modbus table kinds (coils, discrete inputs, holding and input registers)
        /// one to one onto their resources.
        /// </summary>
        public static string Localize(ModbusDataTypes value)
        {
            switch (value)
            {
                case ModbusDataTypes.Coil:
                    return Resources.txtModbusCoil;
                case ModbusDataTypes.DiscreteInput:
                    return Resources.txtModbusDiscreteInput;
                case ModbusDataTypes.HoldingRegister:
                    return Resources.txtModbusHoldingRegister;
                case ModbusDataTypes.InputRegister:
                    return Resources.txtModbusInputRegister;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The increment and decrement members read the increase and decrease texts, and the GoTo
        /// members read the set-to-maximum and set-to-minimum texts. The displayed wording
        /// therefore differs from the member names, and a search for the member name alone will not
        /// find the matching resource.
        /// </summary>
        public static string Localize(SwiftElFuncSetVolume.SetVolumeFunction value)
        {
            switch (value)
            {
                case SwiftElFuncSetVolume.SetVolumeFunction.IncrementVolume:
                    return Resources.txtIncreaseVolume;
                case SwiftElFuncSetVolume.SetVolumeFunction.DecrementVolume:
                    return Resources.txtDecreaseVolume;
                case SwiftElFuncSetVolume.SetVolumeFunction.GoToMaxVolume:
                    return Resources.txtSetMaxVolume;
                case SwiftElFuncSetVolume.SetVolumeFunction.GoToMinVolume:
                    return Resources.txtSetMinVolume;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Only the two step directions are translated; any other value shows its identifier.
        /// </summary>
        public static string Localize(EnumChangeRadioChannel value)
        {
            switch (value)
            {
                case EnumChangeRadioChannel.Increment:
                    return Resources.txtIncrementChannel;
                case EnumChangeRadioChannel.Decrement:
                    return Resources.txtDecrementChannel;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Start and Stop each read their own resource.
        /// </summary>
        public static string Localize(EnumStartStop value)
        {
            switch (value)
            {
                case EnumStartStop.Start:
                    return Resources.txtStart;
                case EnumStartStop.Stop:
                    return Resources.txtStop;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Reads the txtFlagOn and txtFlagOff resources. PinsCheckConditions further down uses
        /// txtOn and txtOff instead, so the two On/Off choices can read differently in a
        /// translation.
        /// </summary>
        public static string Localize(EnumOnOff value)
        {
            switch (value)
            {
                case EnumOnOff.On:
                    return Resources.txtFlagOn;
                case EnumOnOff.Off:
                    return Resources.txtFlagOff;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Enabled and Disabled each read their own resource; anything else shows its identifier.
        /// </summary>
        public static string Localize(EnumEnabledDisabled value)
        {
            switch (value)
            {
                case EnumEnabledDisabled.Enabled:
                    return Resources.txtEnabled;
                case EnumEnabledDisabled.Disabled:
                    return Resources.txtDisabled;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Only the three accessory-button opcodes (no dot, one dot, two dots) are translated;
        /// every other opcode falls back to its identifier.
        /// </summary>
        public static string Localize(ButtonControlOpcode value)
        {
            switch (value)
            {
                case ButtonControlOpcode.BttnAccyNoDot:
                    return Resources.txtBttnAccyNoDot;
                case ButtonControlOpcode.BttnAccy1Dot:
                    return Resources.txtBttnAccy1Dot;
                case ButtonControlOpcode.BttnAccy2Dot:
                    return Resources.txtBttnAccy2Dot;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Without the explicit cases, Nautical_Metric and Nautical_US would show their underscore
        /// identifiers through the fallback.
        /// </summary>
        public static string Localize(EnumMeasurementSystem value)
        {
            switch (value)
            {
                case EnumMeasurementSystem.Metric:
                    return Resources.txtSystemMetric;
                case EnumMeasurementSystem.Nautical_Metric:
                    return Resources.txtSystemNautical_Metric;
                case EnumMeasurementSystem.Nautical_US:
                    return Resources.txtSystemNautical_US;
                case EnumMeasurementSystem.US:
                    return Resources.txtSystemUS;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The resource keys keep the identifier spelling of each unit. For example, km_hour reads
        /// Resources.txtSpeedUnit_km_hour and MPH reads txtSpeedUnit_MPH.
        /// </summary>
        public static string Localize(EnumSpeed value)
        {
            switch (value)
            {
                case EnumSpeed.foot_sec:
                    return Resources.txtSpeedUnit_foot_sec;
                case EnumSpeed.km_hour:
                    return Resources.txtSpeedUnit_km_hour;
                case EnumSpeed.knot:
                    return Resources.txtSpeedUnit_knot;
                case EnumSpeed.meter_sec:
                    return Resources.txtSpeedUnit_meter_sec;
                case EnumSpeed.MPH:
                    return Resources.txtSpeedUnit_MPH;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Every unit, from Millimetre up to NauticalCable, reads a txtAcronym resource, so the
        /// result is the unit's abbreviation text rather than its full name.
        /// </summary>
        public static string Localize(EnumLength value)
        {
            switch (value)
            {
                case EnumLength.Metre:
                    return Resources.txtAcronymMetre;
                case EnumLength.Millimetre:
                    return Resources.txtAcronymMillimetre;
                case EnumLength.Centimetre:
                    return Resources.txtAcronymCentimetre;
                case EnumLength.Decimetre:
                    return Resources.txtAcronymDecimetre;
                case EnumLength.Kilometre:
                    return Resources.txtAcronymKilometre;
                case EnumLength.Inch:
                    return Resources.txtAcronymInch;
                case EnumLength.Foot:
                    return Resources.txtAcronymFoot;
                case EnumLength.Yard:
                    return Resources.txtAcronymYard;
                case EnumLength.StatuteMile:
                    return Resources.txtAcronymStatuteMile;
                case EnumLength.NauticalMile:
                    return Resources.txtAcronymNauticalMile;
                case EnumLength.NauticalCable:
                    return Resources.txtAcronymNauticalCable;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// RalreNex is returned as a fixed literal rather than a resource, so it stays the same in
        /// every UI language.
        /// </summary>
        public static string Localize(EnumSendEventDestination value)
        {
            switch (value)
            {
                case EnumSendEventDestination.RalreNex:
                    return "RalreNex";
                // Radio and RadioGroup read the same two resources as the Radio and Group entries
                // of RadioTargetsDescriptions, not the ones used by Localize(RadioTargets).
                case EnumSendEventDestination.Radio:
                    return Resources.txtRadiostation;
                case EnumSendEventDestination.RadioGroup:
                    return Resources.txtRadioGroup;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The two lock states each read their own resource; any other value shows its identifier.
        /// </summary>
        public static string Localize(EnumLockRadioOnOff value)
        {
            switch (value)
            {
                case EnumLockRadioOnOff.LockRadioOff:
                    return Resources.txtLockRadioOff;
                case EnumLockRadioOnOff.LockRadioOn:
                    return Resources.txtLockRadioOn;
                default:
                    return value.ToString();
            }
        }


        /// <summary>
        /// Each of the eleven listed call kinds reads a resource, NoCallFeature included, so "no
        /// call" appears translated like the real call kinds. BroadcastCall and GroupPhoneCall
        /// share their texts with the RadioTargets overload.
        /// </summary>
        public static string Localize(CallControlTypes value)
        {
            switch (value)
            {
                case CallControlTypes.BroadcastCall:
                    return Resources.txtBroadcastCall;
                case CallControlTypes.CallAlert:
                    return Resources.txtCallAlert;
                case CallControlTypes.CallAlertWithVoice:
                    return Resources.txtCallAlertWithVoice;
                case CallControlTypes.DispatchCall:
                    return Resources.txtDispatchCall;
                case CallControlTypes.GroupCall:
                    return Resources.txtGroupCall;
                case CallControlTypes.GroupPhoneCall:
                    return Resources.txtGroupPhoneCall;
                case CallControlTypes.NoCallFeature:
                    return Resources.txtNoCallFeature;
                case CallControlTypes.PrivateCall:
                    return Resources.txtPrivateCall;
                case CallControlTypes.PrivatePhoneCall:
                    return Resources.txtPrivatePhoneCall;
                case CallControlTypes.SelectiveCall:
                    return Resources.txtSelectiveCall;
                case CallControlTypes.TelegramCall:
                    return Resources.txtTelegramCall;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Reads txtOn and txtOff, which are different resources from the txtFlagOn and txtFlagOff
        /// used by EnumOnOff.
        /// </summary>
        public static string Localize(PinsCheckConditions value)
        {
            switch (value)
            {
                case PinsCheckConditions.On:
                    return Resources.txtOn;
                case PinsCheckConditions.Off:
                    return Resources.txtOff;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The In and Out states of a region test read txtIn and txtOut.
        /// </summary>
        public static string Localize(RegionConditions value)
        {
            switch (value)
            {
                case RegionConditions.In:
                    return Resources.txtIn;
                case RegionConditions.Out:
                    return Resources.txtOut;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// A200, A200Ob and Ob read resources named exactly like the members, without the txt
        /// prefix. Dt200 is the only one that reads a txt-prefixed key.
        /// </summary>
        public static string Localize(SwiftLanDevices value)
        {
            switch (value)
            {
                case SwiftLanDevices.A200:
                    return Resources.A200;
                case SwiftLanDevices.A200Ob:
                    return Resources.A200Ob;
                case SwiftLanDevices.Ob:
                    return Resources.Ob;
                case SwiftLanDevices.Dt200:
                    return Resources.txtDt200;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Each of the three device groups reads a resource whose key has the same spelling as the
        /// member.
        /// </summary>
        public static string Localize(SwiftDeviceGroups value)
        {
            switch (value)
            {
                case SwiftDeviceGroups.NonIpPerepherial:
                    return Resources.NonIpPerepherial;
                case SwiftDeviceGroups.OptionalBoard:
                    return Resources.OptionalBoard;
                case SwiftDeviceGroups.IpPerepherial:
                    return Resources.IpPerepherial;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// All five parity modes are translated, NoParity included, so "no parity" is a real label
        /// and not the identifier.
        /// </summary>
        public static string Localize(RS232ParityType value)
        {
            switch (value)
            {
                case RS232ParityType.EvenParity:
                    return Resources.txtEvenParity;
                case RS232ParityType.OddParity:
                    return Resources.txtOddParity;
                case RS232ParityType.SpaceParity:
                    return Resources.txtSpaceParity;
                case RS232ParityType.MarkParity:
                    return Resources.txtMarkParity;
                case RS232ParityType.NoParity:
                    return Resources.txtNoParity;
                default:
                    return value.ToString();
            }
        }

        public static string Localize(TDisplayTextRegion value)
        {
            switch (value)
            {
                case TDisplayTextRegion.OverlayText:
                    return "Overlay Text";
                case TDisplayTextRegion.Region1:
                    return "Line 1";
                case TDisplayTextRegion.Region2:
                    return "Line 2";
                case TDisplayTextRegion.Region3:
                    return "Line 3";
                case TDisplayTextRegion.Region4:
                    return "Line 4";
                case TDisplayTextRegion.Region5:
                    return "Line 5";
                case TDisplayTextRegion.Region6:
                    return "Line 6";
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Ring-style tones and their repeating counterparts share one text per number; for
        /// example, RingStyleTone4 and RepeatingRingStyleTone4 both give Resources.Tone4. A list
        /// holding both sets therefore shows duplicate labels that only the enum value tells apart.
        /// Test tones read the separate ToneTest1 to ToneTest4 texts.
        /// </summary>
        public static string Localize(ToneIdentifiers value)
        {
            switch (value)
            {
                case ToneIdentifiers.RingStyleTone1:
                    return Resources.Tone1;
                case ToneIdentifiers.RingStyleTone2:
                    return Resources.Tone2;
                case ToneIdentifiers.RingStyleTone3:
                    return Resources.Tone3;
                case ToneIdentifiers.RingStyleTone4:
                    return Resources.Tone4;
                case ToneIdentifiers.RingStyleTone5:
                    return Resources.Tone5;
                case ToneIdentifiers.RingStyleTone6:
                    return Resources.Tone6;
                case ToneIdentifiers.RingStyleTone7:
                    return Resources.Tone7;
                case ToneIdentifiers.RingStyleTone8:
                    return Resources.Tone8;
                case ToneIdentifiers.RingStyleTone9:
                    return Resources.Tone9;
                case ToneIdentifiers.RingStyleTone10:
                    return Resources.Tone10;
                case ToneIdentifiers.TestTone1:
                    return Resources.ToneTest1;
                case ToneIdentifiers.TestTone2:
                    return Resources.ToneTest2;
                case ToneIdentifiers.TestTone3:
                    return Resources.ToneTest3;
                case ToneIdentifiers.TestTone4:
                    return Resources.ToneTest4;
                // From here on, each repeating member reads the same Tone resource as the
                // non-repeating member with the same number.
                case ToneIdentifiers.RepeatingRingStyleTone1:
                    return Resources.Tone1;
                case ToneIdentifiers.RepeatingRingStyleTone2:
                    return Resources.Tone2;
                case ToneIdentifiers.RepeatingRingStyleTone3:
                    return Resources.Tone3;
                case ToneIdentifiers.RepeatingRingStyleTone4:
                    return Resources.Tone4;
                case ToneIdentifiers.RepeatingRingStyleTone5:
                    return Resources.Tone5;
                case ToneIdentifiers.RepeatingRingStyleTone6:
                    return Resources.Tone6;
                case ToneIdentifiers.RepeatingRingStyleTone7:
                    return Resources.Tone7;
                case ToneIdentifiers.RepeatingRingStyleTone8:
                    return Resources.Tone8;
                case ToneIdentifiers.RepeatingRingStyleTone9:
                    return Resources.Tone9;
                case ToneIdentifiers.RepeatingRingStyleTone10:
                    return Resources.Tone10;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The four safety events read the module-name resources, the same four strings that
        /// EventDescriptions maps for the Event type. Each event therefore shows under the name of
        /// its module.
        /// </summary>
        public static string Localize(TEvent value)
        {
            switch (value)
            {
                case TEvent.ManDown:
                    return Resources.SwiftElMandownModule;
                case TEvent.NoMovement:
                    return Resources.SwiftElNomovementModule;
                case TEvent.CrashDetected:
                    return Resources.SwiftElCrashdetectModule;
                case TEvent.LoneWorker:
                    return Resources.SwiftElLoneworkerModule;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Option board features 1 to 15 map one to one onto VoiceAnnouncement1 to
        /// VoiceAnnouncement15. Any other id shows its identifier until a case is added.
        /// </summary>
        public static string Localize(SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds value)
        {
            switch (value)
            {
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature1:
                    return Resources.VoiceAnnouncement1;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature2:
                    return Resources.VoiceAnnouncement2;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature3:
                    return Resources.VoiceAnnouncement3;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature4:
                    return Resources.VoiceAnnouncement4;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature5:
                    return Resources.VoiceAnnouncement5;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature6:
                    return Resources.VoiceAnnouncement6;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature7:
                    return Resources.VoiceAnnouncement7;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature8:
                    return Resources.VoiceAnnouncement8;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature9:
                    return Resources.VoiceAnnouncement9;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature10:
                    return Resources.VoiceAnnouncement10;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature11:
                    return Resources.VoiceAnnouncement11;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature12:
                    return Resources.VoiceAnnouncement12;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature13:
                    return Resources.VoiceAnnouncement13;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature14:
                    return Resources.VoiceAnnouncement14;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.OptionBoardFeature15:
                    return Resources.VoiceAnnouncement15;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Three families of four (UserEvent, UserEventWParam, UserEventW2Param), each mapped by
        /// number to the matching Userevent, UsereventWParam or UsereventW2Param resource. For
        /// example, UserEventW2Param3 gives Resources.UsereventW2Param3.
        /// </summary>
        public static string Localize(UserEvents value)
        {
            switch (value)
            {
                case UserEvents.UserEvent1:
                    return Resources.Userevent1;
                case UserEvents.UserEvent2:
                    return Resources.Userevent2;
                case UserEvents.UserEvent3:
                    return Resources.Userevent3;
                case UserEvents.UserEvent4:
                    return Resources.Userevent4;
                case UserEvents.UserEventWParam1:
                    return Resources.UsereventWParam1;
                case UserEvents.UserEventWParam2:
                    return Resources.UsereventWParam2;
                case UserEvents.UserEventWParam3:
                    return Resources.UsereventWParam3;
                case UserEvents.UserEventWParam4:
                    return Resources.UsereventWParam4;
                case UserEvents.UserEventW2Param1:
                    return Resources.UsereventW2Param1;
                case UserEvents.UserEventW2Param2:
                    return Resources.UsereventW2Param2;
                case UserEvents.UserEventW2Param3:
                    return Resources.UsereventW2Param3;
                case UserEvents.UserEventW2Param4:
                    return Resources.UsereventW2Param4;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Reads the same three PinOutput texts as the single-pin overload below, so group and
        /// single-pin actions show the same Clear, Set and Toggle words.
        /// </summary>
        public static string Localize(TOutputPinsControl value)
        {
            switch (value)
            {
                case TOutputPinsControl.ClearOutputPins:
                    return Resources.PinOutputClear;
                case TOutputPinsControl.SetOutputPins:
                    return Resources.PinOutputSet;
                case TOutputPinsControl.ToggleOutputPins:
                    return Resources.PinOutputToggle;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Reads the same three PinOutput texts as the multi-pin overload above.
        /// </summary>
        public static string Localize(TOutputPinControl value)
        {
            switch (value)
            {
                case TOutputPinControl.ClearOutputPin:
                    return Resources.PinOutputClear;
                case TOutputPinControl.SetOutputPin:
                    return Resources.PinOutputSet;
                case TOutputPinControl.ToggleOutputPin:
                    return Resources.PinOutputToggle;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Gives the same eight texts as PinsDescriptions, but reads Resources on each call instead
        /// of using strings fixed when the class was initialized.
        /// </summary>
        public static string Localize(SwiftInputPins value)
        {
            switch (value)
            {
                case SwiftInputPins.Pin1:
                    return Resources.Pin1;
                case SwiftInputPins.Pin2:
                    return Resources.Pin2;
                case SwiftInputPins.Pin3:
                    return Resources.Pin3;
                case SwiftInputPins.Pin4:
                    return Resources.Pin4;
                case SwiftInputPins.Pin5:
                    return Resources.Pin5;
                case SwiftInputPins.Pin6:
                    return Resources.Pin6;
                case SwiftInputPins.Pin7:
                    return Resources.Pin7;
                case SwiftInputPins.Pin8:
                    return Resources.Pin8;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The members are numbered 10 to 16 but show the texts numbered 1 to 7, an offset of nine.
        /// For example, Pout13 gives Resources.Pout4, and Pout16 gives Resources.Pout7.
        /// </summary>
        public static string Localize(SwiftOutputPins value)
        {
            switch (value)
            {
                case SwiftOutputPins.Pout10:
                    return Resources.Pout1;
                case SwiftOutputPins.Pout11:
                    return Resources.Pout2;
                case SwiftOutputPins.Pout12:
                    return Resources.Pout3;
                case SwiftOutputPins.Pout13:
                    return Resources.Pout4;
                case SwiftOutputPins.Pout14:
                    return Resources.Pout5;
                case SwiftOutputPins.Pout15:
                    return Resources.Pout6;
                case SwiftOutputPins.Pout16:
                    return Resources.Pout7;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Pout1 to Pout7 map straight onto the resources of the same name. These are the seven
        /// texts also used by SwiftOutputPins, so an output shows the same label whichever of the
        /// two enums carries it.
        /// </summary>
        public static string Localize(SwiftOutputs value)
        {
            switch (value)
            {
                case SwiftOutputs.Pout1:
                    return Resources.Pout1;
                case SwiftOutputs.Pout2:
                    return Resources.Pout2;
                case SwiftOutputs.Pout3:
                    return Resources.Pout3;
                case SwiftOutputs.Pout4:
                    return Resources.Pout4;
                case SwiftOutputs.Pout5:
                    return Resources.Pout5;
                case SwiftOutputs.Pout6:
                    return Resources.Pout6;
                case SwiftOutputs.Pout7:
                    return Resources.Pout7;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Covers the step changes, the jumps to either limit and the reset; each reads a
        /// Brightness resource of its own.
        /// </summary>
        public static string Localize(SwiftElFuncSetBrightness.SetBrightnessFunction value)
        {
            switch (value)
            {
                case SwiftElFuncSetBrightness.SetBrightnessFunction.Decrease:
                    return Resources.BrightnessDecrease;
                case SwiftElFuncSetBrightness.SetBrightnessFunction.GoToMaxBrightness:
                    return Resources.BrightnessGoToMax;
                case SwiftElFuncSetBrightness.SetBrightnessFunction.GoToMinBrightness:
                    return Resources.BrightnessGoToMin;
                case SwiftElFuncSetBrightness.SetBrightnessFunction.Increase:
                    return Resources.BrightnessIncrease;
                case SwiftElFuncSetBrightness.SetBrightnessFunction.ResetBrightness:
                    return Resources.BrightnessReset;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Reads the capitalised variants txtLowCapital and txtHighCapital, not plain low and high
        /// texts.
        /// </summary>
        public static string Localize(PowerLevels value)
        {
            switch (value)
            {
                case PowerLevels.Low:
                    return Resources.txtLowCapital;
                case PowerLevels.High:
                    return Resources.txtHighCapital;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The three report-and-transmit modes each read a resource named exactly like the member.
        /// </summary>
        public static string Localize(TControl value)
        {
            switch (value)
            {
                case TControl.AddToReportAndPriorityTransmit:
                    return Resources.AddToReportAndPriorityTransmit;
                case TControl.AddToReportAndImmediatelyTransmit:
                    return Resources.AddToReportAndImmediatelyTransmit;
                case TControl.AddToReportAndTransmit:
                    return Resources.AddToReportAndTransmit;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The mixed-data report modes read GPS texts: REVERT gives GPSSendRevert, NOREVERT gives
        /// GPSSend, and STOPPED gives GPSNoSend. The send or no-send wording comes from the
        /// resource, not from the member name.
        /// </summary>
        public static string Localize(TriggerFeature value)
        {
            switch (value)
            {
                case TriggerFeature.MIXEDDATA_REPORT_REVERT:
                    return Resources.GPSSendRevert;
                case TriggerFeature.MIXEDDATA_REPORT_STOPPED:
                    return Resources.GPSNoSend;
                case TriggerFeature.MIXEDDATA_REPORT_NOREVERT:
                    return Resources.GPSSend;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The two speed comparisons read the "greater than" and "less than" texts, not the shorter
        /// txtLogical texts used for logical conditions.
        /// </summary>
        public static string Localize(SwiftElSpeedLimitModule.SpeedConditions value)
        {
            switch (value)
            {
                case SwiftElSpeedLimitModule.SpeedConditions.Greater:
                    return Resources.txtGreaterThan;
                case SwiftElSpeedLimitModule.SpeedConditions.Less:
                    return Resources.txtLessThan;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Leaving maps to txtLeaving, the text for the departure event. It is not the Out
        /// member of RegionConditions, which uses txtOut.
        /// </summary>
        public static string Localize(RegionEvents value)
        {
            switch (value)
            {
                case RegionEvents.Leaving:
                    return Resources.txtLeaving;
                case RegionEvents.Entering:
                    return Resources.txtEntering;
                default:
                    return value.ToString();
            }
        }




        /// <summary>
        /// Yes and No each read their own resource.
        /// </summary>
        public static string Localize(EnumYesNo value)
        {
            switch (value)
            {
                case EnumYesNo.No:
                    return Resources.txtNo;
                case EnumYesNo.Yes:
                    return Resources.txtYes;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Tile sources show as fixed upper-case literals, not resources, so they read the same in
        /// every UI language. Each literal is the member identifier with underscores replaced by
        /// spaces, and members without an underscore, such as WMS or OFFLINE, come back unchanged.
        /// </summary>
        public static string Localize(TileSourceEnum value)
        {
            switch (value)
            {
                case TileSourceEnum.BING_AREA:
                    return "BING AREA";
                case TileSourceEnum.BING_HYBRID:
                    return "BING HYBRID";
                case TileSourceEnum.BING_ROAD:
                    return "BING ROAD";
                case TileSourceEnum.CUSTOM:
                    return "CUSTOM";
                case TileSourceEnum.THUNDERFOREST_LANDSCAPE:
                    return "THUNDERFOREST LANDSCAPE";
                case TileSourceEnum.THUNDERFOREST_OPENCYCLEMAP:
                    return "THUNDERFOREST OPENCYCLEMAP";
                case TileSourceEnum.THUNDERFOREST_OUTDOORS:
                    return "THUNDERFOREST OUTDOORS";
                case TileSourceEnum.THUNDERFOREST_TRANSPORT:
                    return "THUNDERFOREST TRANSPORT";
                case TileSourceEnum.GOOGLE_HYBRID:
                    return "GOOGLE HYBRID";
                case TileSourceEnum.GOOGLE_ROADMAP:
                    return "GOOGLE ROADMAP";
                case TileSourceEnum.GOOGLE_SATELLITE:
                    return "GOOGLE SATELLITE";
                case TileSourceEnum.GOOGLE_TERRAIN:
                    return "GOOGLE TERRAIN";
                case TileSourceEnum.MAPNIK:
                    return "MAPNIK";
                case TileSourceEnum.OFFLINE:
                    return "OFFLINE";
                case TileSourceEnum.UNDEFINED:
                    return "UNDEFINED";
                case TileSourceEnum.WMS:
                    return "WMS";
                case TileSourceEnum.WMTS:
                    return "WMTS";
                case TileSourceEnum.THUNDERFOREST_TRANSPORTDARK:
                    return "THUNDERFOREST TRANSPORTDARK";
                case TileSourceEnum.THUNDERFOREST_SPINALMAP:
                    return "THUNDERFOREST SPINALMAP";
                default:
                    return value.ToString();
            }
        }




        #endregion

        /// <summary>
        /// Exposes RuleHelper's condition description table, keyed by condition Type, through this
        /// class. Each read of the property reads RuleHelper's property again.
        /// </summary>
        public static Dictionary<Type, string> SwiftElConditionDescriptions => RuleHelper.SwiftElConditionDescriptions;

        /// <summary>
        /// Looks the text up by the function's exact runtime type. A subclass without an entry of
        /// its own therefore does not inherit its base class's text and falls back to the
        /// function's ToString. A null function throws at GetType.
        /// </summary>
        public static string GetFunctionLocalization(this SwiftElFunction function, SwiftElConfiguration cfg)
        {
            // ContainsKey comes before the indexer because the indexer alone would throw
            // KeyNotFoundException for a function type that is not registered.
            if (RuleHelper.SwiftElFuncDescriptionsFullList.ContainsKey(function.GetType()))
                return RuleHelper.SwiftElFuncDescriptionsFullList[function.GetType()];

            return function.ToString();
        }

        /// <summary>
        /// The text of any enumeration value: the Localize overload of its type, else its name.
        /// Callers write it as value.Localize().
        /// </summary>
        public static string Localize(this Enum value)
        {
            // A direct Localize(value) call here would bind back to this same method, since
            // value's static type is only Enum and converts to none of the typed parameters, and
            // so it would recurse without end. The text therefore comes from the wrapper's
            // ToString.
            return new EnumWrapper(value).ToString();
        }

        /// <summary>
        /// Returns the module's own ToString, so the text depends entirely on the module class's
        /// override; no resource is read here.
        /// </summary>
        public static string GetModuleLocaliztion(SwiftElConfigurationModule module)
        {
            return module.ToString();
        }


        #region Dict to localize values

        /// <summary>
        /// The dictionaries in this region are static initializers: their resource strings are read
        /// once when the class is first initialized and keep that text afterwards, unlike the
        /// switches above. A duplicate key in any initializer throws during type initialization,
        /// and that makes every member of EnumLocalizer unusable. Reading a key that is not listed
        /// through the indexer throws KeyNotFoundException.
        /// </summary>
        public readonly static Dictionary<Event, string> EventDescriptions = new Dictionary<Event, string>
        {
            { Event.ManDown, Resources.SwiftElMandownModule },
            { Event.NoMovement, Resources.SwiftElNomovementModule },
            { Event.CrashDetected, Resources.SwiftElCrashdetectModule },
            { Event.LoneWorker, Resources.SwiftElLoneworkerModule },
        };

        /// <summary>
        /// Holds only Radio and Group; every other target, Any and AllCall included, is missing, so
        /// lookups for those need TryGetValue.
        /// </summary>
        public readonly static Dictionary<RadioTargets, string> RadioTargetsDescriptions = new Dictionary<RadioTargets, string>
        {
            { RadioTargets.Radio, Resources.txtRadiostation },
            { RadioTargets.Group, Resources.txtRadioGroup }
        };

        /// <summary>
        /// Unlike the two readonly fields above, this field and the ones after it are plain static
        /// fields, so any caller can replace them. BttnHook is the one entry with a fixed literal,
        /// so it reads "Hook" in every UI language.
        /// </summary>
        public static Dictionary<MototrboButtons, string> MototrboButtonsDescriptions = new Dictionary<MototrboButtons, string>
        {
            { MototrboButtons.BttnOnOff, Resources.BttnOnOff },
            { MototrboButtons.BttnPtt, Resources.BttnPtt },
            { MototrboButtons.BttnKeypad0, Resources.BttnKeypad0 },
            { MototrboButtons.BttnKeypad1, Resources.BttnKeypad1 },
            { MototrboButtons.BttnKeypad2, Resources.BttnKeypad2 },
            { MototrboButtons.BttnKeypad3, Resources.BttnKeypad3 },
            { MototrboButtons.BttnKeypad4, Resources.BttnKeypad4 },
            { MototrboButtons.BttnKeypad5, Resources.BttnKeypad5 },
            { MototrboButtons.BttnKeypad6, Resources.BttnKeypad6 },
            { MototrboButtons.BttnKeypad7, Resources.BttnKeypad7 },
            { MototrboButtons.BttnKeypad8, Resources.BttnKeypad8 },
            { MototrboButtons.BttnKeypad9, Resources.BttnKeypad9 },
            { MototrboButtons.BttnKeypadAstrx, Resources.BttnKeypadAstrx },
            { MototrboButtons.BttnKeypadGrid, Resources.BttnKeypadGrid },
            { MototrboButtons.BttnSelectOk, Resources.BttnSelectOk },
            { MototrboButtons.BttnHomeBack, Resources.BttnHomeBack },
            { MototrboButtons.BttnPortableSideTopPurple, Resources.BttnPortableSideTopPurple },
            { MototrboButtons.BttnPortableSideMiddle, Resources.BttnPortableSideMiddle },
            { MototrboButtons.BttnPortableSideBottom, Resources.BttnPortableSideBottom },

            { MototrboButtons.BttnRadioOrange, Resources.BttnRadioOrange },
            { MototrboButtons.BttnRadioProg1, Resources.BttnRadioProg1 },
            { MototrboButtons.BttnRadioProg2, Resources.BttnRadioProg2 },
            { MototrboButtons.BttnRadioProg3, Resources.BttnRadioProg3 },
            { MototrboButtons.BttnRadioProg4, Resources.BttnRadioProg4 },

            { MototrboButtons.BttnHook, "Hook" }
        };

        /// <summary>
        /// Press reads the short-press text, which keeps it apart from LongPress in the display;
        /// Release has a text of its own.
        /// </summary>
        public static Dictionary<PuiStates, string> PuiStatesDescriptions = new Dictionary<PuiStates, string>
        {
            { PuiStates.Press, Resources.ButtonShortPress },
            { PuiStates.LongPress, Resources.ButtonLongPress },
            { PuiStates.Release, Resources.ButtonRelease },
        };


        /// <summary>
        /// Same eight pin texts as Localize(SwiftInputPins), fixed at class initialization.
        /// </summary>
        public static Dictionary<SwiftInputPins, string> PinsDescriptions = new Dictionary<SwiftInputPins, string>
        {
            { SwiftInputPins.Pin1, Resources.Pin1 },
            { SwiftInputPins.Pin2, Resources.Pin2 },
            { SwiftInputPins.Pin3, Resources.Pin3 },
            { SwiftInputPins.Pin4, Resources.Pin4 },
            { SwiftInputPins.Pin5, Resources.Pin5 },
            { SwiftInputPins.Pin6, Resources.Pin6 },
            { SwiftInputPins.Pin7, Resources.Pin7 },
            { SwiftInputPins.Pin8, Resources.Pin8 },
        };


        /// <summary>
        /// The ten repeating tones share the Tone1 to Tone10 texts with the ToneIdentifiers
        /// overload. ToneSidetone, which has no case there, reads a resource of its own.
        /// </summary>
        public static Dictionary<ContinuousToneIdentifiers, string> ContinuousToneIdentifiersDescription = new Dictionary<ContinuousToneIdentifiers, string>
        {
            { ContinuousToneIdentifiers.RepeatingRingStyleTone1, Resources.Tone1 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone2, Resources.Tone2 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone3, Resources.Tone3 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone4, Resources.Tone4 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone5, Resources.Tone5 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone6, Resources.Tone6 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone7, Resources.Tone7 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone8, Resources.Tone8 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone9, Resources.Tone9 },
            { ContinuousToneIdentifiers.RepeatingRingStyleTone10, Resources.Tone10 },
            { ContinuousToneIdentifiers.ToneSidetone, Resources.ToneSidetone },
        };

        #endregion
    }
}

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
    /// Maps the enum options used by the rule editor to display text, mostly from the Resources
    /// tables. Every Localize overload falls back to value.ToString(). Enum members without a case,
    /// including numbers cast into the enum, never throw. They show the raw identifier, or the bare
    /// number when no member has that value. An empty or null resource entry passes through as is.
    /// </summary>
    public static class EnumLocalizer
    {
        #region Localization

        /// <summary>
        /// The Any and AllCall texts appear only here. RadioTargetsDescriptions below has just
        /// Radio and Group, and uses different resources for them: txtRadiostation and
        /// txtRadioGroup rather than txtRadio and txtGroup. The same value can therefore read
        /// differently depending on which path a view uses.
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
                // Shares txtGroupPhoneCall with CallControlTypes.GroupPhoneCall, so editing that
                // resource changes both lists.
                case RadioTargets.GroupPhone:
                    return Resources.txtGroupPhoneCall;
                // Shares txtBroadcastCall with CallControlTypes.BroadcastCall.
                case RadioTargets.BroadcastCall:
                    return Resources.txtBroadcastCall;
                default:
                    return value.ToString();
            }
        }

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
        /// Covers both the boolean operators (And, Or, Xor and their Not forms) and the comparison
        /// operators. Both kinds share one enum, so this single overload serves both lists in the
        /// editor.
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

        public static string Localize(ModbusDataTypes value)
        {
            switch (value)
            {
                case ModbusDataTypes.ModbusCoil:
                    return Resources.txtModbusCoil;
                case ModbusDataTypes.ModbusDiscreteInput:
                    return Resources.txtModbusDiscreteInput;
                case ModbusDataTypes.ModbusHoldingRegister:
                    return Resources.txtModbusHoldingRegister;
                case ModbusDataTypes.ModbusInputRegister:
                    return Resources.txtModbusInputRegister;
                default:
                    return value.ToString();
            }
        }

        public static string Localize(SwiftElFuncSetVolume.SetVolumeFunction value)
        {
            switch (value)
            {
                case SwiftElFuncSetVolume.SetVolumeFunction.IncreaseVolume:
                    return Resources.txtIncreaseVolume;
                case SwiftElFuncSetVolume.SetVolumeFunction.DecreaseVolume:
                    return Resources.txtDecreaseVolume;
                case SwiftElFuncSetVolume.SetVolumeFunction.SetMaxVolume:
                    return Resources.txtSetMaxVolume;
                case SwiftElFuncSetVolume.SetVolumeFunction.SetMinVolume:
                    return Resources.txtSetMinVolume;
                default:
                    return value.ToString();
            }
        }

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
        /// The three opcodes map to resources that differ only by the accessory number: none, 1 or
        /// 2.
        /// </summary>
        public static string Localize(ButtonControlOpcode value)
        {
            switch (value)
            {
                case ButtonControlOpcode.ButtonActiveDuringCAI:
                    return Resources.txtBttnAccyNoDot;
                case ButtonControlOpcode.AccyButtonActiveDuringCAIOne:
                    return Resources.txtBttnAccy1Dot;
                case ButtonControlOpcode.AccyButtonActiveDuringCAITwo:
                    return Resources.txtBttnAccy2Dot;
                default:
                    return value.ToString();
            }
        }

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
                case EnumSendEventDestination.Radio:
                    return Resources.txtRadiostation;
                case EnumSendEventDestination.RadioGroup:
                    return Resources.txtRadioGroup;
                default:
                    return value.ToString();
            }
        }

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
        /// BroadcastCall and GroupPhoneCall reuse the same resources as the matching RadioTargets
        /// members above.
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
        /// Uses txtOn and txtOff. EnumOnOff uses the separate txtFlagOn and txtFlagOff, so the two
        /// on/off lists can be translated differently.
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
        /// A200, A200Ob and Ob are read from resources named after the members themselves, while
        /// DT200 uses txtDt200.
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
                case SwiftLanDevices.DT200:
                    return Resources.txtDt200;
                default:
                    return value.ToString();
            }
        }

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

        /// <summary>
        /// All region names are fixed English literals, not resources, so they are never
        /// translated.
        /// </summary>
        public static string Localize(TDisplayTextRegion value)
        {
            switch (value)
            {
                case TDisplayTextRegion.OverlayText:
                    return "Overlay Text";
                case TDisplayTextRegion.Line1:
                    return "Line 1";
                case TDisplayTextRegion.Line2:
                    return "Line 2";
                case TDisplayTextRegion.Line3:
                    return "Line 3";
                case TDisplayTextRegion.Line4:
                    return "Line 4";
                case TDisplayTextRegion.Line5:
                    return "Line 5";
                case TDisplayTextRegion.Line6:
                    return "Line 6";
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Each CAS tone and the continuous tone with the same number return the same text:
        /// CasToneResource1 and ContinuousToneResource1 both show Resources.Tone1. The two kinds
        /// are indistinguishable in a list unless the view adds context. Only the four test tones
        /// have their own texts. Continuous tones also appear in
        /// ContinuousToneIdentifiersDescription, which adds a sidetone entry that this switch
        /// lacks.
        /// </summary>
        public static string Localize(ToneIdentifiers value)
        {
            switch (value)
            {
                case ToneIdentifiers.CasToneResource1:
                    return Resources.Tone1;
                case ToneIdentifiers.CasToneResource2:
                    return Resources.Tone2;
                case ToneIdentifiers.CasToneResource3:
                    return Resources.Tone3;
                case ToneIdentifiers.CasToneResource4:
                    return Resources.Tone4;
                case ToneIdentifiers.CasToneResource5:
                    return Resources.Tone5;
                case ToneIdentifiers.CasToneResource6:
                    return Resources.Tone6;
                case ToneIdentifiers.CasToneResource7:
                    return Resources.Tone7;
                case ToneIdentifiers.CasToneResource8:
                    return Resources.Tone8;
                case ToneIdentifiers.CasToneResource9:
                    return Resources.Tone9;
                case ToneIdentifiers.CasToneResource10:
                    return Resources.Tone10;
                case ToneIdentifiers.CasToneResourceTest1:
                    return Resources.ToneTest1;
                case ToneIdentifiers.CasToneResourceTest2:
                    return Resources.ToneTest2;
                case ToneIdentifiers.CasToneResourceTest3:
                    return Resources.ToneTest3;
                case ToneIdentifiers.CasToneResourceTest4:
                    return Resources.ToneTest4;
                case ToneIdentifiers.ContinuousToneResource1:
                    return Resources.Tone1;
                case ToneIdentifiers.ContinuousToneResource2:
                    return Resources.Tone2;
                case ToneIdentifiers.ContinuousToneResource3:
                    return Resources.Tone3;
                case ToneIdentifiers.ContinuousToneResource4:
                    return Resources.Tone4;
                case ToneIdentifiers.ContinuousToneResource5:
                    return Resources.Tone5;
                case ToneIdentifiers.ContinuousToneResource6:
                    return Resources.Tone6;
                case ToneIdentifiers.ContinuousToneResource7:
                    return Resources.Tone7;
                case ToneIdentifiers.ContinuousToneResource8:
                    return Resources.Tone8;
                case ToneIdentifiers.ContinuousToneResource9:
                    return Resources.Tone9;
                case ToneIdentifiers.ContinuousToneResource10:
                    return Resources.Tone10;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Uses the same four module resources as EventDescriptions. Keep the two in step when a
        /// safety event is added.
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

        public static string Localize(SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds value)
        {
            switch (value)
            {
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource1:
                    return Resources.VoiceAnnouncement1;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource2:
                    return Resources.VoiceAnnouncement2;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource3:
                    return Resources.VoiceAnnouncement3;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource4:
                    return Resources.VoiceAnnouncement4;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource5:
                    return Resources.VoiceAnnouncement5;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource6:
                    return Resources.VoiceAnnouncement6;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource7:
                    return Resources.VoiceAnnouncement7;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource8:
                    return Resources.VoiceAnnouncement8;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource9:
                    return Resources.VoiceAnnouncement9;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource10:
                    return Resources.VoiceAnnouncement10;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource11:
                    return Resources.VoiceAnnouncement11;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource12:
                    return Resources.VoiceAnnouncement12;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource13:
                    return Resources.VoiceAnnouncement13;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource14:
                    return Resources.VoiceAnnouncement14;
                case SwiftElFuncVoiceAnnouncement.VoiceAnnouncementIds.VoiceAnnouncementResource15:
                    return Resources.VoiceAnnouncement15;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The W2 resources belong to the UserEventWParam2ParamN members. The numeric suffix gives
        /// the parameter index, not a fifth to eighth user event.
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
                case UserEvents.UserEventWParam2Param1:
                    return Resources.UsereventW2Param1;
                case UserEvents.UserEventWParam2Param2:
                    return Resources.UsereventW2Param2;
                case UserEvents.UserEventWParam2Param3:
                    return Resources.UsereventW2Param3;
                case UserEvents.UserEventWParam2Param4:
                    return Resources.UsereventW2Param4;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// TOutputPinsControl and TOutputPinControl are separate enums that share the three
        /// PinOutput resources, so CLEAR, SET and TOGGLE read the same for both.
        /// </summary>
        public static string Localize(TOutputPinsControl value)
        {
            switch (value)
            {
                case TOutputPinsControl.CLEAR:
                    return Resources.PinOutputClear;
                case TOutputPinsControl.SET:
                    return Resources.PinOutputSet;
                case TOutputPinsControl.TOGGLE:
                    return Resources.PinOutputToggle;
                default:
                    return value.ToString();
            }
        }

        public static string Localize(TOutputPinControl value)
        {
            switch (value)
            {
                case TOutputPinControl.CLEAR:
                    return Resources.PinOutputClear;
                case TOutputPinControl.SET:
                    return Resources.PinOutputSet;
                case TOutputPinControl.TOGGLE:
                    return Resources.PinOutputToggle;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Eight inputs, Input1 to Input8. The same mapping is also kept in PinsDescriptions below,
        /// so a new input must be added in both places.
        /// </summary>
        public static string Localize(SwiftInputPins value)
        {
            switch (value)
            {
                case SwiftInputPins.Input1:
                    return Resources.Pin1;
                case SwiftInputPins.Input2:
                    return Resources.Pin2;
                case SwiftInputPins.Input3:
                    return Resources.Pin3;
                case SwiftInputPins.Input4:
                    return Resources.Pin4;
                case SwiftInputPins.Input5:
                    return Resources.Pin5;
                case SwiftInputPins.Input6:
                    return Resources.Pin6;
                case SwiftInputPins.Input7:
                    return Resources.Pin7;
                case SwiftInputPins.Input8:
                    return Resources.Pin8;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Only seven outputs exist here, against eight inputs. SwiftOutputs below maps to the same
        /// Pout1 to Pout7 resources, so both output enums read identically.
        /// </summary>
        public static string Localize(SwiftOutputPins value)
        {
            switch (value)
            {
                case SwiftOutputPins.Output1:
                    return Resources.Pout1;
                case SwiftOutputPins.Output2:
                    return Resources.Pout2;
                case SwiftOutputPins.Output3:
                    return Resources.Pout3;
                case SwiftOutputPins.Output4:
                    return Resources.Pout4;
                case SwiftOutputPins.Output5:
                    return Resources.Pout5;
                case SwiftOutputPins.Output6:
                    return Resources.Pout6;
                case SwiftOutputPins.Output7:
                    return Resources.Pout7;
                default:
                    return value.ToString();
            }
        }

        public static string Localize(SwiftOutputs value)
        {
            switch (value)
            {
                case SwiftOutputs.Output1:
                    return Resources.Pout1;
                case SwiftOutputs.Output2:
                    return Resources.Pout2;
                case SwiftOutputs.Output3:
                    return Resources.Pout3;
                case SwiftOutputs.Output4:
                    return Resources.Pout4;
                case SwiftOutputs.Output5:
                    return Resources.Pout5;
                case SwiftOutputs.Output6:
                    return Resources.Pout6;
                case SwiftOutputs.Output7:
                    return Resources.Pout7;
                default:
                    return value.ToString();
            }
        }

        public static string Localize(SwiftElFuncSetBrightness.SetBrightnessFunction value)
        {
            switch (value)
            {
                case SwiftElFuncSetBrightness.SetBrightnessFunction.Decrease:
                    return Resources.BrightnessDecrease;
                case SwiftElFuncSetBrightness.SetBrightnessFunction.GoToMax:
                    return Resources.BrightnessGoToMax;
                case SwiftElFuncSetBrightness.SetBrightnessFunction.GoToMin:
                    return Resources.BrightnessGoToMin;
                case SwiftElFuncSetBrightness.SetBrightnessFunction.Increase:
                    return Resources.BrightnessIncrease;
                case SwiftElFuncSetBrightness.SetBrightnessFunction.Reset:
                    return Resources.BrightnessReset;
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Uses the capitalised variants of the low and high texts.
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

        public static string Localize(TControl value)
        {
            switch (value)
            {
                case TControl.ADD_TO_REPORT_AND_PRIORITY_TRANSMIT:
                    return Resources.AddToReportAndPriorityTransmit;
                case TControl.ADD_TO_REPORT_AND_IMMEDIATELY_TRANSMIT:
                    return Resources.AddToReportAndImmediatelyTransmit;
                case TControl.ADD_TO_REPORT_AND_TRANSMIT:
                    return Resources.AddToReportAndTransmit;
                default:
                    return value.ToString();
            }
        }

        public static string Localize(TriggerFeature value)
        {
            switch (value)
            {
                case TriggerFeature.SendRevert:
                    return Resources.GPSSendRevert;
                case TriggerFeature.NoSend:
                    return Resources.GPSNoSend;
                case TriggerFeature.Send:
                    return Resources.GPSSend;
                default:
                    return value.ToString();
            }
        }

        public static string Localize(SwiftElSpeedLimitModule.SpeedConditions value)
        {
            switch (value)
            {
                case SwiftElSpeedLimitModule.SpeedConditions.GreaterThan:
                    return Resources.txtGreaterThan;
                case SwiftElSpeedLimitModule.SpeedConditions.LessThan:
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
        /// Map source names are fixed upper-case literals, not resources, so they read the same in
        /// every UI language. Undefined is given a visible label as well and is not hidden.
        /// </summary>
        public static string Localize(TileSourceEnum value)
        {
            switch (value)
            {
                case TileSourceEnum.BingArea:
                    return "BING AREA";
                case TileSourceEnum.BingHybrid:
                    return "BING HYBRID";
                case TileSourceEnum.BingRoad:
                    return "BING ROAD";
                case TileSourceEnum.Custom:
                    return "CUSTOM";
                case TileSourceEnum.ThunderForestLandscape:
                    return "THUNDERFOREST LANDSCAPE";
                case TileSourceEnum.ThunderForestOpenCycleMap:
                    return "THUNDERFOREST OPENCYCLEMAP";
                case TileSourceEnum.ThunderForestOutdoors:
                    return "THUNDERFOREST OUTDOORS";
                case TileSourceEnum.ThunderForestTransport:
                    return "THUNDERFOREST TRANSPORT";
                case TileSourceEnum.GoogleHybrid:
                    return "GOOGLE HYBRID";
                case TileSourceEnum.GoogleRoadmap:
                    return "GOOGLE ROADMAP";
                case TileSourceEnum.GoogleSatellite:
                    return "GOOGLE SATELLITE";
                case TileSourceEnum.GoogleTerrain:
                    return "GOOGLE TERRAIN";
                case TileSourceEnum.Mapnik:
                    return "MAPNIK";
                case TileSourceEnum.Offline:
                    return "OFFLINE";
                case TileSourceEnum.Undefined:
                    return "UNDEFINED";
                case TileSourceEnum.WMS:
                    return "WMS";
                case TileSourceEnum.WMTS:
                    return "WMTS";
                case TileSourceEnum.ThunderForestTransportDark:
                    return "THUNDERFOREST TRANSPORTDARK";
                case TileSourceEnum.ThunderForestSpinalMap:
                    return "THUNDERFOREST SPINALMAP";
                default:
                    return value.ToString();
            }
        }




        #endregion

        /// <summary>
        /// Forwards RuleHelper's dictionary on every read. The content and keys are whatever
        /// RuleHelper holds at that moment.
        /// </summary>
        public static Dictionary<Type, string> SwiftElConditionDescriptions => RuleHelper.SwiftElConditionDescriptions;

        /// <summary>
        /// The lookup uses the exact runtime type. A subclass of a listed function type finds no
        /// entry and falls through to function.ToString(). A null function throws at GetType()
        /// before any lookup.
        /// </summary>
        public static string GetFunctionLocalization(SwiftElFunction function, SwiftElConfiguration cfg)
        {
            // The entry is read only after ContainsKey succeeds, so a missing type never throws
            // here.
            if (RuleHelper.SwiftElFuncDescriptionsFullList.ContainsKey(function.GetType()))
                return RuleHelper.SwiftElFuncDescriptionsFullList[function.GetType()];

            return function.ToString();
        }

        /// <summary>
        /// No resource lookup is made. The text shown is whatever the module type's ToString()
        /// returns.
        /// </summary>
        public static string GetModuleLocaliztion(SwiftElConfigurationModule module)
        {
            return module.ToString();
        }


        #region Dict to localize values

        /// <summary>
        /// The static dictionaries are filled once, when the class is first initialized. Each
        /// resource string is read at that moment under the UI culture then in effect. A culture
        /// switch later leaves these tables in the old language, unlike the Localize methods, which
        /// read Resources on every call. A duplicate key in any initializer throws from Add, so the
        /// class fails to initialize and every member becomes unusable.
        /// </summary>
        public readonly static Dictionary<Event, string> EventDescriptions = new Dictionary<Event, string>
        {
            { Event.ManDown, Resources.SwiftElMandownModule },
            { Event.NoMovement, Resources.SwiftElNomovementModule },
            { Event.CrashDetected, Resources.SwiftElCrashdetectModule },
            { Event.LoneWorker, Resources.SwiftElLoneworkerModule },
        };

        /// <summary>
        /// Holds only Radio and Group. Indexing with any other RadioTargets member, such as Any or
        /// Phone, throws, so this table suits lists that offer only those two targets.
        /// </summary>
        public readonly static Dictionary<RadioTargets, string> RadioTargetsDescriptions = new Dictionary<RadioTargets, string>
        {
            { RadioTargets.Radio, Resources.txtRadiostation },
            { RadioTargets.Group, Resources.txtRadioGroup }
        };

        /// <summary>
        /// Only the buttons listed here have text. The hook switch label is a fixed literal and is
        /// not translated. The side-top button maps to a resource with a colour in its name, and so
        /// does ButtonRotary01, which maps to BttnRadioOrange.
        /// </summary>
        public static Dictionary<MototrboButtons, string> MototrboButtonsDescriptions = new Dictionary<MototrboButtons, string>
        {
            { MototrboButtons.ButtonOnOff, Resources.BttnOnOff },
            { MototrboButtons.ButtonPTT, Resources.BttnPtt },
            { MototrboButtons.ButtonKeypad0, Resources.BttnKeypad0 },
            { MototrboButtons.ButtonKeypad1, Resources.BttnKeypad1 },
            { MototrboButtons.ButtonKeypad2, Resources.BttnKeypad2 },
            { MototrboButtons.ButtonKeypad3, Resources.BttnKeypad3 },
            { MototrboButtons.ButtonKeypad4, Resources.BttnKeypad4 },
            { MototrboButtons.ButtonKeypad5, Resources.BttnKeypad5 },
            { MototrboButtons.ButtonKeypad6, Resources.BttnKeypad6 },
            { MototrboButtons.ButtonKeypad7, Resources.BttnKeypad7 },
            { MototrboButtons.ButtonKeypad8, Resources.BttnKeypad8 },
            { MototrboButtons.ButtonKeypad9, Resources.BttnKeypad9 },
            { MototrboButtons.ButtonKeypadAstrx, Resources.BttnKeypadAstrx },
            { MototrboButtons.ButtonKeypadGrid, Resources.BttnKeypadGrid },
            { MototrboButtons.ButtonSelectOK, Resources.BttnSelectOk },
            { MototrboButtons.ButtonHomeBack, Resources.BttnHomeBack },
            { MototrboButtons.ButtonPortableSideTop, Resources.BttnPortableSideTopPurple },
            { MototrboButtons.ButtonPortableSideMiddle, Resources.BttnPortableSideMiddle },
            { MototrboButtons.ButtonPortableSideBottom, Resources.BttnPortableSideBottom },

            { MototrboButtons.ButtonRotary01, Resources.BttnRadioOrange },
            { MototrboButtons.ButtonProgram1, Resources.BttnRadioProg1 },
            { MototrboButtons.ButtonProgram2, Resources.BttnRadioProg2 },
            { MototrboButtons.ButtonProgram3, Resources.BttnRadioProg3 },
            { MototrboButtons.ButtonProgram4, Resources.BttnRadioProg4 },

            { MototrboButtons.ButtonHookSwitch, "Hook" }
        };

        /// <summary>
        /// Press, hold and release map to short-press, long-press and release texts. A button that
        /// is held is therefore shown as a long press.
        /// </summary>
        public static Dictionary<PuiStates, string> PuiStatesDescriptions = new Dictionary<PuiStates, string>
        {
            { PuiStates.ButtonPressed, Resources.ButtonShortPress },
            { PuiStates.ButtonIsHeld, Resources.ButtonLongPress },
            { PuiStates.ButtonReleased, Resources.ButtonRelease },
        };


        /// <summary>
        /// Same pairs as Localize(SwiftInputPins). The two must list the same inputs, or a pin
        /// shows translated in one place and as its raw name in the other.
        /// </summary>
        public static Dictionary<SwiftInputPins, string> PinsDescriptions = new Dictionary<SwiftInputPins, string>
        {
            { SwiftInputPins.Input1, Resources.Pin1 },
            { SwiftInputPins.Input2, Resources.Pin2 },
            { SwiftInputPins.Input3, Resources.Pin3 },
            { SwiftInputPins.Input4, Resources.Pin4 },
            { SwiftInputPins.Input5, Resources.Pin5 },
            { SwiftInputPins.Input6, Resources.Pin6 },
            { SwiftInputPins.Input7, Resources.Pin7 },
            { SwiftInputPins.Input8, Resources.Pin8 },
        };


        /// <summary>
        /// Uses the same Tone1 to Tone10 texts as the CAS tones. It adds ToneSidetone, which
        /// Localize(ToneIdentifiers) does not cover.
        /// </summary>
        public static Dictionary<ContinuousToneIdentifiers, string> ContinuousToneIdentifiersDescription = new Dictionary<ContinuousToneIdentifiers, string>
        {
            { ContinuousToneIdentifiers.ContinuousToneResource1, Resources.Tone1 },
            { ContinuousToneIdentifiers.ContinuousToneResource2, Resources.Tone2 },
            { ContinuousToneIdentifiers.ContinuousToneResource3, Resources.Tone3 },
            { ContinuousToneIdentifiers.ContinuousToneResource4, Resources.Tone4 },
            { ContinuousToneIdentifiers.ContinuousToneResource5, Resources.Tone5 },
            { ContinuousToneIdentifiers.ContinuousToneResource6, Resources.Tone6 },
            { ContinuousToneIdentifiers.ContinuousToneResource7, Resources.Tone7 },
            { ContinuousToneIdentifiers.ContinuousToneResource8, Resources.Tone8 },
            { ContinuousToneIdentifiers.ContinuousToneResource9, Resources.Tone9 },
            { ContinuousToneIdentifiers.ContinuousToneResource10, Resources.Tone10 },
            { ContinuousToneIdentifiers.ToneSidetone, Resources.ToneSidetone },
        };

        #endregion
    }
}

namespace GALVETIX.Swift.WpfControls.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {

        private class RM : global::System.Resources.ResourceManager {
            
            public RM(Resources.LocalizationReader reader)
                :
            base("GALVETIX.Swift.WpfControls.Properties.Resources", typeof(Resources).Assembly) {
                this.Reader = reader;
            }

            public Resources.LocalizationReader Reader { get; private set; }
            public override object GetObject(string name, global::System.Globalization.CultureInfo culture)
            {
                if (Reader == null)
                {
                    return base.GetObject(name, culture);
                }

                string result = Reader.GetLocalizationString("GALVETIX.Swift.WpfControls.Properties.Resources." + name);

                if(result == null)
                {
                    return base.GetObject(name, culture);
                }

                return result;
            }

            public override string GetString(string name, global::System.Globalization.CultureInfo culture)
            {
                if (Reader == null)
                {
                    return base.GetString(name, culture);
                }

                string result = Reader.GetLocalizationString("GALVETIX.Swift.WpfControls.Properties.Resources." + name);

                if (result == null)
                {
                    result = base.GetString(name, culture);
                }

                if(result == null)
                {
                    return "??? ?? ????";
                }
                return result;
            }

        }

        internal class LocalizationReader {

            internal LocalizationReader()
            {
                GALVETIX.Localization.LocalizationStorage.SetLocalization("Settings\\lang.en.lxml");
            }

            internal void ChangeLocalizationSourceFile(string localizationFileName)
            {
                GALVETIX.Localization.LocalizationStorage.SetLocalization(localizationFileName);
            }

            internal string GetLocalizationString(string resourceName)
            {
                return GALVETIX.Localization.LocalizationStorage.GetLocalizedString(resourceName);
            }
        }
        
        private partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged {
            
            private string _txtRegionNameIsEmpty;
            
            private string _txtDuplicateRegionName;
            
            private string _txtInvalidRegionRadius;
            
            private string _txtCancelEditingRegion;
            
            private string _txtCreatePolygonalRegion;
            
            private string _txtCreateRadialRegion;
            
            private string _txtEditMapConfigDots;
            
            private string _txtFinishEditingAndSaveRegion;
            
            private string _txtKmBracket;
            
            private string _txtRegionNameColon;
            
            private string _txtRadiusColon;
            
            private string _txtFilterColon;
            
            private string _txtClickMapToDrawRegion;
            
            private string _txtClickMapForCentralPointPositioning;
            
            private string _txtRegionsListColon;
            
            private string _txtDeleteRegionsDots;
            
            private string _txtDoYouWantDeleteRegionXXXQuestion;
            
            private string _txtDeleteRegion;
            
            private string _txtDeleteRegions;
            
            private string _txtDoYouWantDeleteXXXRegionsQuestion;
            
            private string _txtNoSelectedRegions;
            
            private string _txtMinimizePanel;
            
            private string _txtRestorePanel;
            
            private string _txtEditRegion;
            
            private string _txtMapConfiguration;
            
            private string _txtSoftwareProductName;
            
            private string _GPSGridName;
            
            private string _txtMaximize;
            
            private string _txtMinimize;
            
            private string _txtRestoreDown;
            
            private string _txtClose;
            
            private string _txtOK;
            
            private string _txtNo;
            
            private string _txtYes;
            
            private string _txtCancel;
            
            private string _txtError;
            
            private string _headerRules;
            
            private string _txtAdd;
            
            private string _txtEdit;
            
            private string _txtCopy;
            
            private string _txtEnable;
            
            private string _txtDelete;
            
            private string _txtIsEnabled;
            
            private string _SwiftElCrashdetectModule;
            
            private string _SwiftElNomovementModule;
            
            private string _SwiftElRegionControlModule;
            
            private string _SwiftElMandownModule;
            
            private string _SwiftElSpeedLimitModule;
            
            private string _txtSelectRuleColon;
            
            private string _txtCreateRule;
            
            private string _txtEditRule;
            
            private string _Rule_Info;
            
            private string _Rule_Editor;
            
            private string _txtRule;
            
            private string _txtActions;
            
            private string _txtNameColon;
            
            private string _txtThresholdAngleColon;
            
            private string _txtPauseSecColon;
            
            private string _txtEntering;
            
            private string _txtLeaving;
            
            private string _txtManDownDescription;
            
            private string _txtRegionBorderCrossedDescription;
            
            private string _txtSpeedLimitDescription;
            
            private string _txtNoMovementDescription;
            
            private string _AddToReportAndImmediatelyTransmit;
            
            private string _AddToReportAndPriorityTransmit;
            
            private string _AddToReportAndTransmit;
            
            private string _AddToReportAndImmediatelyTransmit2;
            
            private string _AddToReportAndPriorityTransmit2;
            
            private string _AddToReportAndTransmit2;
            
            private string _Condition;
            
            private string _Conditions;
            
            private string _SaveToMemory;
            
            private string _txtCrashDetectAccelerationThreshold_g;
            
            private string _txtCrashDetectWaitTime_sec;
            
            private string _txtCrashDetectMinimumExpectedAcceleration;
            
            private string _txtCrashDetectControlTime_sec;
            
            private string _txtNoMovementAccelerationThresholdColon;
            
            private string _txtNoMovementWaitTime_sec;
            
            private string _txtSpeedColon;
            
            private string _txtSpeedLimitThresholdValue;
            
            private string _txtGreaterThan;
            
            private string _txtLessThan;
            
            private string _txtActivateAlarmOnRadio;
            
            private string _txtActivateAlarmOnRadioLong;
            
            private string _txtAddAction;
            
            private string _txtPlayToneOnRadio;
            
            private string _txtSendAlarmToRalrenex;
            
            private string _txtSendText;
            
            private string _txtSetRadioChannel;
            
            private string _txtRegionColon;
            
            private string _SwiftElLoneworkerModule;
            
            private string _RalrenexEvent;
            
            private string _Userevent1;
            
            private string _During;
            
            private string _PlayTone;
            
            private string _RadioGroupId;
            
            private string _RadioId;
            
            private string _SendTextMessage;
            
            private string _SendTextOn;
            
            private string _String1;
            
            private string _String2;
            
            private string _String3;
            
            private string _String4;
            
            private string _String5;
            
            private string _Text;
            
            private string _txtRadioGroup;
            
            private string _txtRadiostation;
            
            private string _Volume;
            
            private string _txtDoYouWantDeleteRuleNNN;
            
            private string _txtDoYouWantDeleteXXXRules;
            
            private string _txtDoYouWantDeleteScenarioNNN;
            
            private string _txtDoYouWantDeleteXXXScenarios;
            
            private string _txtDeleteRule;
            
            private string _txtDeleteRules;
            
            private string _txtStepDuration;
            
            private string _txtSecDot;
            
            private string _txtUp;
            
            private string _txtDown;
            
            private string _txtSetReportSettings;
            
            private string _txtChannelColon;
            
            private string _txtZoneColon;
            
            private string _txtLoneWorkerDescription;
            
            private string _txtNewStep;
            
            private string _txtRadioMobile;
            
            private string _txtRadioPortable;
            
            private string _StringColon;
            
            private string _txtPriorityColon;
            
            private string _txtProfileColon;
            
            private string _txtRadioStationTypeColon;
            
            private string _txtSetReportProfile_TransportSettings;
            
            private string _txtReportProfile;
            
            private string _txtGNSSReportCreation;
            
            private string _txtAddGNSSDataEveryTime;
            
            private string _txtAddGNSSDataEveryMeters;
            
            private string _txtAddDataAtMinimumDirectionChange;
            
            private string _txtReportSending;
            
            private string _txtSendReportEveryTime;
            
            private string _txtSendReportEveryMeters;
            
            private string _txtSendingReportColon;
            
            private string _txtNumberOfRetriesColon;
            
            private string _txtRetryIntervalColon;
            
            private string _txtAdvancedSettings;
            
            private string _txtSynchronizeWithRalreNexServerRequires52Later;
            
            private string _txtSendBatteryLevelRequires52Later;
            
            private string _txtSendTelemetryData;
            
            private string _txtSpecifyRalreNexServerReportSettings;
            
            private string _txtDegreeSymbolInBracket;
            
            private string _txtMeterSymbolInBracket;
            
            private string _txtSecondSymbolInBracket;
            
            private string _GPSNoSend;
            
            private string _GPSSend;
            
            private string _GPSSendRevert;
            
            private string _txtActionColon;
            
            private string _SwiftElWiFiStatusModule;
            
            private string _BttnCombinedMenuAndOk;
            
            private string _BttnHomeBack;
            
            private string _BttnKeypad0;
            
            private string _BttnKeypad1;
            
            private string _BttnKeypad2;
            
            private string _BttnKeypad3;
            
            private string _BttnKeypad4;
            
            private string _BttnKeypad5;
            
            private string _BttnKeypad6;
            
            private string _BttnKeypad7;
            
            private string _BttnKeypad8;
            
            private string _BttnKeypad9;
            
            private string _BttnKeypadAstrx;
            
            private string _BttnKeypadGrid;
            
            private string _BttnOnOff;
            
            private string _BttnPortableSideBottom;
            
            private string _BttnPortableSideMiddle;
            
            private string _BttnPortableSideTopPurple;
            
            private string _BttnPtt;
            
            private string _BttnRadioOrange;
            
            private string _BttnRadioProg1;
            
            private string _BttnRadioProg2;
            
            private string _BttnRadioProg3;
            
            private string _BttnRadioProg4;
            
            private string _BttnSelectOk;
            
            private string _ButtonLongPress;
            
            private string _ButtonRelease;
            
            private string _SwiftElButtonStatusModule;
            
            private string _txtButtonColon;
            
            private string _txtButtonStateColon;
            
            private string _txtType;
            
            private string _txtEvent;
            
            private string _txtCommonSettings;
            
            private string _SwiftElStartOfDeviceEventModule;
            
            private string _txtVoiceAnnouncement;
            
            private string _txtVoiceAnnouncementColon;
            
            private string _VoiceAnnouncement1;
            
            private string _VoiceAnnouncement10;
            
            private string _VoiceAnnouncement11;
            
            private string _VoiceAnnouncement12;
            
            private string _VoiceAnnouncement13;
            
            private string _VoiceAnnouncement14;
            
            private string _VoiceAnnouncement15;
            
            private string _VoiceAnnouncement2;
            
            private string _VoiceAnnouncement3;
            
            private string _VoiceAnnouncement4;
            
            private string _VoiceAnnouncement5;
            
            private string _VoiceAnnouncement6;
            
            private string _VoiceAnnouncement7;
            
            private string _VoiceAnnouncement8;
            
            private string _VoiceAnnouncement9;
            
            private string _SwiftElUserEventModule;
            
            private string _Userevent2;
            
            private string _Userevent3;
            
            private string _Userevent4;
            
            private string _UserEventColon;
            
            private string _UserEventParam1Colon;
            
            private string _UserEventParam2Colon;
            
            private string _UsereventW2Param1;
            
            private string _UsereventW2Param2;
            
            private string _UsereventW2Param3;
            
            private string _UsereventW2Param4;
            
            private string _UsereventWParam1;
            
            private string _UsereventWParam2;
            
            private string _UsereventWParam3;
            
            private string _UsereventWParam4;
            
            private string _iBeaconEventColon;
            
            private string _iBeaconFound;
            
            private string _iBeaconLost;
            
            private string _iBeaconMajorIdColon;
            
            private string _iBeaconMinorColon;
            
            private string _SwiftElBconEventModule;
            
            private string _txtSendCommandFun;
            
            private string _Pin1;
            
            private string _Pin2;
            
            private string _Pin3;
            
            private string _Pin4;
            
            private string _Pin5;
            
            private string _Pin6;
            
            private string _Pin7;
            
            private string _Pin8;
            
            private string _PinsSwitchCondition;
            
            private string _PinsTurnOffCondition;
            
            private string _PinsTurnOnCondition;
            
            private string _PoutColon;
            
            private string _SwiftElTelemetryEventModule;
            
            private string _PinOutputClear;
            
            private string _PinOutputSet;
            
            private string _PinOutputSetFun;
            
            private string _PinOutputToggle;
            
            private string _TextAlignmentCenter;
            
            private string _TextAlignmentFull;
            
            private string _TextAlignmentLeft;
            
            private string _TextAlignmentRigth;
            
            private string _TextAlignmentScroll;
            
            private string _TextFontBold;
            
            private string _TextFontNormal;
            
            private string _TextAlignmentColon;
            
            private string _TextFontColon;
            
            private string _txtInput;
            
            private string _BrightnessDecrease;
            
            private string _BrightnessGoToMax;
            
            private string _BrightnessGoToMin;
            
            private string _BrightnessIncrease;
            
            private string _BrightnessReset;
            
            private string _BrightnessSetFun;
            
            private string _CallEnded;
            
            private string _CallInProgress;
            
            private string _SwiftElCallStatusModule;
            
            private string _SwiftElChannelStatusModule;
            
            private string _TxPowerSetFun;
            
            private string _DebugEnable;
            
            private string _txtDetails;
            
            private string _txtStep;
            
            private string _txtduration;
            
            private string _Pout1;
            
            private string _Pout2;
            
            private string _Pout3;
            
            private string _Pout4;
            
            private string _Pout5;
            
            private string _Pout6;
            
            private string _Pout7;
            
            private string _SwiftElFuncIncreaseReportPriority;
            
            private string _txtSendReportRalreNex;
            
            private string _txtYouCanNotDeleteSingleStep;
            
            private string _txtTypeColon;
            
            private string _txtAction_DisplayText_Template;
            
            private string _Tone1;
            
            private string _Tone10;
            
            private string _Tone2;
            
            private string _Tone3;
            
            private string _Tone4;
            
            private string _Tone5;
            
            private string _Tone6;
            
            private string _Tone7;
            
            private string _Tone8;
            
            private string _Tone9;
            
            private string _ToneTest1;
            
            private string _ToneTest2;
            
            private string _ToneTest3;
            
            private string _ToneTest4;
            
            private string _txtOnTheLine;
            
            private string _txtOfTheScreen;
            
            private string _LoneWorkerPause;
            
            private string _ManDownPause;
            
            private string _RegionBorderCrossedPause;
            
            private string _WiFiStatusPause;
            
            private string _txtOnLine;
            
            private string _txtPlayCapital;
            
            private string _txtToneXCapital;
            
            private string _txtThroughSpeaker;
            
            private string _txtSendAlarm;
            
            private string _txtAlarmToRalreNexServer;
            
            private string _txtSendTextMsgCapital;
            
            private string _txtToRadioX;
            
            private string _txtToRadioGroupX;
            
            private string _txtSetRadioScreenBrightnessCapital;
            
            private string _txtSetRadioScreenBrightness;
            
            private string _txtSwitchRadioToZoneChannel;
            
            private string _txt_channel;
            
            private string _txtActivateReportProfileCapital;
            
            private string _txtSetRadioTransmissionPowerCapital;
            
            private string _txtLowCapital;
            
            private string _txtHighCapital;
            
            private string _txtActivateNetworkProfile;
            
            private string _txtSendReportCapital;
            
            private string _txtWithInterrupt;
            
            private string _txtSendCapital;
            
            private string _txtWithParameter;
            
            private string _txtWithParameters;
            
            private string _txtOutputParam;
            
            private string _txtOfTelemetry;
            
            private string _Brightness;
            
            private string _PinAction;
            
            private string _Power;
            
            private string _WiFiConnected;
            
            private string _WiFiDisconnected;
            
            private string _txtPlayToneColon;
            
            private string _txtToneTypeColon;
            
            private string _txtMomentary;
            
            private string _txtRepetitive;
            
            private string _txtVolumeShiftColon;
            
            private string _txtInRadiostation;
            
            private string _txtActivateCapital;
            
            private string _txtImmidiatelyWithParams;
            
            private string _txtSendReport;
            
            private string _txtToRalreNex;
            
            private string _txtEventType;
            
            private string _txtCondition1;
            
            private string _txtTrigger;
            
            private string _txtCondition3;
            
            private string _txtDisable;
            
            private string _ButtonShortPress;
            
            private string _txtDeActivateAlarmOnRadio;
            
            private string _txtDeactivateCapital;
            
            private string _txtInfoManDownEvent;
            
            private string _txtInfoLoneWorkerEvent;
            
            private string _txtInfoNoMovementEvent;
            
            private string _txtInfoCrashDetectEvent;
            
            private string _txtInfoWiFiNetworkEvent;
            
            private string _txtInfoTelemetryEvent;
            
            private string _txtInfoGeofencingEvent;
            
            private string _txtInfoChannelChangeEvent;
            
            private string _txtInfoRadioButtonEvent;
            
            private string _txtInfoIncomingCallEvent;
            
            private string _txtInfoiBeaconEvent;
            
            private string _txtInfoSwiftEvent;
            
            private string _txtInfoRadioOnEvent;
            
            private string _txtInfoCallStatusModule;
            
            private string _txtInfoChannelSatusModule;
            
            private string _txtInfoStartOfDevice;
            
            private string _txtInfoUserEventModule;
            
            private string _SwiftElRolloverdetectModule;
            
            private string _txtEvenParity;
            
            private string _txtOddParity;
            
            private string _txtSpaceParity;
            
            private string _txtMarkParity;
            
            private string _txtNoParity;
            
            private string _txtGeofencingConditionTitle;
            
            private string _txtCondition4;
            
            private string _txtIn;
            
            private string _txtOut;
            
            private string _txtNotAssigned;
            
            private string _txtInRegion;
            
            private string _txtOutOfRegion;
            
            private string _txtInfoRolloverDetection;
            
            private string _txtInsufficientQuantityPoints;
            
            private string _txtRegionIsTooLarge65;
            
            private string _A200;
            
            private string _Ob;
            
            private string _txtDt200;
            
            private string _A200Ob;
            
            private string _IpPerepherial;
            
            private string _NonIpPerepherial;
            
            private string _OptionalBoard;
            
            private string _txtNoCallFeature;
            
            private string _txtSelectiveCall;
            
            private string _txtCallAlert;
            
            private string _txtPrivateCall;
            
            private string _txtPrivatePhoneCall;
            
            private string _txtGroupCall;
            
            private string _txtDispatchCall;
            
            private string _txtCallAlertWithVoice;
            
            private string _txtTelegramCall;
            
            private string _txtGroupPhoneCall;
            
            private string _txtBroadcastCall;
            
            private string _txtReadMemory;
            
            private string _txtOutOfRangeValue;
            
            private string _txtReadSessionsList;
            
            private string _txtFrom;
            
            private string _txtTo;
            
            private string _txtSessionsList;
            
            private string _txtCalls;
            
            private string _txtSessions;
            
            private string _txtCallDateTime;
            
            private string _txtCallType;
            
            private string _txtCallingSubscriber;
            
            private string _txtCalledSubscriber;
            
            private string _txtDurationD;
            
            private string _VoiceRecording;
            
            private string _txtNoSessionsFound;
            
            private string _txtSaveDots;
            
            private string _txtLoadingDots;
            
            private string _txtLastDay;
            
            private string _txtLastWeek;
            
            private string _txtLastMonth;
            
            private string _txtByPeriod;
            
            private string _txtCancelDownloading;
            
            private string _txtCancellingDots;
            
            private string _txtDownload;
            
            private string _txtState;
            
            private string _txtCall;
            
            private string _txtStartDate;
            
            private string _txtGroupBySession;
            
            private string _SwiftElTiedBeaconModule;
            
            private string _txtId;
            
            private string _SwiftElExtFuncLockPui;
            
            private string _SwiftElExtFuncLockPuiActiveText;
            
            private string _SwiftElExtFuncLockPuiInactiveText;
            
            private string _ToneSidetone;
            
            private string _ReadingDots;
            
            private string _txtCanceled;
            
            private string _txtClickToCollapse;
            
            private string _txtClickToExpand;
            
            private string _txtClickToCollapseAll;
            
            private string _txtClickToExpandAll;
            
            private string _txtInvalidValue;

            private string _SwiftElConditionGlobalLogical;

            private string _UserFlagNumber;

            private string _SwiftElFuncUdBitControl;

            private string _txtFlagCondition;

            private string _txtBeaconPresentCondition;

            private string _txtBeaconMajor;

            private string _txtBeaconMinor;

            private string _txtOn;

            private string _txtOff;

            private string _txtPins;

            private string _txtPin;

            private string _txtPinAmount;

            private string _txtEnableRegions;

            private string _txtGuardInterval;

            private string _txtLockRadioOn;

            private string _txtLockRadioOff;

            private string _txtMustSpecifyRegion;

            private string _txtPort;

            private string _txtTargetDevice;

            private string _txtActionAct;

            private string _txtBeaconPresentConditionTitle;

            private string _txtFlagConditionTitle;

            private string _txtInputConditionWindowTitle;

            private string _txtSpeedUnit_meter_sec;

            private string _txtSpeedUnit_km_hour;

            private string _txtSpeedUnit_MPH;

            private string _txtSpeedUnit_foot_sec;

            private string _txtSpeedUnit_knot;

            private string _txtMeasurementSystem;
            
            private string _txtSystemMetric;
            
            private string _txtSystemUS;
            
            private string _txtSystemNautical_Metric;
            
            private string _txtSystemNautical_US;
            
            private string _txtAcronymMetre;
            
            private string _txtAcronymMinute;
            
            private string _txtAcronymMillimetre;
            
            private string _txtAcronymDecimetre;
            
            private string _txtAcronymCentimetre;
            
            private string _txtAcronymKilometre;
            
            private string _txtAcronymInch;
            
            private string _txtAcronymFoot;
            
            private string _txtAcronymYard;
            
            private string _txtAcronymStatuteMile;
            
            private string _txtAcronymNauticalMile;
            
            private string _txtAcronymNauticalCable;
            
            private string _txtImport;
            
            private string _txtExport;
            
            private string _txtReplaceRegionFromKMLQuestion;
            
            private string _txtFileNotExist;
            
            private string _txtRegionsNotFound;
            
            private string _txtSetFlag;
            
            private string _txtToggleFlag;
            
            private string _txtSetFlagUppercase;
            
            private string _txtToggleFlagUppercase;
            
            private string _txtToSmallLetter;
            
            private string _txtTo_Russian_Bo;
            
            private string _txtPinOn;
            
            private string _txtPinOff;
            
            private string _iBeaconAssigned;
            
            private string _iBeaconUnassigned;
            
            private string _txtNewStepRestart;
            
            private string _txtStepRestart;
            
            private string _txtAddConditionBtn;
            
            private string _txtSendPueKeyAction;
            
            private string _txtPressKey;
            
            private string _txtBttnAccyNoDot;
            
            private string _txtBttnAccy1Dot;
            
            private string _txtBttnAccy2Dot;
            
            private string _txtTelemetryInput;

            private string _txtCheckConditionsToDelete;

            private string _txtDeleteConditionsTitle;

            private string _txtSelectConditionForEditTitle;

            private string _txtCheckConditionForEdit;

            private string _txtiBeaconInRange;

            private string _txtMajor;

            private string _txtMinor;

            private string _txtFlagIsOn;

            private string _txtFlagIsOff;

            private string _txtFlagOn;

            private string _txtFlagOff;

            private string _txtRegionsIntersectionErrorText;

            private string _txtRegionsIntersectionErrorTitle;

            private string _txtRuleNNNisDisabled_EnableRuleQuestion;

            private string _txtDoYouWantEnableRuleNNN;

            private string _txtDoYouWantEnableScenarioNNN;

            private string _txtIs;

            private string _txtEnabled;

            private string _txtDisabled;

            private string _txtRuleColon;

            private string _txtStateColon;
            
            private string _SwiftElUserModule;
            
            private string _txtDeallocateRadio;
            
            private string _txtStartStopScenarioAction;
            
            private string _txtStartRule;
            
            private string _txtExecuteUserRuleLowercase;
            
            private string _txtSetTelemetry;
            
            private string _txtToggleTelemetry;
            
            private string _txtToOn;
            
            private string _txtToOff;
            
            private string _txtMJ;
            
            private string _txtMI;
            
            private string _txtIf;
            
            private string _txtInRange;
            
            private string _txtiBeacon;
            
            private string _txtLocatedInside;
            
            private string _txtLocatedOutside;
            
            private string _txtStateIsOn;
            
            private string _txtStateIsOff;
            
            private string _txtPressButton;
            
            private string _txtAnd;
            
            private string _txtScenarios;
            
            private string _txtScenario_Info;
            
            private string _txtAddScenario;
            
            private string _txtEditScenario;
            
            private string _txtStart;
            
            private string _txtStop;
            
            private string _txtScenarioActionFunction;
            
            private string _txtScenario;
            
            private string _txtStartScenario;
            
            private string _txtStopScenario;
            
            private string _txtDisplayTextOnRadio;
            
            private string _txtDisplayTextLowercase;
            
            private string _txtChannelAndZoneCondition;
            
            private string _txtChannelAndZoneConditionTitle;
            
            private string _txtSelectedChannel;
            
            private string _txtTelemetry;
            
            private string _txtTelemetryii;

            private string _txtFileNameIsInvalid;

            private string _txtEmptyVoiceData;

            private string _txtNoAnswerFromDevice;

            private string _txtParameter;
            
            private string _txtCanNotDeleteScenarioDueItsUsed;
            
            private string _txtCanNotDeleteScenariosDueTheyUsed;
            
            private string _txtDeleteScenarioTitle;
            
            private string _txtCanNotDisableScenarioDueItsUsed;
            
            private string _txtCanNotDisableScenariosDueTheyUsed;
            
            private string _txtDisableScenarioTitle;
            
            private string _txtCanNotDeleteRegionDueItsUsed;

            private string _txtCanNotDeleteRegionsDueTheyUsed;

            private string _txtTokenNotInRange;

            private string _txtInvalidPeriod;

            private string _txtConditionAsIs;

            private string _txtGeoRoaming;

            private string _txtModule;

            private string _txtChangeVolume;

            private string _txtIncreaseVolume;

            private string _txtDecreaseVolume;

            private string _txtSetMaxVolume;

            private string _txtSetMinVolume;

            private string _txtChangeRadioChannel;

            private string _txtIncrementChannel;

            private string _txtDecrementChannel;

            private string _SwiftElPlcDataErrorEventModule;

            private string _SwiftElPlcDataChangedEventModule;

            private string _SwiftElDistanceMonitorModule;

            private string _txtDistanceMonitorEvent;

            private string _txtPlcDataErrorEvent;

            private string _txtPlcDataChangedEvent;

            private string _txtModbus;
            
            private string _txtModbusCoil;
            
            private string _txtModbusDiscreteInput;
            
            private string _txtModbusHoldingRegister;
            
            private string _txtModbusInputRegister;
            
            private string _txtModbusId;
            
            private string _txtModbusConnection;
            
            private string _txtModbusAddress;
            
            private string _txtDataType;

            private string _txtModbusCondition;

            private string _txtModbusValue;

            private string _txtLogical_Equal;

            private string _txtLogical_NotEqual;

            private string _txtLogical_GreaterOrEqual;

            private string _txtLogical_LessOrEqual;

            private string _txtLogical_Greater;

            private string _txtLogical_Less;

            private string _txtLogical_And;

            private string _txtLogical_NotAnd;

            private string _txtLogical_Or;

            private string _txtLogical_NotOr;

            private string _txtLogical_Xor;

            private string _txtLogical_NotXor;

            private string _iBeaconMajID;

            private string _iBeaconMinID;

            private string _iBeaconRssiThresholdColon;

            private string _SwiftElMenuEventModule;

            private string _txtCustomMenuItemDescription;

            private string _txtMenuItem;

            private string _SwiftElFuncSendDtfm;

            private string _txtPreamble;

            private string _txtTransmit;

            private string _txtDelay;

            private string _txtSequence;

            private string _txtRuleOrMenu;

            private string _SwiftElSafeDrivingModule;
            
            private string _txtSwiftElSafeDrivingModuleDescription;
            
            private string _txtThresholdAccelerationG_10;
            
            private string _txtAxis;
            
            private string _txtScenarioNNNIsDisabled_DoYouWantEnable;

            private string _txtmenu_item;

            private string _txtLongTransferToComputer_DoYouWantContinueQ;

            private string _txtDownloadVoiceSessionsTitle;

            private string _SwiftElFunSaveModuleEvent;

            private string _txtSwiftCallStates_Ended;

            private string _txtSwiftCallStates_StartedIncoming;

            private string _txtSwiftCallStates_StartedOutgoing;

            private string _txtMaxValueForRadioGroupIs65535;

            private string _txtMaxValueForRadioGroupIsNNN;

            private string _txtReplace;

            private string _txtImportRegionsTitle;

            private string _txtAny;

            private string _txtAllCall;

            private string _txtRadio;

            private string _txtPhone;

            private string _txtGroup;

            private string _txtiBeaconTracking;

            private string _txtiBeaconAllocation;

            private string _txtCANBusData;

            private string _txtCommunicatorModuleTitle;

            private string _txtLastLocation;

            private string _txtPretime_ms;

            private string _txtTxToneDuration_ms;

            private string _txtTxToneInterval_ms;
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            /// <summary>
            ///     Свойство изменяется
            /// </summary>
            /// <param name="name"> Имя свойства. </param>
            protected void OnPropertyChanged(string name) {
                if(PropertyChanged != null) {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
                }
            }
            
            public string txtRegionNameIsEmpty {
                get {
                    return _txtRegionNameIsEmpty;
                }
                set {
                    _txtRegionNameIsEmpty = value;
                    OnPropertyChanged("txtRegionNameIsEmpty");
                }
            }
            
            public string txtDuplicateRegionName {
                get {
                    return _txtDuplicateRegionName;
                }
                set {
                    _txtDuplicateRegionName = value;
                    OnPropertyChanged("txtDuplicateRegionName");
                }
            }
            
            public string txtInvalidRegionRadius {
                get {
                    return _txtInvalidRegionRadius;
                }
                set {
                    _txtInvalidRegionRadius = value;
                    OnPropertyChanged("txtInvalidRegionRadius");
                }
            }
            
            public string txtCancelEditingRegion {
                get {
                    return _txtCancelEditingRegion;
                }
                set {
                    _txtCancelEditingRegion = value;
                    OnPropertyChanged("txtCancelEditingRegion");
                }
            }
            
            public string txtCreatePolygonalRegion {
                get {
                    return _txtCreatePolygonalRegion;
                }
                set {
                    _txtCreatePolygonalRegion = value;
                    OnPropertyChanged("txtCreatePolygonalRegion");
                }
            }
            
            public string txtCreateRadialRegion {
                get {
                    return _txtCreateRadialRegion;
                }
                set {
                    _txtCreateRadialRegion = value;
                    OnPropertyChanged("txtCreateRadialRegion");
                }
            }
            
            public string txtEditMapConfigDots {
                get {
                    return _txtEditMapConfigDots;
                }
                set {
                    _txtEditMapConfigDots = value;
                    OnPropertyChanged("txtEditMapConfigDots");
                }
            }
            
            public string txtFinishEditingAndSaveRegion {
                get {
                    return _txtFinishEditingAndSaveRegion;
                }
                set {
                    _txtFinishEditingAndSaveRegion = value;
                    OnPropertyChanged("txtFinishEditingAndSaveRegion");
                }
            }
            
            public string txtKmBracket {
                get {
                    return _txtKmBracket;
                }
                set {
                    _txtKmBracket = value;
                    OnPropertyChanged("txtKmBracket");
                }
            }
            
            public string txtRegionNameColon {
                get {
                    return _txtRegionNameColon;
                }
                set {
                    _txtRegionNameColon = value;
                    OnPropertyChanged("txtRegionNameColon");
                }
            }
            
            public string txtRadiusColon {
                get {
                    return _txtRadiusColon;
                }
                set {
                    _txtRadiusColon = value;
                    OnPropertyChanged("txtRadiusColon");
                }
            }
            
            public string txtFilterColon {
                get {
                    return _txtFilterColon;
                }
                set {
                    _txtFilterColon = value;
                    OnPropertyChanged("txtFilterColon");
                }
            }
            
            public string txtClickMapToDrawRegion {
                get {
                    return _txtClickMapToDrawRegion;
                }
                set {
                    _txtClickMapToDrawRegion = value;
                    OnPropertyChanged("txtClickMapToDrawRegion");
                }
            }
            
            public string txtClickMapForCentralPointPositioning {
                get {
                    return _txtClickMapForCentralPointPositioning;
                }
                set {
                    _txtClickMapForCentralPointPositioning = value;
                    OnPropertyChanged("txtClickMapForCentralPointPositioning");
                }
            }
            
            public string txtRegionsListColon {
                get {
                    return _txtRegionsListColon;
                }
                set {
                    _txtRegionsListColon = value;
                    OnPropertyChanged("txtRegionsListColon");
                }
            }
            
            public string txtDeleteRegionsDots {
                get {
                    return _txtDeleteRegionsDots;
                }
                set {
                    _txtDeleteRegionsDots = value;
                    OnPropertyChanged("txtDeleteRegionsDots");
                }
            }
            
            public string txtDoYouWantDeleteRegionXXXQuestion {
                get {
                    return _txtDoYouWantDeleteRegionXXXQuestion;
                }
                set {
                    _txtDoYouWantDeleteRegionXXXQuestion = value;
                    OnPropertyChanged("txtDoYouWantDeleteRegionXXXQuestion");
                }
            }
            
            public string txtDeleteRegion {
                get {
                    return _txtDeleteRegion;
                }
                set {
                    _txtDeleteRegion = value;
                    OnPropertyChanged("txtDeleteRegion");
                }
            }
            
            public string txtDeleteRegions {
                get {
                    return _txtDeleteRegions;
                }
                set {
                    _txtDeleteRegions = value;
                    OnPropertyChanged("txtDeleteRegions");
                }
            }
            
            public string txtDoYouWantDeleteXXXRegionsQuestion {
                get {
                    return _txtDoYouWantDeleteXXXRegionsQuestion;
                }
                set {
                    _txtDoYouWantDeleteXXXRegionsQuestion = value;
                    OnPropertyChanged("txtDoYouWantDeleteXXXRegionsQuestion");
                }
            }
            
            public string txtNoSelectedRegions {
                get {
                    return _txtNoSelectedRegions;
                }
                set {
                    _txtNoSelectedRegions = value;
                    OnPropertyChanged("txtNoSelectedRegions");
                }
            }
            
            public string txtMinimizePanel {
                get {
                    return _txtMinimizePanel;
                }
                set {
                    _txtMinimizePanel = value;
                    OnPropertyChanged("txtMinimizePanel");
                }
            }
            
            public string txtRestorePanel {
                get {
                    return _txtRestorePanel;
                }
                set {
                    _txtRestorePanel = value;
                    OnPropertyChanged("txtRestorePanel");
                }
            }
        }
    }
}

namespace GALVETIX.Swift.WpfControls.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool2.LocalizationCore", "1.0.0.0")]
    public partial class Resources {
        internal const string localizationFileTemplate = @"Settings\lang.{0}.lxml";

        private static LocalizationReader localizationReader;

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture = new CultureInfo("en"); //здесь задается язык по умолчанию

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new RM(localizationReader);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                if (object.ReferenceEquals(resourceCulture, value)) {
                    return;
                }
                resourceCulture = value;
                if (object.ReferenceEquals(resourceCulture, null))
                {
                    resourceCulture = System.Globalization.CultureInfo.InvariantCulture;
                }
                localizationReader.ChangeLocalizationSourceFile(string.Format(localizationFileTemplate, resourceCulture.TwoLetterISOLanguageName));

                if (LocalizationCultureChangedEvent != null){ LocalizationCultureChangedEvent.Invoke(value); }
                
                UpdateProperties();
            }
        }

        static Resources()
        {
            localizationReader = new LocalizationReader();
            Instance = new Resources_DO();
            UpdateProperties();
        }

        public static event LocalizationCultureChangedDelegate LocalizationCultureChangedEvent;

        public static IResources_DO Instance { get; private set; }

        public static string txtRegionNameIsEmpty
        {
            get { return ResourceManager.GetString("txtRegionNameIsEmpty", resourceCulture); }
         }

        public static string txtDuplicateRegionName
        {
            get { return ResourceManager.GetString("txtDuplicateRegionName", resourceCulture); }
         }

        public static string txtCreateRadialRegion
        {
            get { return ResourceManager.GetString("txtCreateRadialRegion", resourceCulture); }
        }

        public static string txtCreatePolygonalRegion
        {
            get { return ResourceManager.GetString("txtCreatePolygonalRegion", resourceCulture); }
         }

        public static string txtInvalidRegionRadius
        {
            get { return ResourceManager.GetString("txtInvalidRegionRadius", resourceCulture); }
         }

        public static string txtCancelEditingRegion
        {
            get { return ResourceManager.GetString("txtCancelEditingRegion", resourceCulture); }
         }

        public static string txtEditMapConfigDots
        {
            get { return ResourceManager.GetString("txtEditMapConfigDots", resourceCulture); }
         }

        public static string txtFinishEditingAndSaveRegion
        {
            get { return ResourceManager.GetString("txtFinishEditingAndSaveRegion", resourceCulture); }
         }

        public static string txtKmBracket
        {
            get { return ResourceManager.GetString("txtKmBracket", resourceCulture); }
         }

        public static string txtRegionNameColon
        {
            get { return ResourceManager.GetString("txtRegionNameColon", resourceCulture); }
         }

        public static string txtRadiusColon
        {
            get { return ResourceManager.GetString("txtRadiusColon", resourceCulture); }
         }

        public static string txtFilterColon
        {
            get { return ResourceManager.GetString("txtFilterColon", resourceCulture); }
         }

        public static string txtClickMapToDrawRegion
        {
            get { return ResourceManager.GetString("txtClickMapToDrawRegion", resourceCulture); }
         }

        public static string txtClickMapForCentralPointPositioning
        {
            get { return ResourceManager.GetString("txtClickMapForCentralPointPositioning", resourceCulture); }
         }

        public static string txtRegionsListColon
        {
            get { return ResourceManager.GetString("txtRegionsListColon", resourceCulture); }
         }

        public static string txtDeleteRegionsDots
        {
            get { return ResourceManager.GetString("txtDeleteRegionsDots", resourceCulture); }
         }

        public static string txtDoYouWantDeleteRegionXXXQuestion
        {
            get { return ResourceManager.GetString("txtDoYouWantDeleteRegionXXXQuestion", resourceCulture); }
         }

        public static string txtDeleteRegion
        {
            get { return ResourceManager.GetString("txtDeleteRegion", resourceCulture); }
         }

        public static string txtDeleteRegions
        {
            get { return ResourceManager.GetString("txtDeleteRegions", resourceCulture); }
         }

        public static string txtDoYouWantDeleteXXXRegionsQuestion
        {
            get { return ResourceManager.GetString("txtDoYouWantDeleteXXXRegionsQuestion", resourceCulture); }
         }

        public static string txtNoSelectedRegions
        {
            get { return ResourceManager.GetString("txtNoSelectedRegions", resourceCulture); }
         }

        public static string txtMinimizePanel
        {
            get { return ResourceManager.GetString("txtMinimizePanel", resourceCulture); }
         }

        public static string txtRestorePanel
        {
            get { return ResourceManager.GetString("txtRestorePanel", resourceCulture); }
         }

        public static string txtEditRegion
        {
            get { return ResourceManager.GetString("txtEditRegion", resourceCulture); }
         }

        public static string txtMapConfiguration
        {
            get { return ResourceManager.GetString("txtMapConfiguration", resourceCulture); }
         }

        public static string txtSoftwareProductName
        {
            get { return ResourceManager.GetString("txtSoftwareProductName", resourceCulture); }
         }

        public static string GPSGridName
        {
            get { return ResourceManager.GetString("GPSGridName", resourceCulture); }
         }

        public static string txtMaximize
        {
            get { return ResourceManager.GetString("txtMaximize", resourceCulture); }
         }

        public static string txtMinimize
        {
            get { return ResourceManager.GetString("txtMinimize", resourceCulture); }
         }

        public static string txtRestoreDown
        {
            get { return ResourceManager.GetString("txtRestoreDown", resourceCulture); }
         }

        public static string txtClose
        {
            get { return ResourceManager.GetString("txtClose", resourceCulture); }
         }

        public static string txtOK
        {
            get { return ResourceManager.GetString("txtOK", resourceCulture); }
         }

        public static string txtNo
        {
            get { return ResourceManager.GetString("txtNo", resourceCulture); }
         }

        public static string txtYes
        {
            get { return ResourceManager.GetString("txtYes", resourceCulture); }
         }

        public static string txtCancel
        {
            get { return ResourceManager.GetString("txtCancel", resourceCulture); }
         }

        public static string txtError
        {
            get { return ResourceManager.GetString("txtError", resourceCulture); }
         }

        public static string headerRules
        {
            get { return ResourceManager.GetString("headerRules", resourceCulture); }
         }

        public static string txtAdd
        {
            get { return ResourceManager.GetString("txtAdd", resourceCulture); }
         }

        public static string txtEdit
        {
            get { return ResourceManager.GetString("txtEdit", resourceCulture); }
         }

        public static string txtCopy
        {
            get { return ResourceManager.GetString("txtCopy", resourceCulture); }
         }

        public static string txtEnable
        {
            get { return ResourceManager.GetString("txtEnable", resourceCulture); }
         }

        public static string txtDelete
        {
            get { return ResourceManager.GetString("txtDelete", resourceCulture); }
         }

        public static string txtIsEnabled
        {
            get { return ResourceManager.GetString("txtIsEnabled", resourceCulture); }
         }

        public static string SwiftElCrashdetectModule
        {
            get { return ResourceManager.GetString("SwiftElCrashdetectModule", resourceCulture); }
         }

        public static string SwiftElNomovementModule
        {
            get { return ResourceManager.GetString("SwiftElNomovementModule", resourceCulture); }
         }

        public static string SwiftElRegionControlModule
        {
            get { return ResourceManager.GetString("SwiftElRegionControlModule", resourceCulture); }
         }

        public static string SwiftElMandownModule
        {
            get { return ResourceManager.GetString("SwiftElMandownModule", resourceCulture); }
         }

        public static string SwiftElSpeedLimitModule
        {
            get { return ResourceManager.GetString("SwiftElSpeedLimitModule", resourceCulture); }
         }

        public static string txtSelectRuleColon
        {
            get { return ResourceManager.GetString("txtSelectRuleColon", resourceCulture); }
         }

        public static string txtCreateRule
        {
            get { return ResourceManager.GetString("txtCreateRule", resourceCulture); }
         }

        public static string txtEditRule
        {
            get { return ResourceManager.GetString("txtEditRule", resourceCulture); }
         }

        public static string Rule_Info
        {
            get { return ResourceManager.GetString("Rule_Info", resourceCulture); }
         }

        public static string Rule_Editor
        {
            get { return ResourceManager.GetString("Rule_Editor", resourceCulture); }
         }

        public static string txtRule
        {
            get { return ResourceManager.GetString("txtRule", resourceCulture); }
         }

        public static string txtActions
        {
            get { return ResourceManager.GetString("txtActions", resourceCulture); }
         }

        public static string txtNameColon
        {
            get { return ResourceManager.GetString("txtNameColon", resourceCulture); }
         }

        public static string txtThresholdAngleColon
        {
            get { return ResourceManager.GetString("txtThresholdAngleColon", resourceCulture); }
         }

        public static string txtPauseSecColon
        {
            get { return ResourceManager.GetString("txtPauseSecColon", resourceCulture); }
         }

        public static string txtEntering
        {
            get { return ResourceManager.GetString("txtEntering", resourceCulture); }
         }

        public static string txtLeaving
        {
            get { return ResourceManager.GetString("txtLeaving", resourceCulture); }
         }

        public static string txtManDownDescription
        {
            get { return ResourceManager.GetString("txtManDownDescription", resourceCulture); }
         }

        public static string txtRegionBorderCrossedDescription
        {
            get { return ResourceManager.GetString("txtRegionBorderCrossedDescription", resourceCulture); }
         }

        public static string txtSpeedLimitDescription
        {
            get { return ResourceManager.GetString("txtSpeedLimitDescription", resourceCulture); }
         }

        public static string txtNoMovementDescription
        {
            get { return ResourceManager.GetString("txtNoMovementDescription", resourceCulture); }
         }

        public static string AddToReportAndImmediatelyTransmit
        {
            get { return ResourceManager.GetString("AddToReportAndImmediatelyTransmit", resourceCulture); }
         }

        public static string AddToReportAndPriorityTransmit
        {
            get { return ResourceManager.GetString("AddToReportAndPriorityTransmit", resourceCulture); }
         }

        public static string AddToReportAndTransmit
        {
            get { return ResourceManager.GetString("AddToReportAndTransmit", resourceCulture); }
         }

        public static string AddToReportAndImmediatelyTransmit2
        {
            get { return ResourceManager.GetString("AddToReportAndImmediatelyTransmit2", resourceCulture); }
         }

        public static string AddToReportAndPriorityTransmit2
        {
            get { return ResourceManager.GetString("AddToReportAndPriorityTransmit2", resourceCulture); }
         }

        public static string AddToReportAndTransmit2
        {
            get { return ResourceManager.GetString("AddToReportAndTransmit2", resourceCulture); }
         }

        public static string Condition
        {
            get { return ResourceManager.GetString("Condition", resourceCulture); }
         }

        public static string Conditions
        {
            get { return ResourceManager.GetString("Conditions", resourceCulture); }
         }

        public static string SaveToMemory
        {
            get { return ResourceManager.GetString("SaveToMemory", resourceCulture); }
         }

        public static string txtCrashDetectAccelerationThreshold_g
        {
            get { return ResourceManager.GetString("txtCrashDetectAccelerationThreshold_g", resourceCulture); }
         }

        public static string txtCrashDetectWaitTime_sec
        {
            get { return ResourceManager.GetString("txtCrashDetectWaitTime_sec", resourceCulture); }
         }

        public static string txtCrashDetectMinimumExpectedAcceleration
        {
            get { return ResourceManager.GetString("txtCrashDetectMinimumExpectedAcceleration", resourceCulture); }
         }

        public static string txtCrashDetectControlTime_sec
        {
            get { return ResourceManager.GetString("txtCrashDetectControlTime_sec", resourceCulture); }
         }

        public static string txtNoMovementAccelerationThresholdColon
        {
            get { return ResourceManager.GetString("txtNoMovementAccelerationThresholdColon", resourceCulture); }
         }

        public static string txtNoMovementWaitTime_sec
        {
            get { return ResourceManager.GetString("txtNoMovementWaitTime_sec", resourceCulture); }
         }

        public static string txtSpeedColon
        {
            get { return ResourceManager.GetString("txtSpeedColon", resourceCulture); }
         }

        public static string txtSpeedLimitThresholdValue
        {
            get { return ResourceManager.GetString("txtSpeedLimitThresholdValue", resourceCulture); }
         }

        public static string txtGreaterThan
        {
            get { return ResourceManager.GetString("txtGreaterThan", resourceCulture); }
         }

        public static string txtLessThan
        {
            get { return ResourceManager.GetString("txtLessThan", resourceCulture); }
         }

        public static string txtActivateAlarmOnRadio
        {
            get { return ResourceManager.GetString("txtActivateAlarmOnRadio", resourceCulture); }
         }

        public static string txtActivateAlarmOnRadioLong
        {
            get { return ResourceManager.GetString("txtActivateAlarmOnRadioLong", resourceCulture); }
         }

        public static string txtAddAction
        {
            get { return ResourceManager.GetString("txtAddAction", resourceCulture); }
         }

        public static string txtPlayToneOnRadio
        {
            get { return ResourceManager.GetString("txtPlayToneOnRadio", resourceCulture); }
         }

        public static string txtSendAlarmToRalrenex
        {
            get { return ResourceManager.GetString("txtSendAlarmToRalrenex", resourceCulture); }
         }

        public static string txtSendText
        {
            get { return ResourceManager.GetString("txtSendText", resourceCulture); }
         }

        public static string txtSetRadioChannel
        {
            get { return ResourceManager.GetString("txtSetRadioChannel", resourceCulture); }
         }

        public static string txtRegionColon
        {
            get { return ResourceManager.GetString("txtRegionColon", resourceCulture); }
         }

        public static string SwiftElLoneworkerModule
        {
            get { return ResourceManager.GetString("SwiftElLoneworkerModule", resourceCulture); }
         }

        public static string RalrenexEvent
        {
            get { return ResourceManager.GetString("RalrenexEvent", resourceCulture); }
         }

        public static string Userevent1
        {
            get { return ResourceManager.GetString("Userevent1", resourceCulture); }
         }

        public static string During
        {
            get { return ResourceManager.GetString("During", resourceCulture); }
         }

        public static string PlayTone
        {
            get { return ResourceManager.GetString("PlayTone", resourceCulture); }
         }

        public static string RadioGroupId
        {
            get { return ResourceManager.GetString("RadioGroupId", resourceCulture); }
         }

        public static string RadioId
        {
            get { return ResourceManager.GetString("RadioId", resourceCulture); }
         }

        public static string SendTextMessage
        {
            get { return ResourceManager.GetString("SendTextMessage", resourceCulture); }
         }

        public static string SendTextOn
        {
            get { return ResourceManager.GetString("SendTextOn", resourceCulture); }
         }

        public static string String1
        {
            get { return ResourceManager.GetString("String1", resourceCulture); }
         }

        public static string String2
        {
            get { return ResourceManager.GetString("String2", resourceCulture); }
         }

        public static string String3
        {
            get { return ResourceManager.GetString("String3", resourceCulture); }
         }

        public static string String4
        {
            get { return ResourceManager.GetString("String4", resourceCulture); }
         }

        public static string String5
        {
            get { return ResourceManager.GetString("String5", resourceCulture); }
         }

        public static string Text
        {
            get { return ResourceManager.GetString("Text", resourceCulture); }
         }

        public static string txtRadioGroup
        {
            get { return ResourceManager.GetString("txtRadioGroup", resourceCulture); }
         }

        public static string txtRadiostation
        {
            get { return ResourceManager.GetString("txtRadiostation", resourceCulture); }
         }

        public static string Volume
        {
            get { return ResourceManager.GetString("Volume", resourceCulture); }
         }

        public static string txtDoYouWantDeleteRuleNNN
        {
            get { return ResourceManager.GetString("txtDoYouWantDeleteRuleNNN", resourceCulture); }
         }

        public static string txtDoYouWantDeleteXXXRules
        {
            get { return ResourceManager.GetString("txtDoYouWantDeleteXXXRules", resourceCulture); }
         }

        public static string txtDoYouWantDeleteScenarioNNN
        {
            get { return ResourceManager.GetString("txtDoYouWantDeleteScenarioNNN", resourceCulture); }
         }

        public static string txtDoYouWantDeleteXXXScenarios
        {
            get { return ResourceManager.GetString("txtDoYouWantDeleteXXXScenarios", resourceCulture); }
         }

        public static string txtDeleteRule
        {
            get { return ResourceManager.GetString("txtDeleteRule", resourceCulture); }
         }

        public static string txtDeleteRules
        {
            get { return ResourceManager.GetString("txtDeleteRules", resourceCulture); }
         }

        public static string txtStepDuration
        {
            get { return ResourceManager.GetString("txtStepDuration", resourceCulture); }
         }

        public static string txtSecDot
        {
            get { return ResourceManager.GetString("txtSecDot", resourceCulture); }
         }

        public static string txtUp
        {
            get { return ResourceManager.GetString("txtUp", resourceCulture); }
         }

        public static string txtDown
        {
            get { return ResourceManager.GetString("txtDown", resourceCulture); }
         }

        public static string txtSetReportSettings
        {
            get { return ResourceManager.GetString("txtSetReportSettings", resourceCulture); }
         }

        public static string txtChannelColon
        {
            get { return ResourceManager.GetString("txtChannelColon", resourceCulture); }
         }

        public static string txtZoneColon
        {
            get { return ResourceManager.GetString("txtZoneColon", resourceCulture); }
         }

        public static string txtLoneWorkerDescription
        {
            get { return ResourceManager.GetString("txtLoneWorkerDescription", resourceCulture); }
         }

        public static string txtNewStep
        {
            get { return ResourceManager.GetString("txtNewStep", resourceCulture); }
         }

        public static string txtRadioMobile
        {
            get { return ResourceManager.GetString("txtRadioMobile", resourceCulture); }
         }

        public static string txtRadioPortable
        {
            get { return ResourceManager.GetString("txtRadioPortable", resourceCulture); }
         }

        public static string StringColon
        {
            get { return ResourceManager.GetString("StringColon", resourceCulture); }
         }

        public static string txtPriorityColon
        {
            get { return ResourceManager.GetString("txtPriorityColon", resourceCulture); }
         }

        public static string txtProfileColon
        {
            get { return ResourceManager.GetString("txtProfileColon", resourceCulture); }
         }

        public static string txtRadioStationTypeColon
        {
            get { return ResourceManager.GetString("txtRadioStationTypeColon", resourceCulture); }
         }

        public static string txtSetReportProfile_TransportSettings
        {
            get { return ResourceManager.GetString("txtSetReportProfile_TransportSettings", resourceCulture); }
         }

        public static string txtReportProfile
        {
            get { return ResourceManager.GetString("txtReportProfile", resourceCulture); }
         }

        public static string txtGNSSReportCreation
        {
            get { return ResourceManager.GetString("txtGNSSReportCreation", resourceCulture); }
         }

        public static string txtAddGNSSDataEveryTime
        {
            get { return ResourceManager.GetString("txtAddGNSSDataEveryTime", resourceCulture); }
         }

        public static string txtAddGNSSDataEveryMeters
        {
            get { return ResourceManager.GetString("txtAddGNSSDataEveryMeters", resourceCulture); }
         }

        public static string txtAddDataAtMinimumDirectionChange
        {
            get { return ResourceManager.GetString("txtAddDataAtMinimumDirectionChange", resourceCulture); }
         }

        public static string txtReportSending
        {
            get { return ResourceManager.GetString("txtReportSending", resourceCulture); }
         }

        public static string txtSendReportEveryTime
        {
            get { return ResourceManager.GetString("txtSendReportEveryTime", resourceCulture); }
         }

        public static string txtSendReportEveryMeters
        {
            get { return ResourceManager.GetString("txtSendReportEveryMeters", resourceCulture); }
         }

        public static string txtSendingReportColon
        {
            get { return ResourceManager.GetString("txtSendingReportColon", resourceCulture); }
         }

        public static string txtNumberOfRetriesColon
        {
            get { return ResourceManager.GetString("txtNumberOfRetriesColon", resourceCulture); }
         }

        public static string txtRetryIntervalColon
        {
            get { return ResourceManager.GetString("txtRetryIntervalColon", resourceCulture); }
         }

        public static string txtAdvancedSettings
        {
            get { return ResourceManager.GetString("txtAdvancedSettings", resourceCulture); }
         }

        public static string txtSynchronizeWithRalreNexServerRequires52Later
        {
            get { return ResourceManager.GetString("txtSynchronizeWithRalreNexServerRequires52Later", resourceCulture); }
         }

        public static string txtSendBatteryLevelRequires52Later
        {
            get { return ResourceManager.GetString("txtSendBatteryLevelRequires52Later", resourceCulture); }
         }

        public static string txtSendTelemetryData
        {
            get { return ResourceManager.GetString("txtSendTelemetryData", resourceCulture); }
         }

        public static string txtSpecifyRalreNexServerReportSettings
        {
            get { return ResourceManager.GetString("txtSpecifyRalreNexServerReportSettings", resourceCulture); }
         }

        public static string txtDegreeSymbolInBracket
        {
            get { return ResourceManager.GetString("txtDegreeSymbolInBracket", resourceCulture); }
         }

        public static string txtMeterSymbolInBracket
        {
            get { return ResourceManager.GetString("txtMeterSymbolInBracket", resourceCulture); }
         }

        public static string txtSecondSymbolInBracket
        {
            get { return ResourceManager.GetString("txtSecondSymbolInBracket", resourceCulture); }
         }

        public static string GPSNoSend
        {
            get { return ResourceManager.GetString("GPSNoSend", resourceCulture); }
         }

        public static string GPSSend
        {
            get { return ResourceManager.GetString("GPSSend", resourceCulture); }
         }

        public static string GPSSendRevert
        {
            get { return ResourceManager.GetString("GPSSendRevert", resourceCulture); }
         }

        public static string txtActionColon
        {
            get { return ResourceManager.GetString("txtActionColon", resourceCulture); }
         }

        public static string SwiftElWiFiStatusModule
        {
            get { return ResourceManager.GetString("SwiftElWiFiStatusModule", resourceCulture); }
         }

        public static string BttnCombinedMenuAndOk
        {
            get { return ResourceManager.GetString("BttnCombinedMenuAndOk", resourceCulture); }
         }

        public static string BttnHomeBack
        {
            get { return ResourceManager.GetString("BttnHomeBack", resourceCulture); }
         }

        public static string BttnKeypad0
        {
            get { return ResourceManager.GetString("BttnKeypad0", resourceCulture); }
         }

        public static string BttnKeypad1
        {
            get { return ResourceManager.GetString("BttnKeypad1", resourceCulture); }
         }

        public static string BttnKeypad2
        {
            get { return ResourceManager.GetString("BttnKeypad2", resourceCulture); }
         }

        public static string BttnKeypad3
        {
            get { return ResourceManager.GetString("BttnKeypad3", resourceCulture); }
         }

        public static string BttnKeypad4
        {
            get { return ResourceManager.GetString("BttnKeypad4", resourceCulture); }
         }

        public static string BttnKeypad5
        {
            get { return ResourceManager.GetString("BttnKeypad5", resourceCulture); }
         }

        public static string BttnKeypad6
        {
            get { return ResourceManager.GetString("BttnKeypad6", resourceCulture); }
         }

        public static string BttnKeypad7
        {
            get { return ResourceManager.GetString("BttnKeypad7", resourceCulture); }
         }

        public static string BttnKeypad8
        {
            get { return ResourceManager.GetString("BttnKeypad8", resourceCulture); }
         }

        public static string BttnKeypad9
        {
            get { return ResourceManager.GetString("BttnKeypad9", resourceCulture); }
         }

        public static string BttnKeypadAstrx
        {
            get { return ResourceManager.GetString("BttnKeypadAstrx", resourceCulture); }
         }

        public static string BttnKeypadGrid
        {
            get { return ResourceManager.GetString("BttnKeypadGrid", resourceCulture); }
         }

        public static string BttnOnOff
        {
            get { return ResourceManager.GetString("BttnOnOff", resourceCulture); }
         }

        public static string BttnPortableSideBottom
        {
            get { return ResourceManager.GetString("BttnPortableSideBottom", resourceCulture); }
         }

        public static string BttnPortableSideMiddle
        {
            get { return ResourceManager.GetString("BttnPortableSideMiddle", resourceCulture); }
         }

        public static string BttnPortableSideTopPurple
        {
            get { return ResourceManager.GetString("BttnPortableSideTopPurple", resourceCulture); }
         }

        public static string BttnPtt
        {
            get { return ResourceManager.GetString("BttnPtt", resourceCulture); }
         }

        public static string BttnRadioOrange
        {
            get { return ResourceManager.GetString("BttnRadioOrange", resourceCulture); }
         }

        public static string BttnRadioProg1
        {
            get { return ResourceManager.GetString("BttnRadioProg1", resourceCulture); }
         }

        public static string BttnRadioProg2
        {
            get { return ResourceManager.GetString("BttnRadioProg2", resourceCulture); }
         }

        public static string BttnRadioProg3
        {
            get { return ResourceManager.GetString("BttnRadioProg3", resourceCulture); }
         }

        public static string BttnRadioProg4
        {
            get { return ResourceManager.GetString("BttnRadioProg4", resourceCulture); }
         }

        public static string BttnSelectOk
        {
            get { return ResourceManager.GetString("BttnSelectOk", resourceCulture); }
         }

        public static string ButtonLongPress
        {
            get { return ResourceManager.GetString("ButtonLongPress", resourceCulture); }
         }

        public static string ButtonRelease
        {
            get { return ResourceManager.GetString("ButtonRelease", resourceCulture); }
         }

        public static string SwiftElButtonSatusModule
        {
            get { return ResourceManager.GetString("SwiftElButtonSatusModule", resourceCulture); }
         }

        public static string txtButtonColon
        {
            get { return ResourceManager.GetString("txtButtonColon", resourceCulture); }
         }

        public static string txtButtonStateColon
        {
            get { return ResourceManager.GetString("txtButtonStateColon", resourceCulture); }
         }

        public static string txtType
        {
            get { return ResourceManager.GetString("txtType", resourceCulture); }
         }

        public static string txtEvent
        {
            get { return ResourceManager.GetString("txtEvent", resourceCulture); }
         }

        public static string txtCommonSettings
        {
            get { return ResourceManager.GetString("txtCommonSettings", resourceCulture); }
         }

        public static string SwiftElStartOfDeviceEventModule
        {
            get { return ResourceManager.GetString("SwiftElStartOfDeviceEventModule", resourceCulture); }
         }

        public static string txtVoiceAnnouncement
        {
            get { return ResourceManager.GetString("txtVoiceAnnouncement", resourceCulture); }
         }

        public static string txtVoiceAnnouncementColon
        {
            get { return ResourceManager.GetString("txtVoiceAnnouncementColon", resourceCulture); }
         }

        public static string VoiceAnnouncement1
        {
            get { return ResourceManager.GetString("VoiceAnnouncement1", resourceCulture); }
         }

        public static string VoiceAnnouncement10
        {
            get { return ResourceManager.GetString("VoiceAnnouncement10", resourceCulture); }
         }

        public static string VoiceAnnouncement11
        {
            get { return ResourceManager.GetString("VoiceAnnouncement11", resourceCulture); }
         }

        public static string VoiceAnnouncement12
        {
            get { return ResourceManager.GetString("VoiceAnnouncement12", resourceCulture); }
         }

        public static string VoiceAnnouncement13
        {
            get { return ResourceManager.GetString("VoiceAnnouncement13", resourceCulture); }
         }

        public static string VoiceAnnouncement14
        {
            get { return ResourceManager.GetString("VoiceAnnouncement14", resourceCulture); }
         }

        public static string VoiceAnnouncement15
        {
            get { return ResourceManager.GetString("VoiceAnnouncement15", resourceCulture); }
         }

        public static string VoiceAnnouncement2
        {
            get { return ResourceManager.GetString("VoiceAnnouncement2", resourceCulture); }
         }

        public static string VoiceAnnouncement3
        {
            get { return ResourceManager.GetString("VoiceAnnouncement3", resourceCulture); }
         }

        public static string VoiceAnnouncement4
        {
            get { return ResourceManager.GetString("VoiceAnnouncement4", resourceCulture); }
         }

        public static string VoiceAnnouncement5
        {
            get { return ResourceManager.GetString("VoiceAnnouncement5", resourceCulture); }
         }

        public static string VoiceAnnouncement6
        {
            get { return ResourceManager.GetString("VoiceAnnouncement6", resourceCulture); }
         }

        public static string VoiceAnnouncement7
        {
            get { return ResourceManager.GetString("VoiceAnnouncement7", resourceCulture); }
         }

        public static string VoiceAnnouncement8
        {
            get { return ResourceManager.GetString("VoiceAnnouncement8", resourceCulture); }
         }

        public static string VoiceAnnouncement9
        {
            get { return ResourceManager.GetString("VoiceAnnouncement9", resourceCulture); }
         }

        public static string SwiftElUserEventModule
        {
            get { return ResourceManager.GetString("SwiftElUserEventModule", resourceCulture); }
         }

        public static string Userevent2
        {
            get { return ResourceManager.GetString("Userevent2", resourceCulture); }
         }

        public static string Userevent3
        {
            get { return ResourceManager.GetString("Userevent3", resourceCulture); }
         }

        public static string Userevent4
        {
            get { return ResourceManager.GetString("Userevent4", resourceCulture); }
         }

        public static string UserEventColon
        {
            get { return ResourceManager.GetString("UserEventColon", resourceCulture); }
         }

        public static string UserEventParam1Colon
        {
            get { return ResourceManager.GetString("UserEventParam1Colon", resourceCulture); }
         }

        public static string UserEventParam2Colon
        {
            get { return ResourceManager.GetString("UserEventParam2Colon", resourceCulture); }
         }

        public static string UsereventW2Param1
        {
            get { return ResourceManager.GetString("UsereventW2Param1", resourceCulture); }
         }

        public static string UsereventW2Param2
        {
            get { return ResourceManager.GetString("UsereventW2Param2", resourceCulture); }
         }

        public static string UsereventW2Param3
        {
            get { return ResourceManager.GetString("UsereventW2Param3", resourceCulture); }
         }

        public static string UsereventW2Param4
        {
            get { return ResourceManager.GetString("UsereventW2Param4", resourceCulture); }
         }

        public static string UsereventWParam1
        {
            get { return ResourceManager.GetString("UsereventWParam1", resourceCulture); }
         }
    }
}

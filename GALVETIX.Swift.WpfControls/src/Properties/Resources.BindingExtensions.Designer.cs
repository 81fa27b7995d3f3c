namespace GALVETIX.Swift.WpfControls.Properties {

    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    public partial class Resources {
        /// <summary>
        /// Delegate LocalizationChanged
        /// </summary>
        /// <param name="Culture"></param>
        public delegate void LocalizationCultureChangedDelegate(System.Globalization.CultureInfo Culture);

        private partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged {

            public System.String txtRuleOrMenu {
                get {
                    return _txtRuleOrMenu;
                }
                set {
                    _txtRuleOrMenu = value;
                    OnPropertyChanged("txtRuleOrMenu");
                }
            }
            public System.String SwiftElSafeDrivingModule {
                get {
                    return _SwiftElSafeDrivingModule;
                }
                set {
                    _SwiftElSafeDrivingModule = value;
                    OnPropertyChanged("SwiftElSafeDrivingModule");
                }
            }
            public System.String txtSwiftElSafeDrivingModuleDescription {
                get {
                    return _txtSwiftElSafeDrivingModuleDescription;
                }
                set {
                    _txtSwiftElSafeDrivingModuleDescription = value;
                    OnPropertyChanged("txtSwiftElSafeDrivingModuleDescription");
                }
            }
            public System.String txtThresholdAccelerationG_10 {
                get {
                    return _txtThresholdAccelerationG_10;
                }
                set {
                    _txtThresholdAccelerationG_10 = value;
                    OnPropertyChanged("txtThresholdAccelerationG_10");
                }
            }
            public System.String txtAxis {
                get {
                    return _txtAxis;
                }
                set {
                    _txtAxis = value;
                    OnPropertyChanged("txtAxis");
                }
            }
            public System.String txtScenarioNNNIsDisabled_DoYouWantEnable {
                get {
                    return _txtScenarioNNNIsDisabled_DoYouWantEnable;
                }
                set {
                    _txtScenarioNNNIsDisabled_DoYouWantEnable = value;
                    OnPropertyChanged("txtScenarioNNNIsDisabled_DoYouWantEnable");
                }
            }
            public System.String txtmenu_item {
                get {
                    return _txtmenu_item;
                }
                set {
                    _txtmenu_item = value;
                    OnPropertyChanged("txtmenu_item");
                }
            }
            public System.String txtLongTransferToComputer_DoYouWantContinueQ {
                get {
                    return _txtLongTransferToComputer_DoYouWantContinueQ;
                }
                set {
                    _txtLongTransferToComputer_DoYouWantContinueQ = value;
                    OnPropertyChanged("txtLongTransferToComputer_DoYouWantContinueQ");
                }
            }
            public System.String txtDownloadVoiceSessionsTitle {
                get {
                    return _txtDownloadVoiceSessionsTitle;
                }
                set {
                    _txtDownloadVoiceSessionsTitle = value;
                    OnPropertyChanged("txtDownloadVoiceSessionsTitle");
                }
            }
            public System.String SwiftElFunSaveModuleEvent {
                get {
                    return _SwiftElFunSaveModuleEvent;
                }
                set {
                    _SwiftElFunSaveModuleEvent = value;
                    OnPropertyChanged("SwiftElFunSaveModuleEvent");
                }
            }
            public System.String txtSwiftCallStates_Ended {
                get {
                    return _txtSwiftCallStates_Ended;
                }
                set {
                    _txtSwiftCallStates_Ended = value;
                    OnPropertyChanged("txtSwiftCallStates_Ended");
                }
            }
            public System.String txtSwiftCallStates_StartedIncoming {
                get {
                    return _txtSwiftCallStates_StartedIncoming;
                }
                set {
                    _txtSwiftCallStates_StartedIncoming = value;
                    OnPropertyChanged("txtSwiftCallStates_StartedIncoming");
                }
            }
            public System.String txtSwiftCallStates_StartedOutgoing {
                get {
                    return _txtSwiftCallStates_StartedOutgoing;
                }
                set {
                    _txtSwiftCallStates_StartedOutgoing = value;
                    OnPropertyChanged("txtSwiftCallStates_StartedOutgoing");
                }
            }
            public System.String txtMaxValueForRadioGroupIs65535 {
                get {
                    return _txtMaxValueForRadioGroupIs65535;
                }
                set {
                    _txtMaxValueForRadioGroupIs65535 = value;
                    OnPropertyChanged("txtMaxValueForRadioGroupIs65535");
                }
            }
            public System.String txtMaxValueForRadioGroupIsNNN {
                get {
                    return _txtMaxValueForRadioGroupIsNNN;
                }
                set {
                    _txtMaxValueForRadioGroupIsNNN = value;
                    OnPropertyChanged("txtMaxValueForRadioGroupIsNNN");
                }
            }
            public System.String txtReplace {
                get {
                    return _txtReplace;
                }
                set {
                    _txtReplace = value;
                    OnPropertyChanged("txtReplace");
                }
            }
            public System.String txtImportRegionsTitle {
                get {
                    return _txtImportRegionsTitle;
                }
                set {
                    _txtImportRegionsTitle = value;
                    OnPropertyChanged("txtImportRegionsTitle");
                }
            }
            public System.String txtAny {
                get {
                    return _txtAny;
                }
                set {
                    _txtAny = value;
                    OnPropertyChanged("txtAny");
                }
            }
            public System.String txtAllCall {
                get {
                    return _txtAllCall;
                }
                set {
                    _txtAllCall = value;
                    OnPropertyChanged("txtAllCall");
                }
            }
            public System.String txtRadio {
                get {
                    return _txtRadio;
                }
                set {
                    _txtRadio = value;
                    OnPropertyChanged("txtRadio");
                }
            }
            public System.String txtPhone {
                get {
                    return _txtPhone;
                }
                set {
                    _txtPhone = value;
                    OnPropertyChanged("txtPhone");
                }
            }
            public System.String txtGroup {
                get {
                    return _txtGroup;
                }
                set {
                    _txtGroup = value;
                    OnPropertyChanged("txtGroup");
                }
            }
            public System.String txtiBeaconTracking {
                get {
                    return _txtiBeaconTracking;
                }
                set {
                    _txtiBeaconTracking = value;
                    OnPropertyChanged("txtiBeaconTracking");
                }
            }
            public System.String txtiBeaconAllocation {
                get {
                    return _txtiBeaconAllocation;
                }
                set {
                    _txtiBeaconAllocation = value;
                    OnPropertyChanged("txtiBeaconAllocation");
                }
            }
            public System.String txtCANBusData {
                get {
                    return _txtCANBusData;
                }
                set {
                    _txtCANBusData = value;
                    OnPropertyChanged("txtCANBusData");
                }
            }
            public System.String txtCommunicatorModuleTitle {
                get {
                    return _txtCommunicatorModuleTitle;
                }
                set {
                    _txtCommunicatorModuleTitle = value;
                    OnPropertyChanged("txtCommunicatorModuleTitle");
                }
            }
            public System.String txtLastLocation {
                get {
                    return _txtLastLocation;
                }
                set {
                    _txtLastLocation = value;
                    OnPropertyChanged("txtLastLocation");
                }
            }
            public System.String txtPretime_ms {
                get {
                    return _txtPretime_ms;
                }
                set {
                    _txtPretime_ms = value;
                    OnPropertyChanged("txtPretime_ms");
                }
            }
            public System.String txtTxToneDuration_ms {
                get {
                    return _txtTxToneDuration_ms;
                }
                set {
                    _txtTxToneDuration_ms = value;
                    OnPropertyChanged("txtTxToneDuration_ms");
                }
            }
            public System.String txtTxToneInterval_ms {
                get {
                    return _txtTxToneInterval_ms;
                }
                set {
                    _txtTxToneInterval_ms = value;
                    OnPropertyChanged("txtTxToneInterval_ms");
                }
            }
        }

    }

    /// <summary>
    /// ResourcesBindingExtension
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool2.LocalizationCore", "1.0.0.0")]
    public class ResourcesBindingExtension : System.Windows.Markup.MarkupExtension {
        public System.String ResourceKey {
            get;
            set;
        }
        public override System.Object ProvideValue(System.IServiceProvider serviceProvider) {
            System.Windows.Data.Binding b = ProvideBinding();
            System.Windows.Markup.IProvideValueTarget d = serviceProvider.GetService(typeof(System.Windows.Markup.IProvideValueTarget)) as System.Windows.Markup.IProvideValueTarget;
            if (d != null && d.TargetObject is System.Windows.Setter)
                return b;
            return b.ProvideValue(serviceProvider);
        }
        public System.Windows.Data.Binding ProvideBinding() {
            return new System.Windows.Data.Binding() { Source = Resources.Instance, Path = new System.Windows.PropertyPath(ResourceKey) };
        }
        public void SetBinding(System.Windows.DependencyObject target, System.Windows.DependencyProperty targetProperty) {
            System.Windows.Data.BindingOperations.SetBinding(target, targetProperty, ProvideBinding());
        }
        public string Value {
            get {
                return Resources.ResourceManager.GetString(ResourceKey, Resources.Culture);
            }
        }
    }

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}


namespace GALVETIX.Swift.WpfControls.Properties.Bindings {

    /// <summary>
    /// txtRegionNameIsEmpty
    /// </summary>
    public class txtRegionNameIsEmpty : ResourcesBindingExtension {
        public txtRegionNameIsEmpty() {
            ResourceKey = "txtRegionNameIsEmpty";
        }
    }

    /// <summary>
    /// txtDuplicateRegionName
    /// </summary>
    public class txtDuplicateRegionName : ResourcesBindingExtension {
        public txtDuplicateRegionName() {
            ResourceKey = "txtDuplicateRegionName";
        }
    }

    /// <summary>
    /// txtInvalidRegionRadius
    /// </summary>
    public class txtInvalidRegionRadius : ResourcesBindingExtension {
        public txtInvalidRegionRadius() {
            ResourceKey = "txtInvalidRegionRadius";
        }
    }

    /// <summary>
    /// txtCancelEditingRegion
    /// </summary>
    public class txtCancelEditingRegion : ResourcesBindingExtension {
        public txtCancelEditingRegion() {
            ResourceKey = "txtCancelEditingRegion";
        }
    }

    /// <summary>
    /// txtCreatePolygonalRegion
    /// </summary>
    public class txtCreatePolygonalRegion : ResourcesBindingExtension {
        public txtCreatePolygonalRegion() {
            ResourceKey = "txtCreatePolygonalRegion";
        }
    }

    /// <summary>
    /// txtCreateRadialRegion
    /// </summary>
    public class txtCreateRadialRegion : ResourcesBindingExtension {
        public txtCreateRadialRegion() {
            ResourceKey = "txtCreateRadialRegion";
        }
    }

    /// <summary>
    /// txtEditMapConfigDots
    /// </summary>
    public class txtEditMapConfigDots : ResourcesBindingExtension {
        public txtEditMapConfigDots() {
            ResourceKey = "txtEditMapConfigDots";
        }
    }

    /// <summary>
    /// txtFinishEditingAndSaveRegion
    /// </summary>
    public class txtFinishEditingAndSaveRegion : ResourcesBindingExtension {
        public txtFinishEditingAndSaveRegion() {
            ResourceKey = "txtFinishEditingAndSaveRegion";
        }
    }

    /// <summary>
    /// txtKmBracket
    /// </summary>
    public class txtKmBracket : ResourcesBindingExtension {
        public txtKmBracket() {
            ResourceKey = "txtKmBracket";
        }
    }

    /// <summary>
    /// txtRegionNameColon
    /// </summary>
    public class txtRegionNameColon : ResourcesBindingExtension {
        public txtRegionNameColon() {
            ResourceKey = "txtRegionNameColon";
        }
    }

    /// <summary>
    /// txtRadiusColon
    /// </summary>
    public class txtRadiusColon : ResourcesBindingExtension {
        public txtRadiusColon() {
            ResourceKey = "txtRadiusColon";
        }
    }

    /// <summary>
    /// txtFilterColon
    /// </summary>
    public class txtFilterColon : ResourcesBindingExtension {
        public txtFilterColon() {
            ResourceKey = "txtFilterColon";
        }
    }

    /// <summary>
    /// txtClickMapToDrawRegion
    /// </summary>
    public class txtClickMapToDrawRegion : ResourcesBindingExtension {
        public txtClickMapToDrawRegion() {
            ResourceKey = "txtClickMapToDrawRegion";
        }
    }

    /// <summary>
    /// txtClickMapForCentralPointPositioning
    /// </summary>
    public class txtClickMapForCentralPointPositioning : ResourcesBindingExtension {
        public txtClickMapForCentralPointPositioning() {
            ResourceKey = "txtClickMapForCentralPointPositioning";
        }
    }

    /// <summary>
    /// txtRegionsListColon
    /// </summary>
    public class txtRegionsListColon : ResourcesBindingExtension {
        public txtRegionsListColon() {
            ResourceKey = "txtRegionsListColon";
        }
    }

    /// <summary>
    /// txtDeleteRegionsDots
    /// </summary>
    public class txtDeleteRegionsDots : ResourcesBindingExtension {
        public txtDeleteRegionsDots() {
            ResourceKey = "txtDeleteRegionsDots";
        }
    }

    /// <summary>
    /// txtDoYouWantDeleteRegionXXXQuestion
    /// </summary>
    public class txtDoYouWantDeleteRegionXXXQuestion : ResourcesBindingExtension {
        public txtDoYouWantDeleteRegionXXXQuestion() {
            ResourceKey = "txtDoYouWantDeleteRegionXXXQuestion";
        }
    }

    /// <summary>
    /// txtDeleteRegion
    /// </summary>
    public class txtDeleteRegion : ResourcesBindingExtension {
        public txtDeleteRegion() {
            ResourceKey = "txtDeleteRegion";
        }
    }

    /// <summary>
    /// txtDeleteRegions
    /// </summary>
    public class txtDeleteRegions : ResourcesBindingExtension {
        public txtDeleteRegions() {
            ResourceKey = "txtDeleteRegions";
        }
    }

    /// <summary>
    /// txtDoYouWantDeleteXXXRegionsQuestion
    /// </summary>
    public class txtDoYouWantDeleteXXXRegionsQuestion : ResourcesBindingExtension {
        public txtDoYouWantDeleteXXXRegionsQuestion() {
            ResourceKey = "txtDoYouWantDeleteXXXRegionsQuestion";
        }
    }

    /// <summary>
    /// txtNoSelectedRegions
    /// </summary>
    public class txtNoSelectedRegions : ResourcesBindingExtension {
        public txtNoSelectedRegions() {
            ResourceKey = "txtNoSelectedRegions";
        }
    }

    /// <summary>
    /// txtMinimizePanel
    /// </summary>
    public class txtMinimizePanel : ResourcesBindingExtension {
        public txtMinimizePanel() {
            ResourceKey = "txtMinimizePanel";
        }
    }

    /// <summary>
    /// txtRestorePanel
    /// </summary>
    public class txtRestorePanel : ResourcesBindingExtension {
        public txtRestorePanel() {
            ResourceKey = "txtRestorePanel";
        }
    }

    /// <summary>
    /// txtEditRegion
    /// </summary>
    public class txtEditRegion : ResourcesBindingExtension {
        public txtEditRegion() {
            ResourceKey = "txtEditRegion";
        }
    }

    /// <summary>
    /// txtMapConfiguration
    /// </summary>
    public class txtMapConfiguration : ResourcesBindingExtension {
        public txtMapConfiguration() {
            ResourceKey = "txtMapConfiguration";
        }
    }

    /// <summary>
    /// txtSoftwareProductName
    /// </summary>
    public class txtSoftwareProductName : ResourcesBindingExtension {
        public txtSoftwareProductName() {
            ResourceKey = "txtSoftwareProductName";
        }
    }

    /// <summary>
    /// GPSGridName
    /// </summary>
    public class GPSGridName : ResourcesBindingExtension {
        public GPSGridName() {
            ResourceKey = "GPSGridName";
        }
    }

    /// <summary>
    /// txtMaximize
    /// </summary>
    public class txtMaximize : ResourcesBindingExtension {
        public txtMaximize() {
            ResourceKey = "txtMaximize";
        }
    }

    /// <summary>
    /// txtMinimize
    /// </summary>
    public class txtMinimize : ResourcesBindingExtension {
        public txtMinimize() {
            ResourceKey = "txtMinimize";
        }
    }

    /// <summary>
    /// txtRestoreDown
    /// </summary>
    public class txtRestoreDown : ResourcesBindingExtension {
        public txtRestoreDown() {
            ResourceKey = "txtRestoreDown";
        }
    }

    /// <summary>
    /// txtClose
    /// </summary>
    public class txtClose : ResourcesBindingExtension {
        public txtClose() {
            ResourceKey = "txtClose";
        }
    }

    /// <summary>
    /// txtOK
    /// </summary>
    public class txtOK : ResourcesBindingExtension {
        public txtOK() {
            ResourceKey = "txtOK";
        }
    }

    /// <summary>
    /// txtNo
    /// </summary>
    public class txtNo : ResourcesBindingExtension {
        public txtNo() {
            ResourceKey = "txtNo";
        }
    }

    /// <summary>
    /// txtYes
    /// </summary>
    public class txtYes : ResourcesBindingExtension {
        public txtYes() {
            ResourceKey = "txtYes";
        }
    }

    /// <summary>
    /// txtCancel
    /// </summary>
    public class txtCancel : ResourcesBindingExtension {
        public txtCancel() {
            ResourceKey = "txtCancel";
        }
    }

    /// <summary>
    /// txtError
    /// </summary>
    public class txtError : ResourcesBindingExtension {
        public txtError() {
            ResourceKey = "txtError";
        }
    }

    /// <summary>
    /// headerRules
    /// </summary>
    public class headerRules : ResourcesBindingExtension {
        public headerRules() {
            ResourceKey = "headerRules";
        }
    }

    /// <summary>
    /// txtAdd
    /// </summary>
    public class txtAdd : ResourcesBindingExtension {
        public txtAdd() {
            ResourceKey = "txtAdd";
        }
    }

    /// <summary>
    /// txtEdit
    /// </summary>
    public class txtEdit : ResourcesBindingExtension {
        public txtEdit() {
            ResourceKey = "txtEdit";
        }
    }

    /// <summary>
    /// txtCopy
    /// </summary>
    public class txtCopy : ResourcesBindingExtension {
        public txtCopy() {
            ResourceKey = "txtCopy";
        }
    }

    /// <summary>
    /// txtEnable
    /// </summary>
    public class txtEnable : ResourcesBindingExtension {
        public txtEnable() {
            ResourceKey = "txtEnable";
        }
    }

    /// <summary>
    /// txtDelete
    /// </summary>
    public class txtDelete : ResourcesBindingExtension {
        public txtDelete() {
            ResourceKey = "txtDelete";
        }
    }

    /// <summary>
    /// txtIsEnabled
    /// </summary>
    public class txtIsEnabled : ResourcesBindingExtension {
        public txtIsEnabled() {
            ResourceKey = "txtIsEnabled";
        }
    }

    /// <summary>
    /// SwiftElCrashdetectModule
    /// </summary>
    public class SwiftElCrashdetectModule : ResourcesBindingExtension {
        public SwiftElCrashdetectModule() {
            ResourceKey = "SwiftElCrashdetectModule";
        }
    }

    /// <summary>
    /// SwiftElNomovementModule
    /// </summary>
    public class SwiftElNomovementModule : ResourcesBindingExtension {
        public SwiftElNomovementModule() {
            ResourceKey = "SwiftElNomovementModule";
        }
    }

    /// <summary>
    /// SwiftElRegionControlModule
    /// </summary>
    public class SwiftElRegionControlModule : ResourcesBindingExtension {
        public SwiftElRegionControlModule() {
            ResourceKey = "SwiftElRegionControlModule";
        }
    }

    /// <summary>
    /// SwiftElMandownModule
    /// </summary>
    public class SwiftElMandownModule : ResourcesBindingExtension {
        public SwiftElMandownModule() {
            ResourceKey = "SwiftElMandownModule";
        }
    }

    /// <summary>
    /// SwiftElSpeedLimitModule
    /// </summary>
    public class SwiftElSpeedLimitModule : ResourcesBindingExtension {
        public SwiftElSpeedLimitModule() {
            ResourceKey = "SwiftElSpeedLimitModule";
        }
    }

    /// <summary>
    /// txtSelectRuleColon
    /// </summary>
    public class txtSelectRuleColon : ResourcesBindingExtension {
        public txtSelectRuleColon() {
            ResourceKey = "txtSelectRuleColon";
        }
    }

    /// <summary>
    /// txtCreateRule
    /// </summary>
    public class txtCreateRule : ResourcesBindingExtension {
        public txtCreateRule() {
            ResourceKey = "txtCreateRule";
        }
    }

    /// <summary>
    /// txtEditRule
    /// </summary>
    public class txtEditRule : ResourcesBindingExtension {
        public txtEditRule() {
            ResourceKey = "txtEditRule";
        }
    }

    /// <summary>
    /// Rule_Info
    /// </summary>
    public class Rule_Info : ResourcesBindingExtension {
        public Rule_Info() {
            ResourceKey = "Rule_Info";
        }
    }

    /// <summary>
    /// Rule_Editor
    /// </summary>
    public class Rule_Editor : ResourcesBindingExtension {
        public Rule_Editor() {
            ResourceKey = "Rule_Editor";
        }
    }

    /// <summary>
    /// txtRule
    /// </summary>
    public class txtRule : ResourcesBindingExtension {
        public txtRule() {
            ResourceKey = "txtRule";
        }
    }

    /// <summary>
    /// txtActions
    /// </summary>
    public class txtActions : ResourcesBindingExtension {
        public txtActions() {
            ResourceKey = "txtActions";
        }
    }

    /// <summary>
    /// txtNameColon
    /// </summary>
    public class txtNameColon : ResourcesBindingExtension {
        public txtNameColon() {
            ResourceKey = "txtNameColon";
        }
    }

    /// <summary>
    /// txtThresholdAngleColon
    /// </summary>
    public class txtThresholdAngleColon : ResourcesBindingExtension {
        public txtThresholdAngleColon() {
            ResourceKey = "txtThresholdAngleColon";
        }
    }

    /// <summary>
    /// txtPauseSecColon
    /// </summary>
    public class txtPauseSecColon : ResourcesBindingExtension {
        public txtPauseSecColon() {
            ResourceKey = "txtPauseSecColon";
        }
    }

    /// <summary>
    /// txtEntering
    /// </summary>
    public class txtEntering : ResourcesBindingExtension {
        public txtEntering() {
            ResourceKey = "txtEntering";
        }
    }

    /// <summary>
    /// txtLeaving
    /// </summary>
    public class txtLeaving : ResourcesBindingExtension {
        public txtLeaving() {
            ResourceKey = "txtLeaving";
        }
    }

    /// <summary>
    /// txtManDownDescription
    /// </summary>
    public class txtManDownDescription : ResourcesBindingExtension {
        public txtManDownDescription() {
            ResourceKey = "txtManDownDescription";
        }
    }

    /// <summary>
    /// txtRegionBorderCrossedDescription
    /// </summary>
    public class txtRegionBorderCrossedDescription : ResourcesBindingExtension {
        public txtRegionBorderCrossedDescription() {
            ResourceKey = "txtRegionBorderCrossedDescription";
        }
    }

    /// <summary>
    /// txtSpeedLimitDescription
    /// </summary>
    public class txtSpeedLimitDescription : ResourcesBindingExtension {
        public txtSpeedLimitDescription() {
            ResourceKey = "txtSpeedLimitDescription";
        }
    }

    /// <summary>
    /// txtNoMovementDescription
    /// </summary>
    public class txtNoMovementDescription : ResourcesBindingExtension {
        public txtNoMovementDescription() {
            ResourceKey = "txtNoMovementDescription";
        }
    }

    /// <summary>
    /// AddToReportAndImmediatelyTransmit
    /// </summary>
    public class AddToReportAndImmediatelyTransmit : ResourcesBindingExtension {
        public AddToReportAndImmediatelyTransmit() {
            ResourceKey = "AddToReportAndImmediatelyTransmit";
        }
    }

    /// <summary>
    /// AddToReportAndPriorityTransmit
    /// </summary>
    public class AddToReportAndPriorityTransmit : ResourcesBindingExtension {
        public AddToReportAndPriorityTransmit() {
            ResourceKey = "AddToReportAndPriorityTransmit";
        }
    }

    /// <summary>
    /// AddToReportAndTransmit
    /// </summary>
    public class AddToReportAndTransmit : ResourcesBindingExtension {
        public AddToReportAndTransmit() {
            ResourceKey = "AddToReportAndTransmit";
        }
    }

    /// <summary>
    /// AddToReportAndImmediatelyTransmit2
    /// </summary>
    public class AddToReportAndImmediatelyTransmit2 : ResourcesBindingExtension {
        public AddToReportAndImmediatelyTransmit2() {
            ResourceKey = "AddToReportAndImmediatelyTransmit2";
        }
    }

    /// <summary>
    /// AddToReportAndPriorityTransmit2
    /// </summary>
    public class AddToReportAndPriorityTransmit2 : ResourcesBindingExtension {
        public AddToReportAndPriorityTransmit2() {
            ResourceKey = "AddToReportAndPriorityTransmit2";
        }
    }

    /// <summary>
    /// AddToReportAndTransmit2
    /// </summary>
    public class AddToReportAndTransmit2 : ResourcesBindingExtension {
        public AddToReportAndTransmit2() {
            ResourceKey = "AddToReportAndTransmit2";
        }
    }

    /// <summary>
    /// Condition
    /// </summary>
    public class Condition : ResourcesBindingExtension {
        public Condition() {
            ResourceKey = "Condition";
        }
    }

    /// <summary>
    /// Conditions
    /// </summary>
    public class Conditions : ResourcesBindingExtension {
        public Conditions() {
            ResourceKey = "Conditions";
        }
    }

    /// <summary>
    /// SaveToMemory
    /// </summary>
    public class SaveToMemory : ResourcesBindingExtension {
        public SaveToMemory() {
            ResourceKey = "SaveToMemory";
        }
    }

    /// <summary>
    /// txtCrashDetectAccelerationThreshold_g
    /// </summary>
    public class txtCrashDetectAccelerationThreshold_g : ResourcesBindingExtension {
        public txtCrashDetectAccelerationThreshold_g() {
            ResourceKey = "txtCrashDetectAccelerationThreshold_g";
        }
    }

    /// <summary>
    /// txtCrashDetectWaitTime_sec
    /// </summary>
    public class txtCrashDetectWaitTime_sec : ResourcesBindingExtension {
        public txtCrashDetectWaitTime_sec() {
            ResourceKey = "txtCrashDetectWaitTime_sec";
        }
    }

    /// <summary>
    /// txtCrashDetectMinimumExpectedAcceleration
    /// </summary>
    public class txtCrashDetectMinimumExpectedAcceleration : ResourcesBindingExtension {
        public txtCrashDetectMinimumExpectedAcceleration() {
            ResourceKey = "txtCrashDetectMinimumExpectedAcceleration";
        }
    }

    /// <summary>
    /// txtCrashDetectControlTime_sec
    /// </summary>
    public class txtCrashDetectControlTime_sec : ResourcesBindingExtension {
        public txtCrashDetectControlTime_sec() {
            ResourceKey = "txtCrashDetectControlTime_sec";
        }
    }

    /// <summary>
    /// txtNoMovementAccelerationThresholdColon
    /// </summary>
    public class txtNoMovementAccelerationThresholdColon : ResourcesBindingExtension {
        public txtNoMovementAccelerationThresholdColon() {
            ResourceKey = "txtNoMovementAccelerationThresholdColon";
        }
    }

    /// <summary>
    /// txtNoMovementWaitTime_sec
    /// </summary>
    public class txtNoMovementWaitTime_sec : ResourcesBindingExtension {
        public txtNoMovementWaitTime_sec() {
            ResourceKey = "txtNoMovementWaitTime_sec";
        }
    }

    /// <summary>
    /// txtSpeedColon
    /// </summary>
    public class txtSpeedColon : ResourcesBindingExtension {
        public txtSpeedColon() {
            ResourceKey = "txtSpeedColon";
        }
    }

    /// <summary>
    /// txtSpeedLimitThresholdValue
    /// </summary>
    public class txtSpeedLimitThresholdValue : ResourcesBindingExtension {
        public txtSpeedLimitThresholdValue() {
            ResourceKey = "txtSpeedLimitThresholdValue";
        }
    }

    /// <summary>
    /// txtGreaterThan
    /// </summary>
    public class txtGreaterThan : ResourcesBindingExtension {
        public txtGreaterThan() {
            ResourceKey = "txtGreaterThan";
        }
    }

    /// <summary>
    /// txtLessThan
    /// </summary>
    public class txtLessThan : ResourcesBindingExtension {
        public txtLessThan() {
            ResourceKey = "txtLessThan";
        }
    }

    /// <summary>
    /// txtActivateAlarmOnRadio
    /// </summary>
    public class txtActivateAlarmOnRadio : ResourcesBindingExtension {
        public txtActivateAlarmOnRadio() {
            ResourceKey = "txtActivateAlarmOnRadio";
        }
    }

    /// <summary>
    /// txtActivateAlarmOnRadioLong
    /// </summary>
    public class txtActivateAlarmOnRadioLong : ResourcesBindingExtension {
        public txtActivateAlarmOnRadioLong() {
            ResourceKey = "txtActivateAlarmOnRadioLong";
        }
    }

    /// <summary>
    /// txtAddAction
    /// </summary>
    public class txtAddAction : ResourcesBindingExtension {
        public txtAddAction() {
            ResourceKey = "txtAddAction";
        }
    }

    /// <summary>
    /// txtPlayToneOnRadio
    /// </summary>
    public class txtPlayToneOnRadio : ResourcesBindingExtension {
        public txtPlayToneOnRadio() {
            ResourceKey = "txtPlayToneOnRadio";
        }
    }

    /// <summary>
    /// txtSendAlarmToRalrenex
    /// </summary>
    public class txtSendAlarmToRalrenex : ResourcesBindingExtension {
        public txtSendAlarmToRalrenex() {
            ResourceKey = "txtSendAlarmToRalrenex";
        }
    }

    /// <summary>
    /// txtSendText
    /// </summary>
    public class txtSendText : ResourcesBindingExtension {
        public txtSendText() {
            ResourceKey = "txtSendText";
        }
    }

    /// <summary>
    /// txtSetRadioChannel
    /// </summary>
    public class txtSetRadioChannel : ResourcesBindingExtension {
        public txtSetRadioChannel() {
            ResourceKey = "txtSetRadioChannel";
        }
    }

    /// <summary>
    /// txtRegionColon
    /// </summary>
    public class txtRegionColon : ResourcesBindingExtension {
        public txtRegionColon() {
            ResourceKey = "txtRegionColon";
        }
    }

    /// <summary>
    /// SwiftElLoneworkerModule
    /// </summary>
    public class SwiftElLoneworkerModule : ResourcesBindingExtension {
        public SwiftElLoneworkerModule() {
            ResourceKey = "SwiftElLoneworkerModule";
        }
    }

    /// <summary>
    /// RalrenexEvent
    /// </summary>
    public class RalrenexEvent : ResourcesBindingExtension {
        public RalrenexEvent() {
            ResourceKey = "RalrenexEvent";
        }
    }

    /// <summary>
    /// Userevent1
    /// </summary>
    public class Userevent1 : ResourcesBindingExtension {
        public Userevent1() {
            ResourceKey = "Userevent1";
        }
    }

    /// <summary>
    /// During
    /// </summary>
    public class During : ResourcesBindingExtension {
        public During() {
            ResourceKey = "During";
        }
    }

    /// <summary>
    /// PlayTone
    /// </summary>
    public class PlayTone : ResourcesBindingExtension {
        public PlayTone() {
            ResourceKey = "PlayTone";
        }
    }

    /// <summary>
    /// RadioGroupId
    /// </summary>
    public class RadioGroupId : ResourcesBindingExtension {
        public RadioGroupId() {
            ResourceKey = "RadioGroupId";
        }
    }

    /// <summary>
    /// RadioId
    /// </summary>
    public class RadioId : ResourcesBindingExtension {
        public RadioId() {
            ResourceKey = "RadioId";
        }
    }

    /// <summary>
    /// SendTextMessage
    /// </summary>
    public class SendTextMessage : ResourcesBindingExtension {
        public SendTextMessage() {
            ResourceKey = "SendTextMessage";
        }
    }

    /// <summary>
    /// SendTextOn
    /// </summary>
    public class SendTextOn : ResourcesBindingExtension {
        public SendTextOn() {
            ResourceKey = "SendTextOn";
        }
    }

    /// <summary>
    /// String1
    /// </summary>
    public class String1 : ResourcesBindingExtension {
        public String1() {
            ResourceKey = "String1";
        }
    }

    /// <summary>
    /// String2
    /// </summary>
    public class String2 : ResourcesBindingExtension {
        public String2() {
            ResourceKey = "String2";
        }
    }

    /// <summary>
    /// String3
    /// </summary>
    public class String3 : ResourcesBindingExtension {
        public String3() {
            ResourceKey = "String3";
        }
    }

    /// <summary>
    /// String4
    /// </summary>
    public class String4 : ResourcesBindingExtension {
        public String4() {
            ResourceKey = "String4";
        }
    }

    /// <summary>
    /// String5
    /// </summary>
    public class String5 : ResourcesBindingExtension {
        public String5() {
            ResourceKey = "String5";
        }
    }

    /// <summary>
    /// Text
    /// </summary>
    public class Text : ResourcesBindingExtension {
        public Text() {
            ResourceKey = "Text";
        }
    }

    /// <summary>
    /// txtRadioGroup
    /// </summary>
    public class txtRadioGroup : ResourcesBindingExtension {
        public txtRadioGroup() {
            ResourceKey = "txtRadioGroup";
        }
    }

    /// <summary>
    /// txtRadiostation
    /// </summary>
    public class txtRadiostation : ResourcesBindingExtension {
        public txtRadiostation() {
            ResourceKey = "txtRadiostation";
        }
    }

    /// <summary>
    /// Volume
    /// </summary>
    public class Volume : ResourcesBindingExtension {
        public Volume() {
            ResourceKey = "Volume";
        }
    }

    /// <summary>
    /// txtDoYouWantDeleteRuleNNN
    /// </summary>
    public class txtDoYouWantDeleteRuleNNN : ResourcesBindingExtension {
        public txtDoYouWantDeleteRuleNNN() {
            ResourceKey = "txtDoYouWantDeleteRuleNNN";
        }
    }

    /// <summary>
    /// txtDoYouWantDeleteXXXRules
    /// </summary>
    public class txtDoYouWantDeleteXXXRules : ResourcesBindingExtension {
        public txtDoYouWantDeleteXXXRules() {
            ResourceKey = "txtDoYouWantDeleteXXXRules";
        }
    }

    /// <summary>
    /// txtDoYouWantDeleteScenarioNNN
    /// </summary>
    public class txtDoYouWantDeleteScenarioNNN : ResourcesBindingExtension {
        public txtDoYouWantDeleteScenarioNNN() {
            ResourceKey = "txtDoYouWantDeleteScenarioNNN";
        }
    }

    /// <summary>
    /// txtDoYouWantDeleteXXXScenarios
    /// </summary>
    public class txtDoYouWantDeleteXXXScenarios : ResourcesBindingExtension {
        public txtDoYouWantDeleteXXXScenarios() {
            ResourceKey = "txtDoYouWantDeleteXXXScenarios";
        }
    }

    /// <summary>
    /// txtDeleteRule
    /// </summary>
    public class txtDeleteRule : ResourcesBindingExtension {
        public txtDeleteRule() {
            ResourceKey = "txtDeleteRule";
        }
    }

    /// <summary>
    /// txtDeleteRules
    /// </summary>
    public class txtDeleteRules : ResourcesBindingExtension {
        public txtDeleteRules() {
            ResourceKey = "txtDeleteRules";
        }
    }

    /// <summary>
    /// txtStepDuration
    /// </summary>
    public class txtStepDuration : ResourcesBindingExtension {
        public txtStepDuration() {
            ResourceKey = "txtStepDuration";
        }
    }

    /// <summary>
    /// txtSecDot
    /// </summary>
    public class txtSecDot : ResourcesBindingExtension {
        public txtSecDot() {
            ResourceKey = "txtSecDot";
        }
    }

    /// <summary>
    /// txtUp
    /// </summary>
    public class txtUp : ResourcesBindingExtension {
        public txtUp() {
            ResourceKey = "txtUp";
        }
    }

    /// <summary>
    /// txtDown
    /// </summary>
    public class txtDown : ResourcesBindingExtension {
        public txtDown() {
            ResourceKey = "txtDown";
        }
    }

    /// <summary>
    /// txtSetReportSettings
    /// </summary>
    public class txtSetReportSettings : ResourcesBindingExtension {
        public txtSetReportSettings() {
            ResourceKey = "txtSetReportSettings";
        }
    }

    /// <summary>
    /// txtChannelColon
    /// </summary>
    public class txtChannelColon : ResourcesBindingExtension {
        public txtChannelColon() {
            ResourceKey = "txtChannelColon";
        }
    }

    /// <summary>
    /// txtZoneColon
    /// </summary>
    public class txtZoneColon : ResourcesBindingExtension {
        public txtZoneColon() {
            ResourceKey = "txtZoneColon";
        }
    }

    /// <summary>
    /// txtLoneWorkerDescription
    /// </summary>
    public class txtLoneWorkerDescription : ResourcesBindingExtension {
        public txtLoneWorkerDescription() {
            ResourceKey = "txtLoneWorkerDescription";
        }
    }

    /// <summary>
    /// txtNewStep
    /// </summary>
    public class txtNewStep : ResourcesBindingExtension {
        public txtNewStep() {
            ResourceKey = "txtNewStep";
        }
    }

    /// <summary>
    /// txtRadioMobile
    /// </summary>
    public class txtRadioMobile : ResourcesBindingExtension {
        public txtRadioMobile() {
            ResourceKey = "txtRadioMobile";
        }
    }

    /// <summary>
    /// txtRadioPortable
    /// </summary>
    public class txtRadioPortable : ResourcesBindingExtension {
        public txtRadioPortable() {
            ResourceKey = "txtRadioPortable";
        }
    }

    /// <summary>
    /// StringColon
    /// </summary>
    public class StringColon : ResourcesBindingExtension {
        public StringColon() {
            ResourceKey = "StringColon";
        }
    }

    /// <summary>
    /// txtPriorityColon
    /// </summary>
    public class txtPriorityColon : ResourcesBindingExtension {
        public txtPriorityColon() {
            ResourceKey = "txtPriorityColon";
        }
    }

    /// <summary>
    /// txtProfileColon
    /// </summary>
    public class txtProfileColon : ResourcesBindingExtension {
        public txtProfileColon() {
            ResourceKey = "txtProfileColon";
        }
    }

    /// <summary>
    /// txtRadioStationTypeColon
    /// </summary>
    public class txtRadioStationTypeColon : ResourcesBindingExtension {
        public txtRadioStationTypeColon() {
            ResourceKey = "txtRadioStationTypeColon";
        }
    }

    /// <summary>
    /// txtSetReportProfile_TransportSettings
    /// </summary>
    public class txtSetReportProfile_TransportSettings : ResourcesBindingExtension {
        public txtSetReportProfile_TransportSettings() {
            ResourceKey = "txtSetReportProfile_TransportSettings";
        }
    }

    /// <summary>
    /// txtReportProfile
    /// </summary>
    public class txtReportProfile : ResourcesBindingExtension {
        public txtReportProfile() {
            ResourceKey = "txtReportProfile";
        }
    }

    /// <summary>
    /// txtGNSSReportCreation
    /// </summary>
    public class txtGNSSReportCreation : ResourcesBindingExtension {
        public txtGNSSReportCreation() {
            ResourceKey = "txtGNSSReportCreation";
        }
    }

    /// <summary>
    /// txtAddGNSSDataEveryTime
    /// </summary>
    public class txtAddGNSSDataEveryTime : ResourcesBindingExtension {
        public txtAddGNSSDataEveryTime() {
            ResourceKey = "txtAddGNSSDataEveryTime";
        }
    }

    /// <summary>
    /// txtAddGNSSDataEveryMeters
    /// </summary>
    public class txtAddGNSSDataEveryMeters : ResourcesBindingExtension {
        public txtAddGNSSDataEveryMeters() {
            ResourceKey = "txtAddGNSSDataEveryMeters";
        }
    }

    /// <summary>
    /// txtAddDataAtMinimumDirectionChange
    /// </summary>
    public class txtAddDataAtMinimumDirectionChange : ResourcesBindingExtension {
        public txtAddDataAtMinimumDirectionChange() {
            ResourceKey = "txtAddDataAtMinimumDirectionChange";
        }
    }

    /// <summary>
    /// txtReportSending
    /// </summary>
    public class txtReportSending : ResourcesBindingExtension {
        public txtReportSending() {
            ResourceKey = "txtReportSending";
        }
    }

    /// <summary>
    /// txtSendReportEveryTime
    /// </summary>
    public class txtSendReportEveryTime : ResourcesBindingExtension {
        public txtSendReportEveryTime() {
            ResourceKey = "txtSendReportEveryTime";
        }
    }
}

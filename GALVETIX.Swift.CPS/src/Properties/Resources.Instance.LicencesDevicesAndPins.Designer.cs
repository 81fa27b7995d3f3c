#pragma warning disable 1591

namespace GALVETIX.Swift.CPS.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///  Source structure
        /// </summary>
        private partial class Resources_DO : IResources_DO, global::System.ComponentModel.INotifyPropertyChanged {
                        
            public string SelectScenarioPage_ActivationProductResult_Failed {
                get {
                    return _SelectScenarioPage_ActivationProductResult_Failed;
                }
                set {
                    _SelectScenarioPage_ActivationProductResult_Failed = value;
                    OnPropertyChanged("SelectScenarioPage_ActivationProductResult_Failed");
                }
            }
            
            public string SelectScenarioPage_ActivationProductResult_Success {
                get {
                    return _SelectScenarioPage_ActivationProductResult_Success;
                }
                set {
                    _SelectScenarioPage_ActivationProductResult_Success = value;
                    OnPropertyChanged("SelectScenarioPage_ActivationProductResult_Success");
                }
            }
            
            public string SelectScenarioPage_DeviceErrorCode_NotExistsErrorCode {
                get {
                    return _SelectScenarioPage_DeviceErrorCode_NotExistsErrorCode;
                }
                set {
                    _SelectScenarioPage_DeviceErrorCode_NotExistsErrorCode = value;
                    OnPropertyChanged("SelectScenarioPage_DeviceErrorCode_NotExistsErrorCode");
                }
            }
            
            public string SelectScenarioPage_HeaderAnnotation {
                get {
                    return _SelectScenarioPage_HeaderAnnotation;
                }
                set {
                    _SelectScenarioPage_HeaderAnnotation = value;
                    OnPropertyChanged("SelectScenarioPage_HeaderAnnotation");
                }
            }
            
            public string SelectScenarioPage_LicenseKeyValidationResult_KeyFits {
                get {
                    return _SelectScenarioPage_LicenseKeyValidationResult_KeyFits;
                }
                set {
                    _SelectScenarioPage_LicenseKeyValidationResult_KeyFits = value;
                    OnPropertyChanged("SelectScenarioPage_LicenseKeyValidationResult_KeyFits");
                }
            }
            
            public string SelectScenarioPage_LicenseKeyValidationResult_KeyNotFits {
                get {
                    return _SelectScenarioPage_LicenseKeyValidationResult_KeyNotFits;
                }
                set {
                    _SelectScenarioPage_LicenseKeyValidationResult_KeyNotFits = value;
                    OnPropertyChanged("SelectScenarioPage_LicenseKeyValidationResult_KeyNotFits");
                }
            }
            
            public string SelectScenarioPage_LookProductsScenarioAnnotation {
                get {
                    return _SelectScenarioPage_LookProductsScenarioAnnotation;
                }
                set {
                    _SelectScenarioPage_LookProductsScenarioAnnotation = value;
                    OnPropertyChanged("SelectScenarioPage_LookProductsScenarioAnnotation");
                }
            }
            
            public string SelectScenarioPage_LookProductsScenarioRadioButton {
                get {
                    return _SelectScenarioPage_LookProductsScenarioRadioButton;
                }
                set {
                    _SelectScenarioPage_LookProductsScenarioRadioButton = value;
                    OnPropertyChanged("SelectScenarioPage_LookProductsScenarioRadioButton");
                }
            }
            
            public string SelectScenarioPage_PageName {
                get {
                    return _SelectScenarioPage_PageName;
                }
                set {
                    _SelectScenarioPage_PageName = value;
                    OnPropertyChanged("SelectScenarioPage_PageName");
                }
            }
            
            public string SelectScenarioPage_RestoreProductsResult_Failed {
                get {
                    return _SelectScenarioPage_RestoreProductsResult_Failed;
                }
                set {
                    _SelectScenarioPage_RestoreProductsResult_Failed = value;
                    OnPropertyChanged("SelectScenarioPage_RestoreProductsResult_Failed");
                }
            }
            
            public string SelectScenarioPage_RestoreProductsResult_Success {
                get {
                    return _SelectScenarioPage_RestoreProductsResult_Success;
                }
                set {
                    _SelectScenarioPage_RestoreProductsResult_Success = value;
                    OnPropertyChanged("SelectScenarioPage_RestoreProductsResult_Success");
                }
            }
            
            public string SelectScenarioPage_WelcomeHeader {
                get {
                    return _SelectScenarioPage_WelcomeHeader;
                }
                set {
                    _SelectScenarioPage_WelcomeHeader = value;
                    OnPropertyChanged("SelectScenarioPage_WelcomeHeader");
                }
            }
            
            public string SelectScenarioPage_YouCanAlso_TextBlock {
                get {
                    return _SelectScenarioPage_YouCanAlso_TextBlock;
                }
                set {
                    _SelectScenarioPage_YouCanAlso_TextBlock = value;
                    OnPropertyChanged("SelectScenarioPage_YouCanAlso_TextBlock");
                }
            }
            
            public string StatusBar_ServiceStatus_IsServiceAlive {
                get {
                    return _StatusBar_ServiceStatus_IsServiceAlive;
                }
                set {
                    _StatusBar_ServiceStatus_IsServiceAlive = value;
                    OnPropertyChanged("StatusBar_ServiceStatus_IsServiceAlive");
                }
            }
            
            public string StatusBar_ServiceStatus_IsServiceDead {
                get {
                    return _StatusBar_ServiceStatus_IsServiceDead;
                }
                set {
                    _StatusBar_ServiceStatus_IsServiceDead = value;
                    OnPropertyChanged("StatusBar_ServiceStatus_IsServiceDead");
                }
            }
            
            public string CanLog_Info {
                get {
                    return _CanLog_Info;
                }
                set {
                    _CanLog_Info = value;
                    OnPropertyChanged("CanLog_Info");
                }
            }
            
            public string Licens_Info {
                get {
                    return _Licens_Info;
                }
                set {
                    _Licens_Info = value;
                    OnPropertyChanged("Licens_Info");
                }
            }
            
            public string ReportSet_Info {
                get {
                    return _ReportSet_Info;
                }
                set {
                    _ReportSet_Info = value;
                    OnPropertyChanged("ReportSet_Info");
                }
            }
            
            public string Ruke_Info {
                get {
                    return _Ruke_Info;
                }
                set {
                    _Ruke_Info = value;
                    OnPropertyChanged("Ruke_Info");
                }
            }
            
            public string RuleEditor_Info {
                get {
                    return _RuleEditor_Info;
                }
                set {
                    _RuleEditor_Info = value;
                    OnPropertyChanged("RuleEditor_Info");
                }
            }
            
            public string ReportSet_Editor {
                get {
                    return _ReportSet_Editor;
                }
                set {
                    _ReportSet_Editor = value;
                    OnPropertyChanged("ReportSet_Editor");
                }
            }
            
            public string CanLog_Filtre {
                get {
                    return _CanLog_Filtre;
                }
                set {
                    _CanLog_Filtre = value;
                    OnPropertyChanged("CanLog_Filtre");
                }
            }
            
            public string CanLog_Collapseall {
                get {
                    return _CanLog_Collapseall;
                }
                set {
                    _CanLog_Collapseall = value;
                    OnPropertyChanged("CanLog_Collapseall");
                }
            }
            
            public string CanLog_Showall {
                get {
                    return _CanLog_Showall;
                }
                set {
                    _CanLog_Showall = value;
                    OnPropertyChanged("CanLog_Showall");
                }
            }
            
            public string CanLog_Divider {
                get {
                    return _CanLog_Divider;
                }
                set {
                    _CanLog_Divider = value;
                    OnPropertyChanged("CanLog_Divider");
                }
            }
            
            public string DeviceMode {
                get {
                    return _DeviceMode;
                }
                set {
                    _DeviceMode = value;
                    OnPropertyChanged("DeviceMode");
                }
            }
            
            public string WriteOtherTypeDevice {
                get {
                    return _WriteOtherTypeDevice;
                }
                set {
                    _WriteOtherTypeDevice = value;
                    OnPropertyChanged("WriteOtherTypeDevice");
                }
            }
            
            public string C {
                get {
                    return _C;
                }
                set {
                    _C = value;
                    OnPropertyChanged("C");
                }
            }
            
            public string Hour {
                get {
                    return _Hour;
                }
                set {
                    _Hour = value;
                    OnPropertyChanged("Hour");
                }
            }
            
            public string kg {
                get {
                    return _kg;
                }
                set {
                    _kg = value;
                    OnPropertyChanged("kg");
                }
            }
            
            public string km {
                get {
                    return _km;
                }
                set {
                    _km = value;
                    OnPropertyChanged("km");
                }
            }
            
            public string km_h {
                get {
                    return _km_h;
                }
                set {
                    _km_h = value;
                    OnPropertyChanged("km_h");
                }
            }
            
            public string liter {
                get {
                    return _liter;
                }
                set {
                    _liter = value;
                    OnPropertyChanged("liter");
                }
            }
            
            public string rpm {
                get {
                    return _rpm;
                }
                set {
                    _rpm = value;
                    OnPropertyChanged("rpm");
                }
            }
            
            public string CanLog_HeaderL {
                get {
                    return _CanLog_HeaderL;
                }
                set {
                    _CanLog_HeaderL = value;
                    OnPropertyChanged("CanLog_HeaderL");
                }
            }
            
            public string CanLog_HeaderR {
                get {
                    return _CanLog_HeaderR;
                }
                set {
                    _CanLog_HeaderR = value;
                    OnPropertyChanged("CanLog_HeaderR");
                }
            }
            
            public string CanLogCondition {
                get {
                    return _CanLogCondition;
                }
                set {
                    _CanLogCondition = value;
                    OnPropertyChanged("CanLogCondition");
                }
            }
            
            public string CanLogThrechold {
                get {
                    return _CanLogThrechold;
                }
                set {
                    _CanLogThrechold = value;
                    OnPropertyChanged("CanLogThrechold");
                }
            }
            
            public string CanLogTimer {
                get {
                    return _CanLogTimer;
                }
                set {
                    _CanLogTimer = value;
                    OnPropertyChanged("CanLogTimer");
                }
            }
            
            public string CanLogTrigerr {
                get {
                    return _CanLogTrigerr;
                }
                set {
                    _CanLogTrigerr = value;
                    OnPropertyChanged("CanLogTrigerr");
                }
            }
            
            public string precents {
                get {
                    return _precents;
                }
                set {
                    _precents = value;
                    OnPropertyChanged("precents");
                }
            }
            
            public string CanLog_AgriculturalMachinery {
                get {
                    return _CanLog_AgriculturalMachinery;
                }
                set {
                    _CanLog_AgriculturalMachinery = value;
                    OnPropertyChanged("CanLog_AgriculturalMachinery");
                }
            }
            
            public string CanLog_CommercialTransportation {
                get {
                    return _CanLog_CommercialTransportation;
                }
                set {
                    _CanLog_CommercialTransportation = value;
                    OnPropertyChanged("CanLog_CommercialTransportation");
                }
            }
            
            public string CanLog_Common {
                get {
                    return _CanLog_Common;
                }
                set {
                    _CanLog_Common = value;
                    OnPropertyChanged("CanLog_Common");
                }
            }
            
            public string UpdateCanNotSupport {
                get {
                    return _UpdateCanNotSupport;
                }
                set {
                    _UpdateCanNotSupport = value;
                    OnPropertyChanged("UpdateCanNotSupport");
                }
            }
            
            public string UpdateFirmawareNotSuccess {
                get {
                    return _UpdateFirmawareNotSuccess;
                }
                set {
                    _UpdateFirmawareNotSuccess = value;
                    OnPropertyChanged("UpdateFirmawareNotSuccess");
                }
            }
            
            public string UpdateFirmawareSuccess {
                get {
                    return _UpdateFirmawareSuccess;
                }
                set {
                    _UpdateFirmawareSuccess = value;
                    OnPropertyChanged("UpdateFirmawareSuccess");
                }
            }
            
            public string CanLog_CheckParames {
                get {
                    return _CanLog_CheckParames;
                }
                set {
                    _CanLog_CheckParames = value;
                    OnPropertyChanged("CanLog_CheckParames");
                }
            }
            
            public string CanLog_Select {
                get {
                    return _CanLog_Select;
                }
                set {
                    _CanLog_Select = value;
                    OnPropertyChanged("CanLog_Select");
                }
            }
            
            public string QueryOpen {
                get {
                    return _QueryOpen;
                }
                set {
                    _QueryOpen = value;
                    OnPropertyChanged("QueryOpen");
                }
            }
            
            public string QuerySettings {
                get {
                    return _QuerySettings;
                }
                set {
                    _QuerySettings = value;
                    OnPropertyChanged("QuerySettings");
                }
            }
            
            public string SetDefault {
                get {
                    return _SetDefault;
                }
                set {
                    _SetDefault = value;
                    OnPropertyChanged("SetDefault");
                }
            }
            
            public string _msg_device_NotFound {
                get {
                    return __msg_device_NotFound;
                }
                set {
                    __msg_device_NotFound = value;
                    OnPropertyChanged("_msg_device_NotFound");
                }
            }
            
            public string CanNotReadToDevice {
                get {
                    return _CanNotReadToDevice;
                }
                set {
                    _CanNotReadToDevice = value;
                    OnPropertyChanged("CanNotReadToDevice");
                }
            }
            
            public string LicenseDemo {
                get {
                    return _LicenseDemo;
                }
                set {
                    _LicenseDemo = value;
                    OnPropertyChanged("LicenseDemo");
                }
            }
            
            public string LicenseNotDemo {
                get {
                    return _LicenseNotDemo;
                }
                set {
                    _LicenseNotDemo = value;
                    OnPropertyChanged("LicenseNotDemo");
                }
            }
            
            public string LicenseNotRestore {
                get {
                    return _LicenseNotRestore;
                }
                set {
                    _LicenseNotRestore = value;
                    OnPropertyChanged("LicenseNotRestore");
                }
            }
            
            public string LicenseProductActivate {
                get {
                    return _LicenseProductActivate;
                }
                set {
                    _LicenseProductActivate = value;
                    OnPropertyChanged("LicenseProductActivate");
                }
            }
            
            public string LicenseProductNotActivate {
                get {
                    return _LicenseProductNotActivate;
                }
                set {
                    _LicenseProductNotActivate = value;
                    OnPropertyChanged("LicenseProductNotActivate");
                }
            }
            
            public string LicenseRestore {
                get {
                    return _LicenseRestore;
                }
                set {
                    _LicenseRestore = value;
                    OnPropertyChanged("LicenseRestore");
                }
            }
            
            public string AdditionalInfo {
                get {
                    return _AdditionalInfo;
                }
                set {
                    _AdditionalInfo = value;
                    OnPropertyChanged("AdditionalInfo");
                }
            }
            
            public string Check {
                get {
                    return _Check;
                }
                set {
                    _Check = value;
                    OnPropertyChanged("Check");
                }
            }
            
            public string Swift232 {
                get {
                    return _Swift232;
                }
                set {
                    _Swift232 = value;
                    OnPropertyChanged("Swift232");
                }
            }
            
            public string SWIFTAGENT {
                get {
                    return _SWIFTAGENT;
                }
                set {
                    _SWIFTAGENT = value;
                    OnPropertyChanged("SWIFTAGENT");
                }
            }
            
            public string SWIFTANALOGAGENT {
                get {
                    return _SWIFTANALOGAGENT;
                }
                set {
                    _SWIFTANALOGAGENT = value;
                    OnPropertyChanged("SWIFTANALOGAGENT");
                }
            }
            
            public string SWIFTBEACON {
                get {
                    return _SWIFTBEACON;
                }
                set {
                    _SWIFTBEACON = value;
                    OnPropertyChanged("SWIFTBEACON");
                }
            }
            
            public string SwiftNrfObGate {
                get {
                    return _SwiftNrfObGate;
                }
                set {
                    _SwiftNrfObGate = value;
                    OnPropertyChanged("SwiftNrfObGate");
                }
            }
            
            public string SWIFTOB {
                get {
                    return _SWIFTOB;
                }
                set {
                    _SWIFTOB = value;
                    OnPropertyChanged("SWIFTOB");
                }
            }
            
            public string SWIFTOBTEST {
                get {
                    return _SWIFTOBTEST;
                }
                set {
                    _SWIFTOBTEST = value;
                    OnPropertyChanged("SWIFTOBTEST");
                }
            }
            
            public string SwiftUsbObGate {
                get {
                    return _SwiftUsbObGate;
                }
                set {
                    _SwiftUsbObGate = value;
                    OnPropertyChanged("SwiftUsbObGate");
                }
            }
            
            public string SWIFT_6 {
                get {
                    return _SWIFT_6;
                }
                set {
                    _SWIFT_6 = value;
                    OnPropertyChanged("SWIFT_6");
                }
            }
            
            public string SWIFT_7 {
                get {
                    return _SWIFT_7;
                }
                set {
                    _SWIFT_7 = value;
                    OnPropertyChanged("SWIFT_7");
                }
            }
            
            public string SWIFT_Dt200 {
                get {
                    return _SWIFT_Dt200;
                }
                set {
                    _SWIFT_Dt200 = value;
                    OnPropertyChanged("SWIFT_Dt200");
                }
            }
            
            public string SWIFT_GOB {
                get {
                    return _SWIFT_GOB;
                }
                set {
                    _SWIFT_GOB = value;
                    OnPropertyChanged("SWIFT_GOB");
                }
            }
            
            public string SWIFT_MicConn {
                get {
                    return _SWIFT_MicConn;
                }
                set {
                    _SWIFT_MicConn = value;
                    OnPropertyChanged("SWIFT_MicConn");
                }
            }
            
            public string TRACKER {
                get {
                    return _TRACKER;
                }
                set {
                    _TRACKER = value;
                    OnPropertyChanged("TRACKER");
                }
            }
            
            public string USB_TRACKER {
                get {
                    return _USB_TRACKER;
                }
                set {
                    _USB_TRACKER = value;
                    OnPropertyChanged("USB_TRACKER");
                }
            }
            
            public string Attention {
                get {
                    return _Attention;
                }
                set {
                    _Attention = value;
                    OnPropertyChanged("Attention");
                }
            }
            
            public string DataPort_ANyParam {
                get {
                    return _DataPort_ANyParam;
                }
                set {
                    _DataPort_ANyParam = value;
                    OnPropertyChanged("DataPort_ANyParam");
                }
            }
            
            public string LicenseNot {
                get {
                    return _LicenseNot;
                }
                set {
                    _LicenseNot = value;
                    OnPropertyChanged("LicenseNot");
                }
            }
            
            public string TestTool_anyDevice {
                get {
                    return _TestTool_anyDevice;
                }
                set {
                    _TestTool_anyDevice = value;
                    OnPropertyChanged("TestTool_anyDevice");
                }
            }
            
            public string TestTool_canWorkDevice {
                get {
                    return _TestTool_canWorkDevice;
                }
                set {
                    _TestTool_canWorkDevice = value;
                    OnPropertyChanged("TestTool_canWorkDevice");
                }
            }
            
            public string CanNotSave {
                get {
                    return _CanNotSave;
                }
                set {
                    _CanNotSave = value;
                    OnPropertyChanged("CanNotSave");
                }
            }
            
            public string DeleteReportSettings {
                get {
                    return _DeleteReportSettings;
                }
                set {
                    _DeleteReportSettings = value;
                    OnPropertyChanged("DeleteReportSettings");
                }
            }
            
            public string DeletionNotAllowed {
                get {
                    return _DeletionNotAllowed;
                }
                set {
                    _DeletionNotAllowed = value;
                    OnPropertyChanged("DeletionNotAllowed");
                }
            }
            
            public string Code {
                get {
                    return _Code;
                }
                set {
                    _Code = value;
                    OnPropertyChanged("Code");
                }
            }
            
            public string FileLicense {
                get {
                    return _FileLicense;
                }
                set {
                    _FileLicense = value;
                    OnPropertyChanged("FileLicense");
                }
            }
            
            public string ST002_AGENT_NRF_TRANSFER_ {
                get {
                    return _ST002_AGENT_NRF_TRANSFER_;
                }
                set {
                    _ST002_AGENT_NRF_TRANSFER_ = value;
                    OnPropertyChanged("ST002_AGENT_NRF_TRANSFER_");
                }
            }
            
            public string ST002_AGENT_USB_TRANSFER_ {
                get {
                    return _ST002_AGENT_USB_TRANSFER_;
                }
                set {
                    _ST002_AGENT_USB_TRANSFER_ = value;
                    OnPropertyChanged("ST002_AGENT_USB_TRANSFER_");
                }
            }
            
            public string ST002_TR001_NRF_TRANSFER_ {
                get {
                    return _ST002_TR001_NRF_TRANSFER_;
                }
                set {
                    _ST002_TR001_NRF_TRANSFER_ = value;
                    OnPropertyChanged("ST002_TR001_NRF_TRANSFER_");
                }
            }
            
            public string ReportSetting_Delete {
                get {
                    return _ReportSetting_Delete;
                }
                set {
                    _ReportSetting_Delete = value;
                    OnPropertyChanged("ReportSetting_Delete");
                }
            }
            
            public string btn_HelpToolTip {
                get {
                    return _btn_HelpToolTip;
                }
                set {
                    _btn_HelpToolTip = value;
                    OnPropertyChanged("btn_HelpToolTip");
                }
            }
            
            public string Clear {
                get {
                    return _Clear;
                }
                set {
                    _Clear = value;
                    OnPropertyChanged("Clear");
                }
            }
            
            public string FIleName {
                get {
                    return _FIleName;
                }
                set {
                    _FIleName = value;
                    OnPropertyChanged("FIleName");
                }
            }
            
            public string ImportLogic {
                get {
                    return _ImportLogic;
                }
                set {
                    _ImportLogic = value;
                    OnPropertyChanged("ImportLogic");
                }
            }
            
            public string LogicInfo {
                get {
                    return _LogicInfo;
                }
                set {
                    _LogicInfo = value;
                    OnPropertyChanged("LogicInfo");
                }
            }
            
            public string SaveAsXml {
                get {
                    return _SaveAsXml;
                }
                set {
                    _SaveAsXml = value;
                    OnPropertyChanged("SaveAsXml");
                }
            }
            
            public string TypeLogic {
                get {
                    return _TypeLogic;
                }
                set {
                    _TypeLogic = value;
                    OnPropertyChanged("TypeLogic");
                }
            }
            
            public string VersionLogic {
                get {
                    return _VersionLogic;
                }
                set {
                    _VersionLogic = value;
                    OnPropertyChanged("VersionLogic");
                }
            }
            
            public string audioSettings {
                get {
                    return _audioSettings;
                }
                set {
                    _audioSettings = value;
                    OnPropertyChanged("audioSettings");
                }
            }
            
            public string audio_DacGain {
                get {
                    return _audio_DacGain;
                }
                set {
                    _audio_DacGain = value;
                    OnPropertyChanged("audio_DacGain");
                }
            }
            
            public string audio_Gain {
                get {
                    return _audio_Gain;
                }
                set {
                    _audio_Gain = value;
                    OnPropertyChanged("audio_Gain");
                }
            }
            
            public string audio_PreampliferGain {
                get {
                    return _audio_PreampliferGain;
                }
                set {
                    _audio_PreampliferGain = value;
                    OnPropertyChanged("audio_PreampliferGain");
                }
            }
            
            public string ActiveLevel {
                get {
                    return _ActiveLevel;
                }
                set {
                    _ActiveLevel = value;
                    OnPropertyChanged("ActiveLevel");
                }
            }
            
            public string Debounce {
                get {
                    return _Debounce;
                }
                set {
                    _Debounce = value;
                    OnPropertyChanged("Debounce");
                }
            }
            
            public string DefaultState {
                get {
                    return _DefaultState;
                }
                set {
                    _DefaultState = value;
                    OnPropertyChanged("DefaultState");
                }
            }
            
            public string Hi {
                get {
                    return _Hi;
                }
                set {
                    _Hi = value;
                    OnPropertyChanged("Hi");
                }
            }
            
            public string Low {
                get {
                    return _Low;
                }
                set {
                    _Low = value;
                    OnPropertyChanged("Low");
                }
            }
            
            public string PinSettings_Header {
                get {
                    return _PinSettings_Header;
                }
                set {
                    _PinSettings_Header = value;
                    OnPropertyChanged("PinSettings_Header");
                }
            }
            
            public string PullUp {
                get {
                    return _PullUp;
                }
                set {
                    _PullUp = value;
                    OnPropertyChanged("PullUp");
                }
            }
            
            public string SwiftAgentGate1 {
                get {
                    return _SwiftAgentGate1;
                }
                set {
                    _SwiftAgentGate1 = value;
                    OnPropertyChanged("SwiftAgentGate1");
                }
            }
            
            public string SwiftAnalogGate {
                get {
                    return _SwiftAnalogGate;
                }
                set {
                    _SwiftAnalogGate = value;
                    OnPropertyChanged("SwiftAnalogGate");
                }
            }
            
            public string Input {
                get {
                    return _Input;
                }
                set {
                    _Input = value;
                    OnPropertyChanged("Input");
                }
            }
            
            public string IO_Help {
                get {
                    return _IO_Help;
                }
                set {
                    _IO_Help = value;
                    OnPropertyChanged("IO_Help");
                }
            }
            
            public string LogicLevel {
                get {
                    return _LogicLevel;
                }
                set {
                    _LogicLevel = value;
                    OnPropertyChanged("LogicLevel");
                }
            }
            
            public string Output {
                get {
                    return _Output;
                }
                set {
                    _Output = value;
                    OnPropertyChanged("Output");
                }
            }
            
            public string Pin {
                get {
                    return _Pin;
                }
                set {
                    _Pin = value;
                    OnPropertyChanged("Pin");
                }
            }
            
            public string ChannelSelectOut1 {
                get {
                    return _ChannelSelectOut1;
                }
                set {
                    _ChannelSelectOut1 = value;
                    OnPropertyChanged("ChannelSelectOut1");
                }
            }
            
            public string ChannelSelectOut2 {
                get {
                    return _ChannelSelectOut2;
                }
                set {
                    _ChannelSelectOut2 = value;
                    OnPropertyChanged("ChannelSelectOut2");
                }
            }
            
            public string ChannelSelectOut3 {
                get {
                    return _ChannelSelectOut3;
                }
                set {
                    _ChannelSelectOut3 = value;
                    OnPropertyChanged("ChannelSelectOut3");
                }
            }
            
            public string ChannelSelectOut4 {
                get {
                    return _ChannelSelectOut4;
                }
                set {
                    _ChannelSelectOut4 = value;
                    OnPropertyChanged("ChannelSelectOut4");
                }
            }
            
            public string CsqInput {
                get {
                    return _CsqInput;
                }
                set {
                    _CsqInput = value;
                    OnPropertyChanged("CsqInput");
                }
            }
            
            public string Disabled {
                get {
                    return _Disabled;
                }
                set {
                    _Disabled = value;
                    OnPropertyChanged("Disabled");
                }
            }
            
            public string Input1 {
                get {
                    return _Input1;
                }
                set {
                    _Input1 = value;
                    OnPropertyChanged("Input1");
                }
            }
            
            public string Input2 {
                get {
                    return _Input2;
                }
                set {
                    _Input2 = value;
                    OnPropertyChanged("Input2");
                }
            }
            
            public string Input3 {
                get {
                    return _Input3;
                }
                set {
                    _Input3 = value;
                    OnPropertyChanged("Input3");
                }
            }
            
            public string Input4 {
                get {
                    return _Input4;
                }
                set {
                    _Input4 = value;
                    OnPropertyChanged("Input4");
                }
            }
            
            public string Input5 {
                get {
                    return _Input5;
                }
                set {
                    _Input5 = value;
                    OnPropertyChanged("Input5");
                }
            }
            
            public string Input6 {
                get {
                    return _Input6;
                }
                set {
                    _Input6 = value;
                    OnPropertyChanged("Input6");
                }
            }
            
            public string Input7 {
                get {
                    return _Input7;
                }
                set {
                    _Input7 = value;
                    OnPropertyChanged("Input7");
                }
            }
            
            public string Input8 {
                get {
                    return _Input8;
                }
                set {
                    _Input8 = value;
                    OnPropertyChanged("Input8");
                }
            }
            
            public string Last {
                get {
                    return _Last;
                }
                set {
                    _Last = value;
                    OnPropertyChanged("Last");
                }
            }
            
            public string ms_100 {
                get {
                    return _ms_100;
                }
                set {
                    _ms_100 = value;
                    OnPropertyChanged("ms_100");
                }
            }
            
            public string ms_150 {
                get {
                    return _ms_150;
                }
                set {
                    _ms_150 = value;
                    OnPropertyChanged("ms_150");
                }
            }
            
            public string ms_200 {
                get {
                    return _ms_200;
                }
                set {
                    _ms_200 = value;
                    OnPropertyChanged("ms_200");
                }
            }
            
            public string ms_250 {
                get {
                    return _ms_250;
                }
                set {
                    _ms_250 = value;
                    OnPropertyChanged("ms_250");
                }
            }
            
            public string ms_300 {
                get {
                    return _ms_300;
                }
                set {
                    _ms_300 = value;
                    OnPropertyChanged("ms_300");
                }
            }
            
            public string ms_350 {
                get {
                    return _ms_350;
                }
                set {
                    _ms_350 = value;
                    OnPropertyChanged("ms_350");
                }
            }
            
            public string ms_400 {
                get {
                    return _ms_400;
                }
                set {
                    _ms_400 = value;
                    OnPropertyChanged("ms_400");
                }
            }
            
            public string ms_450 {
                get {
                    return _ms_450;
                }
                set {
                    _ms_450 = value;
                    OnPropertyChanged("ms_450");
                }
            }
            
            public string ms_500 {
                get {
                    return _ms_500;
                }
                set {
                    _ms_500 = value;
                    OnPropertyChanged("ms_500");
                }
            }
            
            public string ms_700 {
                get {
                    return _ms_700;
                }
                set {
                    _ms_700 = value;
                    OnPropertyChanged("ms_700");
                }
            }
            
            public string ms_900 {
                get {
                    return _ms_900;
                }
                set {
                    _ms_900 = value;
                    OnPropertyChanged("ms_900");
                }
            }
            
            public string Off {
                get {
                    return _Off;
                }
                set {
                    _Off = value;
                    OnPropertyChanged("Off");
                }
            }
            
            public string PttOutput {
                get {
                    return _PttOutput;
                }
                set {
                    _PttOutput = value;
                    OnPropertyChanged("PttOutput");
                }
            }
            
            public string Pull12V {
                get {
                    return _Pull12V;
                }
                set {
                    _Pull12V = value;
                    OnPropertyChanged("Pull12V");
                }
            }
            
            public string RadioStateIn {
                get {
                    return _RadioStateIn;
                }
                set {
                    _RadioStateIn = value;
                    OnPropertyChanged("RadioStateIn");
                }
            }
            
            public string RadioStateOut {
                get {
                    return _RadioStateOut;
                }
                set {
                    _RadioStateOut = value;
                    OnPropertyChanged("RadioStateOut");
                }
            }
            
            public string Unassigned {
                get {
                    return _Unassigned;
                }
                set {
                    _Unassigned = value;
                    OnPropertyChanged("Unassigned");
                }
            }
            
            public string U_12V {
                get {
                    return _U_12V;
                }
                set {
                    _U_12V = value;
                    OnPropertyChanged("U_12V");
                }
            }
            
            public string U_1V8 {
                get {
                    return _U_1V8;
                }
                set {
                    _U_1V8 = value;
                    OnPropertyChanged("U_1V8");
                }
            }
            
            public string U_2V5 {
                get {
                    return _U_2V5;
                }
                set {
                    _U_2V5 = value;
                    OnPropertyChanged("U_2V5");
                }
            }
            
            public string U_3V3 {
                get {
                    return _U_3V3;
                }
                set {
                    _U_3V3 = value;
                    OnPropertyChanged("U_3V3");
                }
            }
            
            public string U_9V {
                get {
                    return _U_9V;
                }
                set {
                    _U_9V = value;
                    OnPropertyChanged("U_9V");
                }
            }
            
            public string U_CMOS5V {
                get {
                    return _U_CMOS5V;
                }
                set {
                    _U_CMOS5V = value;
                    OnPropertyChanged("U_CMOS5V");
                }
            }
            
            public string U_TTL5V {
                get {
                    return _U_TTL5V;
                }
                set {
                    _U_TTL5V = value;
                    OnPropertyChanged("U_TTL5V");
                }
            }
            
            public string Output1 {
                get {
                    return _Output1;
                }
                set {
                    _Output1 = value;
                    OnPropertyChanged("Output1");
                }
            }
            
            public string Output2 {
                get {
                    return _Output2;
                }
                set {
                    _Output2 = value;
                    OnPropertyChanged("Output2");
                }
            }
            
            public string Output3 {
                get {
                    return _Output3;
                }
                set {
                    _Output3 = value;
                    OnPropertyChanged("Output3");
                }
            }
        }
    }
}

#pragma warning restore 1591

namespace GALVETIX.Swift.CPS.Properties {
    using System;
    using GALVETIX.Localization;

    /// <summary>
    ///   The core of the Resources class that the generated parts share: the instance that bound
    ///   screens read, the resource manager over the language files, the culture, and the static
    ///   texts that the data object copies (UpdatePropertyiesSync) and no other part declares.
    /// </summary>
    public partial class Resources {
        internal const string localizationFileTemplate = @"Settings\lang.{0}.lxml";

        private static readonly LocalizationReader localizationReader;

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        static Resources() {
            localizationReader = new LocalizationReader();
            Instance = new Resources_DO();
            UpdateProperties();
        }

        public static event LocalizationCultureChangedDelegate LocalizationCultureChangedEvent;

        public static IResources_DO Instance { get; private set; }

        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new RM(localizationReader);
                }
                return resourceMan;
            }
        }

        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                if (object.ReferenceEquals(resourceCulture, value)) {
                    return;
                }
                resourceCulture = value ?? System.Globalization.CultureInfo.InvariantCulture;
                localizationReader.ChangeLocalizationSourceFile(String.Format(localizationFileTemplate, resourceCulture.TwoLetterISOLanguageName));
                UpdateProperties();
                LocalizationCultureChangedEvent?.Invoke(resourceCulture);
            }
        }

        public static string gprsSettings_tb_APN {
            get {
                return ResourceManager.GetString("gprsSettings_tb_APN", resourceCulture);
            }
        }

        public static string gprsSettings_tb_DeviceID {
            get {
                return ResourceManager.GetString("gprsSettings_tb_DeviceID", resourceCulture);
            }
        }

        public static string gprsSettings_tb_Login {
            get {
                return ResourceManager.GetString("gprsSettings_tb_Login", resourceCulture);
            }
        }

        public static string gprsSettings_tb_Password {
            get {
                return ResourceManager.GetString("gprsSettings_tb_Password", resourceCulture);
            }
        }

        public static string gprsSettings_tb_ServerIP {
            get {
                return ResourceManager.GetString("gprsSettings_tb_ServerIP", resourceCulture);
            }
        }

        public static string gprsSettings_tb_ServerPort {
            get {
                return ResourceManager.GetString("gprsSettings_tb_ServerPort", resourceCulture);
            }
        }

        public static string gsmSettings_tb_SmsPhoneNumber {
            get {
                return ResourceManager.GetString("gsmSettings_tb_SmsPhoneNumber", resourceCulture);
            }
        }

        public static string gsmSettings_tb_VoicePhoneNumbers {
            get {
                return ResourceManager.GetString("gsmSettings_tb_VoicePhoneNumbers", resourceCulture);
            }
        }

        public static string infoAboutDevice_tb_ConfiguratorVersion {
            get {
                return ResourceManager.GetString("infoAboutDevice_tb_ConfiguratorVersion", resourceCulture);
            }
        }

        public static string infoAboutDevice_tb_LastProgrammingDate {
            get {
                return ResourceManager.GetString("infoAboutDevice_tb_LastProgrammingDate", resourceCulture);
            }
        }

        public static string infoAboutDevice_tb_ModelNumber {
            get {
                return ResourceManager.GetString("infoAboutDevice_tb_ModelNumber", resourceCulture);
            }
        }

        public static string mi_Copy {
            get {
                return ResourceManager.GetString("mi_Copy", resourceCulture);
            }
        }

        public static string mi_Cut {
            get {
                return ResourceManager.GetString("mi_Cut", resourceCulture);
            }
        }

        public static string mi_Device_Header {
            get {
                return ResourceManager.GetString("mi_Device_Header", resourceCulture);
            }
        }

        public static string mi_Edit_Header {
            get {
                return ResourceManager.GetString("mi_Edit_Header", resourceCulture);
            }
        }

        public static string mi_EnglishLang {
            get {
                return ResourceManager.GetString("mi_EnglishLang", resourceCulture);
            }
        }

        public static string mi_Language_Header {
            get {
                return ResourceManager.GetString("mi_Language_Header", resourceCulture);
            }
        }

        public static string mi_OpenConfig {
            get {
                return ResourceManager.GetString("mi_OpenConfig", resourceCulture);
            }
        }

        public static string mi_OpenConfig_ToolTip {
            get {
                return ResourceManager.GetString("mi_OpenConfig_ToolTip", resourceCulture);
            }
        }

        public static string mi_Paste {
            get {
                return ResourceManager.GetString("mi_Paste", resourceCulture);
            }
        }

        public static string mi_Pligins_Header {
            get {
                return ResourceManager.GetString("mi_Pligins_Header", resourceCulture);
            }
        }

        public static string mi_ReadConfig {
            get {
                return ResourceManager.GetString("mi_ReadConfig", resourceCulture);
            }
        }

        public static string mi_ReadConfig_ToolTip {
            get {
                return ResourceManager.GetString("mi_ReadConfig_ToolTip", resourceCulture);
            }
        }

        public static string mi_RussianLang {
            get {
                return ResourceManager.GetString("mi_RussianLang", resourceCulture);
            }
        }

        public static string mi_SaveConfig {
            get {
                return ResourceManager.GetString("mi_SaveConfig", resourceCulture);
            }
        }

        public static string mi_SaveConfigAs {
            get {
                return ResourceManager.GetString("mi_SaveConfigAs", resourceCulture);
            }
        }

        public static string mi_SaveConfig_ToolTip {
            get {
                return ResourceManager.GetString("mi_SaveConfig_ToolTip", resourceCulture);
            }
        }

        public static string mi_UpdateFirmware_ToolTip {
            get {
                return ResourceManager.GetString("mi_UpdateFirmware_ToolTip", resourceCulture);
            }
        }

        public static string mi_WriteConfig {
            get {
                return ResourceManager.GetString("mi_WriteConfig", resourceCulture);
            }
        }

        public static string mi_WriteConfig_ToolTip {
            get {
                return ResourceManager.GetString("mi_WriteConfig_ToolTip", resourceCulture);
            }
        }

        public static string nrfSettings_tb_Channel {
            get {
                return ResourceManager.GetString("nrfSettings_tb_Channel", resourceCulture);
            }
        }

        public static string nrfSettings_tb_DataTransferRate {
            get {
                return ResourceManager.GetString("nrfSettings_tb_DataTransferRate", resourceCulture);
            }
        }

        public static string nrfSettings_tb_PowerLevel {
            get {
                return ResourceManager.GetString("nrfSettings_tb_PowerLevel", resourceCulture);
            }
        }

        public static string nrfSettings_tb_ReceiverSensitivity {
            get {
                return ResourceManager.GetString("nrfSettings_tb_ReceiverSensitivity", resourceCulture);
            }
        }

        public static string rs232Settings_tb_BaudRate {
            get {
                return ResourceManager.GetString("rs232Settings_tb_BaudRate", resourceCulture);
            }
        }

        public static string rs232Settings_tb_CharacterLength {
            get {
                return ResourceManager.GetString("rs232Settings_tb_CharacterLength", resourceCulture);
            }
        }

        public static string rs232Settings_tb_MaxPDUSize {
            get {
                return ResourceManager.GetString("rs232Settings_tb_MaxPDUSize", resourceCulture);
            }
        }

        public static string rs232Settings_tb_NumberOfStopBits {
            get {
                return ResourceManager.GetString("rs232Settings_tb_NumberOfStopBits", resourceCulture);
            }
        }

        public static string rs232Settings_tb_ParityType {
            get {
                return ResourceManager.GetString("rs232Settings_tb_ParityType", resourceCulture);
            }
        }

        public static string rs232Settings_tb_TimeGuard {
            get {
                return ResourceManager.GetString("rs232Settings_tb_TimeGuard", resourceCulture);
            }
        }

        public static string rs232Settings_tb_Timeout {
            get {
                return ResourceManager.GetString("rs232Settings_tb_Timeout", resourceCulture);
            }
        }

        public static string tvi_Device_GPRSSettings_Header {
            get {
                return ResourceManager.GetString("tvi_Device_GPRSSettings_Header", resourceCulture);
            }
        }

        public static string tvi_Device_GSMSettings_Header {
            get {
                return ResourceManager.GetString("tvi_Device_GSMSettings_Header", resourceCulture);
            }
        }

        public static string tvi_Device_NRFSettings_Header {
            get {
                return ResourceManager.GetString("tvi_Device_NRFSettings_Header", resourceCulture);
            }
        }

        public static string tvi_Device_RS232Settings_Header {
            get {
                return ResourceManager.GetString("tvi_Device_RS232Settings_Header", resourceCulture);
            }
        }

        public static string _tip_gprsSettings_APN {
            get {
                return ResourceManager.GetString("_tip_gprsSettings_APN", resourceCulture);
            }
        }

        public static string _tip_gprsSettings_DeviceID {
            get {
                return ResourceManager.GetString("_tip_gprsSettings_DeviceID", resourceCulture);
            }
        }

        public static string _tip_gprsSettings_Login {
            get {
                return ResourceManager.GetString("_tip_gprsSettings_Login", resourceCulture);
            }
        }

        public static string _tip_gprsSettings_Password {
            get {
                return ResourceManager.GetString("_tip_gprsSettings_Password", resourceCulture);
            }
        }

        public static string statusBar_ConnectedDevicesCount {
            get {
                return ResourceManager.GetString("statusBar_ConnectedDevicesCount", resourceCulture);
            }
        }

        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string ReadConfiguration {
            get {
                return ResourceManager.GetString("ReadConfiguration", resourceCulture);
            }
        }

        public static string WriteConfiguration {
            get {
                return ResourceManager.GetString("WriteConfiguration", resourceCulture);
            }
        }

        public static string chooseDeviceWindow_listview_DeviceType {
            get {
                return ResourceManager.GetString("chooseDeviceWindow_listview_DeviceType", resourceCulture);
            }
        }

        public static string chooseDeviceWindow_listview_Firmware {
            get {
                return ResourceManager.GetString("chooseDeviceWindow_listview_Firmware", resourceCulture);
            }
        }

        public static string ConnectionInterface {
            get {
                return ResourceManager.GetString("ConnectionInterface", resourceCulture);
            }
        }

        public static string _msg_ConfigurationWasSuccessfullyWriten {
            get {
                return ResourceManager.GetString("_msg_ConfigurationWasSuccessfullyWriten", resourceCulture);
            }
        }

        public static string _msg_DeviceNotSupportConfiguration {
            get {
                return ResourceManager.GetString("_msg_DeviceNotSupportConfiguration", resourceCulture);
            }
        }

        public static string _msg_DeviceNotSupportFirmwareUpdating {
            get {
                return ResourceManager.GetString("_msg_DeviceNotSupportFirmwareUpdating", resourceCulture);
            }
        }

        public static string _msg_DirectoryNotFound {
            get {
                return ResourceManager.GetString("_msg_DirectoryNotFound", resourceCulture);
            }
        }

        public static string _msg_FailedToReadConfiguration {
            get {
                return ResourceManager.GetString("_msg_FailedToReadConfiguration", resourceCulture);
            }
        }

        public static string _msg_FailedToUpdateFirmware {
            get {
                return ResourceManager.GetString("_msg_FailedToUpdateFirmware", resourceCulture);
            }
        }

        public static string _msg_FailedToWriteConfiguration {
            get {
                return ResourceManager.GetString("_msg_FailedToWriteConfiguration", resourceCulture);
            }
        }

        public static string _msg_FileCanNotBeOpened {
            get {
                return ResourceManager.GetString("_msg_FileCanNotBeOpened", resourceCulture);
            }
        }

        public static string _msg_FileNotFound {
            get {
                return ResourceManager.GetString("_msg_FileNotFound", resourceCulture);
            }
        }

        public static string _msg_FirmwareWasSuccessfullyUpdated {
            get {
                return ResourceManager.GetString("_msg_FirmwareWasSuccessfullyUpdated", resourceCulture);
            }
        }

        public static string _msg_InvalidSymbolsInFilePath {
            get {
                return ResourceManager.GetString("_msg_InvalidSymbolsInFilePath", resourceCulture);
            }
        }

        public static string _msg_NoConnectedDevices {
            get {
                return ResourceManager.GetString("_msg_NoConnectedDevices", resourceCulture);
            }
        }

        public static string _msg_NoFirmwareForChosenDevice {
            get {
                return ResourceManager.GetString("_msg_NoFirmwareForChosenDevice", resourceCulture);
            }
        }

        public static string _msg_NoPermissionsToDirectoryWriting {
            get {
                return ResourceManager.GetString("_msg_NoPermissionsToDirectoryWriting", resourceCulture);
            }
        }

        public static string _msg_PathTooLong {
            get {
                return ResourceManager.GetString("_msg_PathTooLong", resourceCulture);
            }
        }

        public static string _msg_PluginException {
            get {
                return ResourceManager.GetString("_msg_PluginException", resourceCulture);
            }
        }

        public static string _msg_SaveChangesInConfuguration {
            get {
                return ResourceManager.GetString("_msg_SaveChangesInConfuguration", resourceCulture);
            }
        }

        public static string _msg_Title_Error {
            get {
                return ResourceManager.GetString("_msg_Title_Error", resourceCulture);
            }
        }

        public static string _msg_Title_Information {
            get {
                return ResourceManager.GetString("_msg_Title_Information", resourceCulture);
            }
        }

        public static string _msg_Title_Warning {
            get {
                return ResourceManager.GetString("_msg_Title_Warning", resourceCulture);
            }
        }

        public static string _validation_OnTelephoneNumberError {
            get {
                return ResourceManager.GetString("_validation_OnTelephoneNumberError", resourceCulture);
            }
        }

        public static string _validation_OnDeviceIdError {
            get {
                return ResourceManager.GetString("_validation_OnDeviceIdError", resourceCulture);
            }
        }

        public static string _validation_OnIpAddrError {
            get {
                return ResourceManager.GetString("_validation_OnIpAddrError", resourceCulture);
            }
        }

        public static string aboutProgram_Description {
            get {
                return ResourceManager.GetString("aboutProgram_Description", resourceCulture);
            }
        }

        public static string aboutProgram_DescriptionContent {
            get {
                return ResourceManager.GetString("aboutProgram_DescriptionContent", resourceCulture);
            }
        }

        public static string mi_AboutProgram_Header {
            get {
                return ResourceManager.GetString("mi_AboutProgram_Header", resourceCulture);
            }
        }

        public static string _validation_OnServerPortError {
            get {
                return ResourceManager.GetString("_validation_OnServerPortError", resourceCulture);
            }
        }

        public static string text_Update {
            get {
                return ResourceManager.GetString("text_Update", resourceCulture);
            }
        }

        public static string updateFirmwareWindow_ConnectionInterface {
            get {
                return ResourceManager.GetString("updateFirmwareWindow_ConnectionInterface", resourceCulture);
            }
        }

        public static string updateFirmwareWindow_UpdateImageTooltip {
            get {
                return ResourceManager.GetString("updateFirmwareWindow_UpdateImageTooltip", resourceCulture);
            }
        }

        public static string _msg_FirmwareUpdatingOn {
            get {
                return ResourceManager.GetString("_msg_FirmwareUpdatingOn", resourceCulture);
            }
        }

        public static string Firmware {
            get {
                return ResourceManager.GetString("Firmware", resourceCulture);
            }
        }

        public static string text_InfoAboutDevice {
            get {
                return ResourceManager.GetString("text_InfoAboutDevice", resourceCulture);
            }
        }

        public static string WillBeUpdated {
            get {
                return ResourceManager.GetString("WillBeUpdated", resourceCulture);
            }
        }

        public static string _msg_FirmwareOnDeviceWasSuccessfullyUpdated {
            get {
                return ResourceManager.GetString("_msg_FirmwareOnDeviceWasSuccessfullyUpdated", resourceCulture);
            }
        }

        public static string _msg_Clean_Memory_After_Fw_Updation_Warning {
            get {
                return ResourceManager.GetString("_msg_Clean_Memory_After_Fw_Updation_Warning", resourceCulture);
            }
        }

        public static string _msg_Proposal_To_Select_Version_Of_Firmware {
            get {
                return ResourceManager.GetString("_msg_Proposal_To_Select_Version_Of_Firmware", resourceCulture);
            }
        }

        public static string _msg_Proposal_To_Update_GSMTracker_Fw_From_V1 {
            get {
                return ResourceManager.GetString("_msg_Proposal_To_Update_GSMTracker_Fw_From_V1", resourceCulture);
            }
        }

        public static string _msg_MemoryErasingOn {
            get {
                return ResourceManager.GetString("_msg_MemoryErasingOn", resourceCulture);
            }
        }

        public static string _msg_RebootingDevice {
            get {
                return ResourceManager.GetString("_msg_RebootingDevice", resourceCulture);
            }
        }

        public static string mi_ReadMemory {
            get {
                return ResourceManager.GetString("mi_ReadMemory", resourceCulture);
            }
        }

        public static string mi_ReadMemory_ToolTip {
            get {
                return ResourceManager.GetString("mi_ReadMemory_ToolTip", resourceCulture);
            }
        }

        public static string ReadExternalMemory {
            get {
                return ResourceManager.GetString("ReadExternalMemory", resourceCulture);
            }
        }

        public static string _msg_ReadingMemory {
            get {
                return ResourceManager.GetString("_msg_ReadingMemory", resourceCulture);
            }
        }

        public static string _msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder {
            get {
                return ResourceManager.GetString("_msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder", resourceCulture);
            }
        }

        public static string _msg_device_FailedToConnect {
            get {
                return ResourceManager.GetString("_msg_device_FailedToConnect", resourceCulture);
            }
        }

        public static string _msg_FailedToReadExternalMemory {
            get {
                return ResourceManager.GetString("_msg_FailedToReadExternalMemory", resourceCulture);
            }
        }

        public static string _msg_InitializingDevice {
            get {
                return ResourceManager.GetString("_msg_InitializingDevice", resourceCulture);
            }
        }

        public static string updateFirmwaresWindow_Title {
            get {
                return ResourceManager.GetString("updateFirmwaresWindow_Title", resourceCulture);
            }
        }

        public static string updateFirmwareWindow_UpdateButtonToolTip {
            get {
                return ResourceManager.GetString("updateFirmwareWindow_UpdateButtonToolTip", resourceCulture);
            }
        }

        public static string text_Logic {
            get {
                return ResourceManager.GetString("text_Logic", resourceCulture);
            }
        }

        public static string mi_WriteEventLogicFileToDevice {
            get {
                return ResourceManager.GetString("mi_WriteEventLogicFileToDevice", resourceCulture);
            }
        }

        public static string _msg_DeviceNotSupportEventLogicConfiguration {
            get {
                return ResourceManager.GetString("_msg_DeviceNotSupportEventLogicConfiguration", resourceCulture);
            }
        }

        public static string _msg_EventLogicConfigurationRenderError {
            get {
                return ResourceManager.GetString("_msg_EventLogicConfigurationRenderError", resourceCulture);
            }
        }

        public static string tvi_Device_Header {
            get {
                return ResourceManager.GetString("tvi_Device_Header", resourceCulture);
            }
        }

        public static string tvi_Logic_Regions_Header {
            get {
                return ResourceManager.GetString("tvi_Logic_Regions_Header", resourceCulture);
            }
        }

        public static string tvi_Logic_Rules_Header {
            get {
                return ResourceManager.GetString("tvi_Logic_Rules_Header", resourceCulture);
            }
        }

        public static string mi_SaveEventLogicToFile {
            get {
                return ResourceManager.GetString("mi_SaveEventLogicToFile", resourceCulture);
            }
        }

        public static string mi_SaveEventLogicToFile_ToolTip {
            get {
                return ResourceManager.GetString("mi_SaveEventLogicToFile_ToolTip", resourceCulture);
            }
        }

        public static string mi_ReadEventLogicFileToDevice {
            get {
                return ResourceManager.GetString("mi_ReadEventLogicFileToDevice", resourceCulture);
            }
        }

        public static string mi_Logic_Open {
            get {
                return ResourceManager.GetString("mi_Logic_Open", resourceCulture);
            }
        }

        public static string mi_Logic_Save {
            get {
                return ResourceManager.GetString("mi_Logic_Save", resourceCulture);
            }
        }

        public static string Window_result {
            get {
                return ResourceManager.GetString("Window_result", resourceCulture);
            }
        }

        public static string GPSTracker_AddDataReport {
            get {
                return ResourceManager.GetString("GPSTracker_AddDataReport", resourceCulture);
            }
        }

        public static string GPSTracker_AddDataSec {
            get {
                return ResourceManager.GetString("GPSTracker_AddDataSec", resourceCulture);
            }
        }

        public static string GPSTracker_Label_SaveGPSdata {
            get {
                return ResourceManager.GetString("GPSTracker_Label_SaveGPSdata", resourceCulture);
            }
        }

        public static string GPSTracker_MinimalDirectionAngle {
            get {
                return ResourceManager.GetString("GPSTracker_MinimalDirectionAngle", resourceCulture);
            }
        }

        public static string GPSTracker_PassedDistance {
            get {
                return ResourceManager.GetString("GPSTracker_PassedDistance", resourceCulture);
            }
        }

        public static string GPSTracker_ReportPeriod {
            get {
                return ResourceManager.GetString("GPSTracker_ReportPeriod", resourceCulture);
            }
        }

        public static string GPSTracker_SpeedDirection {
            get {
                return ResourceManager.GetString("GPSTracker_SpeedDirection", resourceCulture);
            }
        }

        public static string GPS_Header {
            get {
                return ResourceManager.GetString("GPS_Header", resourceCulture);
            }
        }

        public static string NewWizard_Label_AutomaticallySwitchRevertChannel {
            get {
                return ResourceManager.GetString("NewWizard_Label_AutomaticallySwitchRevertChannel", resourceCulture);
            }
        }

        public static string NewWizard_Label_NetworkRadioID {
            get {
                return ResourceManager.GetString("NewWizard_Label_NetworkRadioID", resourceCulture);
            }
        }

        public static string NewWizard_Label_NumberRetries {
            get {
                return ResourceManager.GetString("NewWizard_Label_NumberRetries", resourceCulture);
            }
        }

        public static string NewWizard_Label_Port {
            get {
                return ResourceManager.GetString("NewWizard_Label_Port", resourceCulture);
            }
        }

        public static string NewWizard_Label_RetryDelay {
            get {
                return ResourceManager.GetString("NewWizard_Label_RetryDelay", resourceCulture);
            }
        }

        public static string NewWizard_Label_TargetRadioID {
            get {
                return ResourceManager.GetString("NewWizard_Label_TargetRadioID", resourceCulture);
            }
        }

        public static string Abour_License {
            get {
                return ResourceManager.GetString("Abour_License", resourceCulture);
            }
        }

        public static string Error_Region {
            get {
                return ResourceManager.GetString("Error_Region", resourceCulture);
            }
        }

        public static string Error_AnyActiveRules {
            get {
                return ResourceManager.GetString("Error_AnyActiveRules", resourceCulture);
            }
        }

        public static string Save_XML {
            get {
                return ResourceManager.GetString("Save_XML", resourceCulture);
            }
        }

        public static string GNSSRecordHeader {
            get {
                return ResourceManager.GetString("GNSSRecordHeader", resourceCulture);
            }
        }

        public static string txtReportProfile {
            get {
                return ResourceManager.GetString("txtReportProfile", resourceCulture);
            }
        }

        public static string ReportTransmitCondit {
            get {
                return ResourceManager.GetString("ReportTransmitCondit", resourceCulture);
            }
        }

        public static string GPSNoSend {
            get {
                return ResourceManager.GetString("GPSNoSend", resourceCulture);
            }
        }

        public static string GPSSend {
            get {
                return ResourceManager.GetString("GPSSend", resourceCulture);
            }
        }

        public static string GPSSendRevert {
            get {
                return ResourceManager.GetString("GPSSendRevert", resourceCulture);
            }
        }

        public static string CanLog {
            get {
                return ResourceManager.GetString("CanLog", resourceCulture);
            }
        }

        public static string RawData {
            get {
                return ResourceManager.GetString("RawData", resourceCulture);
            }
        }

        public static string RFID {
            get {
                return ResourceManager.GetString("RFID", resourceCulture);
            }
        }

        public static string GPSName {
            get {
                return ResourceManager.GetString("GPSName", resourceCulture);
            }
        }

        public static string CanLogNone {
            get {
                return ResourceManager.GetString("CanLogNone", resourceCulture);
            }
        }

        public static string DeleteGPS {
            get {
                return ResourceManager.GetString("DeleteGPS", resourceCulture);
            }
        }

        public static string txtAdd {
            get {
                return ResourceManager.GetString("txtAdd", resourceCulture);
            }
        }

        public static string GPSGridDefault {
            get {
                return ResourceManager.GetString("GPSGridDefault", resourceCulture);
            }
        }

        public static string txtDelete {
            get {
                return ResourceManager.GetString("txtDelete", resourceCulture);
            }
        }

        public static string GPSGridName {
            get {
                return ResourceManager.GetString("GPSGridName", resourceCulture);
            }
        }

        public static string DeleteGPSLast {
            get {
                return ResourceManager.GetString("DeleteGPSLast", resourceCulture);
            }
        }

        public static string Error_FileIncorrect {
            get {
                return ResourceManager.GetString("Error_FileIncorrect", resourceCulture);
            }
        }

        public static string mi_AboutProgram_HeaderWindow {
            get {
                return ResourceManager.GetString("mi_AboutProgram_HeaderWindow", resourceCulture);
            }
        }

        public static string nrfSettings_tb_Notyfication {
            get {
                return ResourceManager.GetString("nrfSettings_tb_Notyfication", resourceCulture);
            }
        }

        public static string gprsSettings_t_Notyfication {
            get {
                return ResourceManager.GetString("gprsSettings_t_Notyfication", resourceCulture);
            }
        }

        public static string GPS_Notification {
            get {
                return ResourceManager.GetString("GPS_Notification", resourceCulture);
            }
        }

        public static string GPS__Settings_Notification {
            get {
                return ResourceManager.GetString("GPS__Settings_Notification", resourceCulture);
            }
        }

        public static string gsmSettings_tb_Notification {
            get {
                return ResourceManager.GetString("gsmSettings_tb_Notification", resourceCulture);
            }
        }

        public static string RadioNetworkSettings {
            get {
                return ResourceManager.GetString("RadioNetworkSettings", resourceCulture);
            }
        }

        public static string Report_Setting_RS323_Notyfication {
            get {
                return ResourceManager.GetString("Report_Setting_RS323_Notyfication", resourceCulture);
            }
        }

        public static string rs232Settings_tb_Notification {
            get {
                return ResourceManager.GetString("rs232Settings_tb_Notification", resourceCulture);
            }
        }

        public static string WriteLogic {
            get {
                return ResourceManager.GetString("WriteLogic", resourceCulture);
            }
        }

        public static string ReportSettings_Creation {
            get {
                return ResourceManager.GetString("ReportSettings_Creation", resourceCulture);
            }
        }

        public static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }

        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        public static string Available {
            get {
                return ResourceManager.GetString("Available", resourceCulture);
            }
        }

        public static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }

        public static string Purchased {
            get {
                return ResourceManager.GetString("Purchased", resourceCulture);
            }
        }

        public static string txtSelectDeviceTitle {
            get {
                return ResourceManager.GetString("txtSelectDeviceTitle", resourceCulture);
            }
        }

        public static string EvenParity {
            get {
                return ResourceManager.GetString("EvenParity", resourceCulture);
            }
        }

        public static string MarkParity {
            get {
                return ResourceManager.GetString("MarkParity", resourceCulture);
            }
        }

        public static string NoParity {
            get {
                return ResourceManager.GetString("NoParity", resourceCulture);
            }
        }

        public static string OddParity {
            get {
                return ResourceManager.GetString("OddParity", resourceCulture);
            }
        }

        public static string SpaceParity {
            get {
                return ResourceManager.GetString("SpaceParity", resourceCulture);
            }
        }

        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }

        public static string menu_File {
            get {
                return ResourceManager.GetString("menu_File", resourceCulture);
            }
        }

        public static string menu_Help {
            get {
                return ResourceManager.GetString("menu_Help", resourceCulture);
            }
        }

        public static string menu_Tools {
            get {
                return ResourceManager.GetString("menu_Tools", resourceCulture);
            }
        }

        public static string menu_Document {
            get {
                return ResourceManager.GetString("menu_Document", resourceCulture);
            }
        }

        public static string menu_Samples {
            get {
                return ResourceManager.GetString("menu_Samples", resourceCulture);
            }
        }

        public static string menu_Exit {
            get {
                return ResourceManager.GetString("menu_Exit", resourceCulture);
            }
        }

        public static string menu_Test {
            get {
                return ResourceManager.GetString("menu_Test", resourceCulture);
            }
        }

        public static string GPS_UsedRules {
            get {
                return ResourceManager.GetString("GPS_UsedRules", resourceCulture);
            }
        }

        public static string CanLogDataSendingMetho {
            get {
                return ResourceManager.GetString("CanLogDataSendingMetho", resourceCulture);
            }
        }

        public static string CanLogDebug {
            get {
                return ResourceManager.GetString("CanLogDebug", resourceCulture);
            }
        }

        public static string CanLogMainTimerPeriod {
            get {
                return ResourceManager.GetString("CanLogMainTimerPeriod", resourceCulture);
            }
        }

        public static string CanLogMaxDataBufferSize {
            get {
                return ResourceManager.GetString("CanLogMaxDataBufferSize", resourceCulture);
            }
        }

        public static string CanLogPowerSource {
            get {
                return ResourceManager.GetString("CanLogPowerSource", resourceCulture);
            }
        }

        public static string CanLogRequestSupported {
            get {
                return ResourceManager.GetString("CanLogRequestSupported", resourceCulture);
            }
        }

        public static string CanLogCustomMessage {
            get {
                return ResourceManager.GetString("CanLogCustomMessage", resourceCulture);
            }
        }

        public static string CanLogReportBuffer {
            get {
                return ResourceManager.GetString("CanLogReportBuffer", resourceCulture);
            }
        }

        public static string CanLogReportParams {
            get {
                return ResourceManager.GetString("CanLogReportParams", resourceCulture);
            }
        }

        public static string Greater {
            get {
                return ResourceManager.GetString("Greater", resourceCulture);
            }
        }

        public static string NullCondition {
            get {
                return ResourceManager.GetString("NullCondition", resourceCulture);
            }
        }

        public static string tvi_Device_NetworkSettings_Header {
            get {
                return ResourceManager.GetString("tvi_Device_NetworkSettings_Header", resourceCulture);
            }
        }

        public static string Gateway {
            get {
                return ResourceManager.GetString("Gateway", resourceCulture);
            }
        }

        public static string IpAdress {
            get {
                return ResourceManager.GetString("IpAdress", resourceCulture);
            }
        }

        public static string MacAddress {
            get {
                return ResourceManager.GetString("MacAddress", resourceCulture);
            }
        }

        public static string MaskNet {
            get {
                return ResourceManager.GetString("MaskNet", resourceCulture);
            }
        }

        public static string SelectScenarioPage_LookProductsScenarioRadioButton {
            get {
                return ResourceManager.GetString("SelectScenarioPage_LookProductsScenarioRadioButton", resourceCulture);
            }
        }

        public static string SelectScenarioPage_PageName {
            get {
                return ResourceManager.GetString("SelectScenarioPage_PageName", resourceCulture);
            }
        }

        public static string SelectScenarioPage_RestoreProductsResult_Failed {
            get {
                return ResourceManager.GetString("SelectScenarioPage_RestoreProductsResult_Failed", resourceCulture);
            }
        }

        public static string SelectScenarioPage_RestoreProductsResult_Success {
            get {
                return ResourceManager.GetString("SelectScenarioPage_RestoreProductsResult_Success", resourceCulture);
            }
        }

        public static string SelectScenarioPage_WelcomeHeader {
            get {
                return ResourceManager.GetString("SelectScenarioPage_WelcomeHeader", resourceCulture);
            }
        }

        public static string SelectScenarioPage_YouCanAlso_TextBlock {
            get {
                return ResourceManager.GetString("SelectScenarioPage_YouCanAlso_TextBlock", resourceCulture);
            }
        }

        public static string StatusBar_ServiceStatus_IsServiceAlive {
            get {
                return ResourceManager.GetString("StatusBar_ServiceStatus_IsServiceAlive", resourceCulture);
            }
        }

        public static string StatusBar_ServiceStatus_IsServiceDead {
            get {
                return ResourceManager.GetString("StatusBar_ServiceStatus_IsServiceDead", resourceCulture);
            }
        }

        public static string CanLog_Info {
            get {
                return ResourceManager.GetString("CanLog_Info", resourceCulture);
            }
        }

        public static string Licens_Info {
            get {
                return ResourceManager.GetString("Licens_Info", resourceCulture);
            }
        }

        public static string ReportSet_Info {
            get {
                return ResourceManager.GetString("ReportSet_Info", resourceCulture);
            }
        }

        public static string Ruke_Info {
            get {
                return ResourceManager.GetString("Ruke_Info", resourceCulture);
            }
        }

        public static string RuleEditor_Info {
            get {
                return ResourceManager.GetString("RuleEditor_Info", resourceCulture);
            }
        }

        public static string ReportSet_Editor {
            get {
                return ResourceManager.GetString("ReportSet_Editor", resourceCulture);
            }
        }

        public static string CanLog_Filtre {
            get {
                return ResourceManager.GetString("CanLog_Filtre", resourceCulture);
            }
        }

        public static string CanLog_Collapseall {
            get {
                return ResourceManager.GetString("CanLog_Collapseall", resourceCulture);
            }
        }

        public static string CanLog_Showall {
            get {
                return ResourceManager.GetString("CanLog_Showall", resourceCulture);
            }
        }

        public static string CanLog_Divider {
            get {
                return ResourceManager.GetString("CanLog_Divider", resourceCulture);
            }
        }

        public static string DeviceMode {
            get {
                return ResourceManager.GetString("DeviceMode", resourceCulture);
            }
        }

        public static string WriteOtherTypeDevice {
            get {
                return ResourceManager.GetString("WriteOtherTypeDevice", resourceCulture);
            }
        }

        public static string C {
            get {
                return ResourceManager.GetString("C", resourceCulture);
            }
        }

        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }

        public static string kg {
            get {
                return ResourceManager.GetString("kg", resourceCulture);
            }
        }

        public static string km {
            get {
                return ResourceManager.GetString("km", resourceCulture);
            }
        }

        public static string km_h {
            get {
                return ResourceManager.GetString("km_h", resourceCulture);
            }
        }

        public static string liter {
            get {
                return ResourceManager.GetString("liter", resourceCulture);
            }
        }

        public static string rpm {
            get {
                return ResourceManager.GetString("rpm", resourceCulture);
            }
        }

        public static string CanLog_HeaderL {
            get {
                return ResourceManager.GetString("CanLog_HeaderL", resourceCulture);
            }
        }

        public static string CanLog_HeaderR {
            get {
                return ResourceManager.GetString("CanLog_HeaderR", resourceCulture);
            }
        }

        public static string CanLogCondition {
            get {
                return ResourceManager.GetString("CanLogCondition", resourceCulture);
            }
        }

        public static string CanLogThrechold {
            get {
                return ResourceManager.GetString("CanLogThrechold", resourceCulture);
            }
        }

        public static string CanLogTimer {
            get {
                return ResourceManager.GetString("CanLogTimer", resourceCulture);
            }
        }

        public static string CanLogTrigerr {
            get {
                return ResourceManager.GetString("CanLogTrigerr", resourceCulture);
            }
        }

        public static string precents {
            get {
                return ResourceManager.GetString("precents", resourceCulture);
            }
        }

        public static string CanLog_AgriculturalMachinery {
            get {
                return ResourceManager.GetString("CanLog_AgriculturalMachinery", resourceCulture);
            }
        }

        public static string CanLog_CommercialTransportation {
            get {
                return ResourceManager.GetString("CanLog_CommercialTransportation", resourceCulture);
            }
        }

        public static string CanLog_Common {
            get {
                return ResourceManager.GetString("CanLog_Common", resourceCulture);
            }
        }

        public static string UpdateCanNotSupport {
            get {
                return ResourceManager.GetString("UpdateCanNotSupport", resourceCulture);
            }
        }

        public static string UpdateFirmawareNotSuccess {
            get {
                return ResourceManager.GetString("UpdateFirmawareNotSuccess", resourceCulture);
            }
        }

        public static string UpdateFirmawareSuccess {
            get {
                return ResourceManager.GetString("UpdateFirmawareSuccess", resourceCulture);
            }
        }

        public static string CanLog_CheckParames {
            get {
                return ResourceManager.GetString("CanLog_CheckParames", resourceCulture);
            }
        }

        public static string CanLog_Select {
            get {
                return ResourceManager.GetString("CanLog_Select", resourceCulture);
            }
        }

        public static string QueryOpen {
            get {
                return ResourceManager.GetString("QueryOpen", resourceCulture);
            }
        }

        public static string QuerySettings {
            get {
                return ResourceManager.GetString("QuerySettings", resourceCulture);
            }
        }

        public static string SetDefault {
            get {
                return ResourceManager.GetString("SetDefault", resourceCulture);
            }
        }

        public static string _msg_device_NotFound {
            get {
                return ResourceManager.GetString("_msg_device_NotFound", resourceCulture);
            }
        }

        public static string CanNotReadToDevice {
            get {
                return ResourceManager.GetString("CanNotReadToDevice", resourceCulture);
            }
        }

        public static string LicenseDemo {
            get {
                return ResourceManager.GetString("LicenseDemo", resourceCulture);
            }
        }

        public static string LicenseNotDemo {
            get {
                return ResourceManager.GetString("LicenseNotDemo", resourceCulture);
            }
        }

        public static string LicenseNotRestore {
            get {
                return ResourceManager.GetString("LicenseNotRestore", resourceCulture);
            }
        }

        public static string LicenseProductActivate {
            get {
                return ResourceManager.GetString("LicenseProductActivate", resourceCulture);
            }
        }

        public static string LicenseProductNotActivate {
            get {
                return ResourceManager.GetString("LicenseProductNotActivate", resourceCulture);
            }
        }

        public static string LicenseRestore {
            get {
                return ResourceManager.GetString("LicenseRestore", resourceCulture);
            }
        }

        public static string AdditionalInfo {
            get {
                return ResourceManager.GetString("AdditionalInfo", resourceCulture);
            }
        }

        public static string Check {
            get {
                return ResourceManager.GetString("Check", resourceCulture);
            }
        }

        public static string Swift232 {
            get {
                return ResourceManager.GetString("Swift232", resourceCulture);
            }
        }

        public static string SWIFTAGENT {
            get {
                return ResourceManager.GetString("SWIFTAGENT", resourceCulture);
            }
        }

        public static string SWIFTANALOGAGENT {
            get {
                return ResourceManager.GetString("SWIFTANALOGAGENT", resourceCulture);
            }
        }

        public static string SWIFTBEACON {
            get {
                return ResourceManager.GetString("SWIFTBEACON", resourceCulture);
            }
        }

        public static string SwiftNrfObGate {
            get {
                return ResourceManager.GetString("SwiftNrfObGate", resourceCulture);
            }
        }

        public static string SWIFTOB {
            get {
                return ResourceManager.GetString("SWIFTOB", resourceCulture);
            }
        }

        public static string SWIFTOBTEST {
            get {
                return ResourceManager.GetString("SWIFTOBTEST", resourceCulture);
            }
        }

        public static string SwiftUsbObGate {
            get {
                return ResourceManager.GetString("SwiftUsbObGate", resourceCulture);
            }
        }

        public static string SWIFT_6 {
            get {
                return ResourceManager.GetString("SWIFT_6", resourceCulture);
            }
        }

        public static string SWIFT_7 {
            get {
                return ResourceManager.GetString("SWIFT_7", resourceCulture);
            }
        }

        public static string SWIFT_Dt200 {
            get {
                return ResourceManager.GetString("SWIFT_Dt200", resourceCulture);
            }
        }

        public static string SWIFT_GOB {
            get {
                return ResourceManager.GetString("SWIFT_GOB", resourceCulture);
            }
        }

        public static string SWIFT_MicConn {
            get {
                return ResourceManager.GetString("SWIFT_MicConn", resourceCulture);
            }
        }

        public static string TRACKER {
            get {
                return ResourceManager.GetString("TRACKER", resourceCulture);
            }
        }

        public static string USB_TRACKER {
            get {
                return ResourceManager.GetString("USB_TRACKER", resourceCulture);
            }
        }

        public static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }

        public static string DataPort_ANyParam {
            get {
                return ResourceManager.GetString("DataPort_ANyParam", resourceCulture);
            }
        }

        public static string LicenseNot {
            get {
                return ResourceManager.GetString("LicenseNot", resourceCulture);
            }
        }

        public static string TestTool_anyDevice {
            get {
                return ResourceManager.GetString("TestTool_anyDevice", resourceCulture);
            }
        }

        public static string TestTool_canWorkDevice {
            get {
                return ResourceManager.GetString("TestTool_canWorkDevice", resourceCulture);
            }
        }

        public static string CanNotSave {
            get {
                return ResourceManager.GetString("CanNotSave", resourceCulture);
            }
        }

        public static string DeleteReportSettings {
            get {
                return ResourceManager.GetString("DeleteReportSettings", resourceCulture);
            }
        }

        public static string DeletionNotAllowed {
            get {
                return ResourceManager.GetString("DeletionNotAllowed", resourceCulture);
            }
        }

        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }

        public static string FileLicense {
            get {
                return ResourceManager.GetString("FileLicense", resourceCulture);
            }
        }

        public static string ST002_AGENT_NRF_TRANSFER_ {
            get {
                return ResourceManager.GetString("ST002_AGENT_NRF_TRANSFER_", resourceCulture);
            }
        }

        public static string ST002_AGENT_USB_TRANSFER_ {
            get {
                return ResourceManager.GetString("ST002_AGENT_USB_TRANSFER_", resourceCulture);
            }
        }

        public static string ST002_TR001_NRF_TRANSFER_ {
            get {
                return ResourceManager.GetString("ST002_TR001_NRF_TRANSFER_", resourceCulture);
            }
        }

        public static string ReportSetting_Delete {
            get {
                return ResourceManager.GetString("ReportSetting_Delete", resourceCulture);
            }
        }

        public static string btn_HelpToolTip {
            get {
                return ResourceManager.GetString("btn_HelpToolTip", resourceCulture);
            }
        }

        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }

        public static string FIleName {
            get {
                return ResourceManager.GetString("FIleName", resourceCulture);
            }
        }

        public static string ImportLogic {
            get {
                return ResourceManager.GetString("ImportLogic", resourceCulture);
            }
        }

        public static string LogicInfo {
            get {
                return ResourceManager.GetString("LogicInfo", resourceCulture);
            }
        }

        public static string SaveAsXml {
            get {
                return ResourceManager.GetString("SaveAsXml", resourceCulture);
            }
        }

        public static string TypeLogic {
            get {
                return ResourceManager.GetString("TypeLogic", resourceCulture);
            }
        }

        public static string VersionLogic {
            get {
                return ResourceManager.GetString("VersionLogic", resourceCulture);
            }
        }

        public static string audioSettings {
            get {
                return ResourceManager.GetString("audioSettings", resourceCulture);
            }
        }

        public static string audio_DacGain {
            get {
                return ResourceManager.GetString("audio_DacGain", resourceCulture);
            }
        }

        public static string audio_Gain {
            get {
                return ResourceManager.GetString("audio_Gain", resourceCulture);
            }
        }

        public static string audio_PreampliferGain {
            get {
                return ResourceManager.GetString("audio_PreampliferGain", resourceCulture);
            }
        }

        public static string ActiveLevel {
            get {
                return ResourceManager.GetString("ActiveLevel", resourceCulture);
            }
        }

        public static string Debounce {
            get {
                return ResourceManager.GetString("Debounce", resourceCulture);
            }
        }

        public static string DefaultState {
            get {
                return ResourceManager.GetString("DefaultState", resourceCulture);
            }
        }

        public static string Hi {
            get {
                return ResourceManager.GetString("Hi", resourceCulture);
            }
        }

        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }

        public static string PinSettings_Header {
            get {
                return ResourceManager.GetString("PinSettings_Header", resourceCulture);
            }
        }

        public static string PullUp {
            get {
                return ResourceManager.GetString("PullUp", resourceCulture);
            }
        }

        public static string SwiftAgentGate1 {
            get {
                return ResourceManager.GetString("SwiftAgentGate1", resourceCulture);
            }
        }

        public static string SwiftAnalogGate {
            get {
                return ResourceManager.GetString("SwiftAnalogGate", resourceCulture);
            }
        }

        public static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }

        public static string IO_Help {
            get {
                return ResourceManager.GetString("IO_Help", resourceCulture);
            }
        }

        public static string LogicLevel {
            get {
                return ResourceManager.GetString("LogicLevel", resourceCulture);
            }
        }

        public static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }

        public static string Pin {
            get {
                return ResourceManager.GetString("Pin", resourceCulture);
            }
        }

        public static string ChannelSelectOut1 {
            get {
                return ResourceManager.GetString("ChannelSelectOut1", resourceCulture);
            }
        }

        public static string ChannelSelectOut2 {
            get {
                return ResourceManager.GetString("ChannelSelectOut2", resourceCulture);
            }
        }

        public static string ChannelSelectOut3 {
            get {
                return ResourceManager.GetString("ChannelSelectOut3", resourceCulture);
            }
        }

        public static string ChannelSelectOut4 {
            get {
                return ResourceManager.GetString("ChannelSelectOut4", resourceCulture);
            }
        }

        public static string CsqInput {
            get {
                return ResourceManager.GetString("CsqInput", resourceCulture);
            }
        }

        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }

        public static string Input1 {
            get {
                return ResourceManager.GetString("Input1", resourceCulture);
            }
        }

        public static string Input2 {
            get {
                return ResourceManager.GetString("Input2", resourceCulture);
            }
        }

        public static string Input3 {
            get {
                return ResourceManager.GetString("Input3", resourceCulture);
            }
        }

        public static string Input4 {
            get {
                return ResourceManager.GetString("Input4", resourceCulture);
            }
        }

        public static string Input5 {
            get {
                return ResourceManager.GetString("Input5", resourceCulture);
            }
        }

        public static string Input6 {
            get {
                return ResourceManager.GetString("Input6", resourceCulture);
            }
        }

        public static string Input7 {
            get {
                return ResourceManager.GetString("Input7", resourceCulture);
            }
        }

        public static string Input8 {
            get {
                return ResourceManager.GetString("Input8", resourceCulture);
            }
        }

        public static string Last {
            get {
                return ResourceManager.GetString("Last", resourceCulture);
            }
        }

        public static string ms_100 {
            get {
                return ResourceManager.GetString("ms_100", resourceCulture);
            }
        }

        public static string ms_150 {
            get {
                return ResourceManager.GetString("ms_150", resourceCulture);
            }
        }

        public static string ms_200 {
            get {
                return ResourceManager.GetString("ms_200", resourceCulture);
            }
        }

        public static string ms_250 {
            get {
                return ResourceManager.GetString("ms_250", resourceCulture);
            }
        }

        public static string ms_300 {
            get {
                return ResourceManager.GetString("ms_300", resourceCulture);
            }
        }

        public static string ms_350 {
            get {
                return ResourceManager.GetString("ms_350", resourceCulture);
            }
        }

        public static string ms_400 {
            get {
                return ResourceManager.GetString("ms_400", resourceCulture);
            }
        }

        public static string ms_450 {
            get {
                return ResourceManager.GetString("ms_450", resourceCulture);
            }
        }

        public static string ms_500 {
            get {
                return ResourceManager.GetString("ms_500", resourceCulture);
            }
        }

        public static string ms_700 {
            get {
                return ResourceManager.GetString("ms_700", resourceCulture);
            }
        }

        public static string ms_900 {
            get {
                return ResourceManager.GetString("ms_900", resourceCulture);
            }
        }

        public static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }

        public static string PttOutput {
            get {
                return ResourceManager.GetString("PttOutput", resourceCulture);
            }
        }

        public static string Pull12V {
            get {
                return ResourceManager.GetString("Pull12V", resourceCulture);
            }
        }

        public static string RadioStateIn {
            get {
                return ResourceManager.GetString("RadioStateIn", resourceCulture);
            }
        }

        public static string RadioStateOut {
            get {
                return ResourceManager.GetString("RadioStateOut", resourceCulture);
            }
        }

        public static string Unassigned {
            get {
                return ResourceManager.GetString("Unassigned", resourceCulture);
            }
        }

        public static string U_12V {
            get {
                return ResourceManager.GetString("U_12V", resourceCulture);
            }
        }

        public static string U_1V8 {
            get {
                return ResourceManager.GetString("U_1V8", resourceCulture);
            }
        }

        public static string U_2V5 {
            get {
                return ResourceManager.GetString("U_2V5", resourceCulture);
            }
        }

        public static string U_3V3 {
            get {
                return ResourceManager.GetString("U_3V3", resourceCulture);
            }
        }

        public static string U_9V {
            get {
                return ResourceManager.GetString("U_9V", resourceCulture);
            }
        }

        public static string U_CMOS5V {
            get {
                return ResourceManager.GetString("U_CMOS5V", resourceCulture);
            }
        }

        public static string U_TTL5V {
            get {
                return ResourceManager.GetString("U_TTL5V", resourceCulture);
            }
        }

        public static string Output1 {
            get {
                return ResourceManager.GetString("Output1", resourceCulture);
            }
        }

        public static string Output2 {
            get {
                return ResourceManager.GetString("Output2", resourceCulture);
            }
        }

        public static string Output3 {
            get {
                return ResourceManager.GetString("Output3", resourceCulture);
            }
        }

        public static string Output4 {
            get {
                return ResourceManager.GetString("Output4", resourceCulture);
            }
        }

        public static string Output5 {
            get {
                return ResourceManager.GetString("Output5", resourceCulture);
            }
        }

        public static string Output6 {
            get {
                return ResourceManager.GetString("Output6", resourceCulture);
            }
        }

        public static string Output7 {
            get {
                return ResourceManager.GetString("Output7", resourceCulture);
            }
        }

        public static string Output8 {
            get {
                return ResourceManager.GetString("Output8", resourceCulture);
            }
        }

        public static string Audio_off {
            get {
                return ResourceManager.GetString("Audio_off", resourceCulture);
            }
        }

        public static string Audio_on {
            get {
                return ResourceManager.GetString("Audio_on", resourceCulture);
            }
        }

        public static string Hidden_help {
            get {
                return ResourceManager.GetString("Hidden_help", resourceCulture);
            }
        }

        public static string Input_for_audio {
            get {
                return ResourceManager.GetString("Input_for_audio", resourceCulture);
            }
        }

        public static string Type_connection {
            get {
                return ResourceManager.GetString("Type_connection", resourceCulture);
            }
        }

        public static string Connections {
            get {
                return ResourceManager.GetString("Connections", resourceCulture);
            }
        }

        public static string _validation_NumbersOnly {
            get {
                return ResourceManager.GetString("_validation_NumbersOnly", resourceCulture);
            }
        }

        public static string _validation_Port {
            get {
                return ResourceManager.GetString("_validation_Port", resourceCulture);
            }
        }

        public static string Options_Group {
            get {
                return ResourceManager.GetString("Options_Group", resourceCulture);
            }
        }

        public static string Options_Port {
            get {
                return ResourceManager.GetString("Options_Port", resourceCulture);
            }
        }

        public static string DefaultLogic {
            get {
                return ResourceManager.GetString("DefaultLogic", resourceCulture);
            }
        }

        public static string AudioInput {
            get {
                return ResourceManager.GetString("AudioInput", resourceCulture);
            }
        }

        public static string CanLogMainTimer {
            get {
                return ResourceManager.GetString("CanLogMainTimer", resourceCulture);
            }
        }

        public static string EspWarning {
            get {
                return ResourceManager.GetString("EspWarning", resourceCulture);
            }
        }

        public static string _validation_InvalidIpAddress {
            get {
                return ResourceManager.GetString("_validation_InvalidIpAddress", resourceCulture);
            }
        }

        public static string _msg_device_noResponse {
            get {
                return ResourceManager.GetString("_msg_device_noResponse", resourceCulture);
            }
        }

        public static string NoHaveInformationAboutDevice {
            get {
                return ResourceManager.GetString("NoHaveInformationAboutDevice", resourceCulture);
            }
        }

        public static string _msg_updateFirmware_warn_device_connection_lost {
            get {
                return ResourceManager.GetString("_msg_updateFirmware_warn_device_connection_lost", resourceCulture);
            }
        }

        public static string _msg_unsupportedDevice {
            get {
                return ResourceManager.GetString("_msg_unsupportedDevice", resourceCulture);
            }
        }

        public static string _validation_RadioId {
            get {
                return ResourceManager.GetString("_validation_RadioId", resourceCulture);
            }
        }

        public static string _msg_Error_NoAwaitingReply {
            get {
                return ResourceManager.GetString("_msg_Error_NoAwaitingReply", resourceCulture);
            }
        }

        public static string device_Unsupported_Operation {
            get {
                return ResourceManager.GetString("device_Unsupported_Operation", resourceCulture);
            }
        }

        public static string aboutProgram_Version {
            get {
                return ResourceManager.GetString("aboutProgram_Version", resourceCulture);
            }
        }

        public static string _validation_Cai {
            get {
                return ResourceManager.GetString("_validation_Cai", resourceCulture);
            }
        }

        public static string _validation_CheckConnectionOptions {
            get {
                return ResourceManager.GetString("_validation_CheckConnectionOptions", resourceCulture);
            }
        }

        public static string _validation_WrongOTAP_Port_Setup {
            get {
                return ResourceManager.GetString("_validation_WrongOTAP_Port_Setup", resourceCulture);
            }
        }

        public static string _validatio_RadioId_MustBe {
            get {
                return ResourceManager.GetString("_validatio_RadioId_MustBe", resourceCulture);
            }
        }

        public static string _msg_device_UnsupportedOperation {
            get {
                return ResourceManager.GetString("_msg_device_UnsupportedOperation", resourceCulture);
            }
        }

        public static string _validation_IpAddres_Wrong {
            get {
                return ResourceManager.GetString("_validation_IpAddres_Wrong", resourceCulture);
            }
        }

        public static string Input10 {
            get {
                return ResourceManager.GetString("Input10", resourceCulture);
            }
        }

        public static string Input9 {
            get {
                return ResourceManager.GetString("Input9", resourceCulture);
            }
        }

        public static string Output10 {
            get {
                return ResourceManager.GetString("Output10", resourceCulture);
            }
        }

        public static string Output9 {
            get {
                return ResourceManager.GetString("Output9", resourceCulture);
            }
        }

        public static string WriteCfgToAnotherDevice {
            get {
                return ResourceManager.GetString("WriteCfgToAnotherDevice", resourceCulture);
            }
        }

        public static string _msg_unsupportedDeviceConfiguration {
            get {
                return ResourceManager.GetString("_msg_unsupportedDeviceConfiguration", resourceCulture);
            }
        }

        public static string _msg_deviceCfg_HasError {
            get {
                return ResourceManager.GetString("_msg_deviceCfg_HasError", resourceCulture);
            }
        }

        public static string _msg_device_UnsupportedConnection {
            get {
                return ResourceManager.GetString("_msg_device_UnsupportedConnection", resourceCulture);
            }
        }

        public static string mi_copyToClipboard {
            get {
                return ResourceManager.GetString("mi_copyToClipboard", resourceCulture);
            }
        }

        public static string txtSoftwareCompanyName {
            get {
                return ResourceManager.GetString("txtSoftwareCompanyName", resourceCulture);
            }
        }

        public static string txtSoftwareProductName {
            get {
                return ResourceManager.GetString("txtSoftwareProductName", resourceCulture);
            }
        }

        public static string txtMaximize {
            get {
                return ResourceManager.GetString("txtMaximize", resourceCulture);
            }
        }

        public static string txtMinimize {
            get {
                return ResourceManager.GetString("txtMinimize", resourceCulture);
            }
        }

        public static string txtRestoreDown {
            get {
                return ResourceManager.GetString("txtRestoreDown", resourceCulture);
            }
        }

        public static string txtClose {
            get {
                return ResourceManager.GetString("txtClose", resourceCulture);
            }
        }

        public static string txtYes {
            get {
                return ResourceManager.GetString("txtYes", resourceCulture);
            }
        }

        public static string txtOK {
            get {
                return ResourceManager.GetString("txtOK", resourceCulture);
            }
        }

        public static string txtNo {
            get {
                return ResourceManager.GetString("txtNo", resourceCulture);
            }
        }

        public static string txtCancel {
            get {
                return ResourceManager.GetString("txtCancel", resourceCulture);
            }
        }

        public static string txtError {
            get {
                return ResourceManager.GetString("txtError", resourceCulture);
            }
        }

        public static string txtInvalidIPAddress {
            get {
                return ResourceManager.GetString("txtInvalidIPAddress", resourceCulture);
            }
        }

        public static string txtConnectionTypeColon {
            get {
                return ResourceManager.GetString("txtConnectionTypeColon", resourceCulture);
            }
        }

        public static string txtGateTypeColon {
            get {
                return ResourceManager.GetString("txtGateTypeColon", resourceCulture);
            }
        }

        public static string txtHideInformationPanel {
            get {
                return ResourceManager.GetString("txtHideInformationPanel", resourceCulture);
            }
        }

        public static string txtShowInformationPanel {
            get {
                return ResourceManager.GetString("txtShowInformationPanel", resourceCulture);
            }
        }

        public static string txtInvalidsubnetmask {
            get {
                return ResourceManager.GetString("txtInvalidsubnetmask", resourceCulture);
            }
        }

        public static string txtInvaliddefaultgateway {
            get {
                return ResourceManager.GetString("txtInvaliddefaultgateway", resourceCulture);
            }
        }

        public static string txtInvalidMACaddress {
            get {
                return ResourceManager.GetString("txtInvalidMACaddress", resourceCulture);
            }
        }

        public static string txtTestResult {
            get {
                return ResourceManager.GetString("txtTestResult", resourceCulture);
            }
        }

        public static string txtSuccessResult {
            get {
                return ResourceManager.GetString("txtSuccessResult", resourceCulture);
            }
        }

        public static string txtClearIPaddressesListForDropdownHelp {
            get {
                return ResourceManager.GetString("txtClearIPaddressesListForDropdownHelp", resourceCulture);
            }
        }

        public static string txtThereAreNoRecordsToDelete {
            get {
                return ResourceManager.GetString("txtThereAreNoRecordsToDelete", resourceCulture);
            }
        }

        public static string txtTheIPaddresslisthasbeensuccessfullycleared {
            get {
                return ResourceManager.GetString("txtTheIPaddresslisthasbeensuccessfullycleared", resourceCulture);
            }
        }

        public static string txtActualNumberOfIPaddressesIntDropdownListsColon {
            get {
                return ResourceManager.GetString("txtActualNumberOfIPaddressesIntDropdownListsColon", resourceCulture);
            }
        }

        public static string txtMapConfiguration {
            get {
                return ResourceManager.GetString("txtMapConfiguration", resourceCulture);
            }
        }

        public static string AliasColon {
            get {
                return ResourceManager.GetString("AliasColon", resourceCulture);
            }
        }

        public static string ConnectionDataColon {
            get {
                return ResourceManager.GetString("ConnectionDataColon", resourceCulture);
            }
        }

        public static string DeviceColon {
            get {
                return ResourceManager.GetString("DeviceColon", resourceCulture);
            }
        }

        public static string RadioIdColon {
            get {
                return ResourceManager.GetString("RadioIdColon", resourceCulture);
            }
        }

        public static string FilterEnabler {
            get {
                return ResourceManager.GetString("FilterEnabler", resourceCulture);
            }
        }

        public static string AliasName {
            get {
                return ResourceManager.GetString("AliasName", resourceCulture);
            }
        }

        public static string CDataControlTitle {
            get {
                return ResourceManager.GetString("CDataControlTitle", resourceCulture);
            }
        }

        public static string DescriptionName {
            get {
                return ResourceManager.GetString("DescriptionName", resourceCulture);
            }
        }

        public static string IpAddressName {
            get {
                return ResourceManager.GetString("IpAddressName", resourceCulture);
            }
        }

        public static string PortName {
            get {
                return ResourceManager.GetString("PortName", resourceCulture);
            }
        }

        public static string RadioIdName {
            get {
                return ResourceManager.GetString("RadioIdName", resourceCulture);
            }
        }

        public static string txtRegionNameIsEmpty {
            get {
                return ResourceManager.GetString("txtRegionNameIsEmpty", resourceCulture);
            }
        }

        public static string txtDuplicateRegionName {
            get {
                return ResourceManager.GetString("txtDuplicateRegionName", resourceCulture);
            }
        }

        public static string txtInvalidRegionRadius {
            get {
                return ResourceManager.GetString("txtInvalidRegionRadius", resourceCulture);
            }
        }

        public static string txtCancelEditingRegion {
            get {
                return ResourceManager.GetString("txtCancelEditingRegion", resourceCulture);
            }
        }

        public static string txtCreatePolygonalRegion {
            get {
                return ResourceManager.GetString("txtCreatePolygonalRegion", resourceCulture);
            }
        }

        public static string txtCreateRadialRegion {
            get {
                return ResourceManager.GetString("txtCreateRadialRegion", resourceCulture);
            }
        }

        public static string txtEditMapConfigDots {
            get {
                return ResourceManager.GetString("txtEditMapConfigDots", resourceCulture);
            }
        }

        public static string txtFinishEditingAndSaveRegion {
            get {
                return ResourceManager.GetString("txtFinishEditingAndSaveRegion", resourceCulture);
            }
        }

        public static string txtKmBracket {
            get {
                return ResourceManager.GetString("txtKmBracket", resourceCulture);
            }
        }

        public static string txtRegionNameColon {
            get {
                return ResourceManager.GetString("txtRegionNameColon", resourceCulture);
            }
        }

    
        public static string ReportSettings {
            get {
                return ResourceManager.GetString("ReportSettings", resourceCulture);
            }
        }
    
        public static string _msg_FailedToConnectWithDevice {
            get {
                return ResourceManager.GetString("_msg_FailedToConnectWithDevice", resourceCulture);
            }
        }

        public static string _msg_FailedToEraseMemoryOfDevice {
            get {
                return ResourceManager.GetString("_msg_FailedToEraseMemoryOfDevice", resourceCulture);
            }
        }

        public static string _msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFile {
            get {
                return ResourceManager.GetString("_msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFile", resourceCulture);
            }
        }

        public static string _msg_FailedToFindNeededBootloader {
            get {
                return ResourceManager.GetString("_msg_FailedToFindNeededBootloader", resourceCulture);
            }
        }
    }
}

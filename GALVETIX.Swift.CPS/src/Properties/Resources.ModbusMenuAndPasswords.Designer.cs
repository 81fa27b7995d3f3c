namespace GALVETIX.Swift.CPS.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {

        
        public static string txtCANBusData {
            get {
                return ResourceManager.GetString("txtCANBusData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id range must be 10 or 12 hex digits..
        /// </summary>
        public static string txtIDRangeNotRecognized {
            get {
                return ResourceManager.GetString("txtIDRangeNotRecognized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAN LOG Program Number.
        /// </summary>
        public static string txtCANLOGProgramNumber {
            get {
                return ResourceManager.GetString("txtCANLOGProgramNumber", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;&apos; - single.
        /// </summary>
        public static string txtSymbolSecondAbbreviation {
            get {
                return ResourceManager.GetString("txtSymbolSecondAbbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read External Memory.
        /// </summary>
        public static string txtReadExternalMemory {
            get {
                return ResourceManager.GetString("txtReadExternalMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Firmware.
        /// </summary>
        public static string txtUpdateFirmware {
            get {
                return ResourceManager.GetString("txtUpdateFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Logic configuration contains unknown nodes. Events: NNN, FPs: NNN.
        /// </summary>
        public static string _msg_EventLogicConfigurationContainsUnknownNodes {
            get {
                return ResourceManager.GetString("_msg_EventLogicConfigurationContainsUnknownNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scenarios.
        /// </summary>
        public static string txtScenarios {
            get {
                return ResourceManager.GetString("txtScenarios", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Mode.
        /// </summary>
        public static string OB_BootMode {
            get {
                return ResourceManager.GetString("OB_BootMode", resourceCulture);
            }
        }
        
        public static string txtSearchUsbDevices {
            get {
                return ResourceManager.GetString("txtSearchUsbDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a device to connect..
        /// </summary>
        public static string txtPleaseChooseUsbDevice {
            get {
                return ResourceManager.GetString("txtPleaseChooseUsbDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No compatible USB devices detected..
        /// </summary>
        public static string txtNoUsbDevices {
            get {
                return ResourceManager.GetString("txtNoUsbDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to a device.
        /// </summary>
        public static string txtUsbDevicesTitle {
            get {
                return ResourceManager.GetString("txtUsbDevicesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to cancel the current operation?.
        /// </summary>
        public static string txtDoYouWantCancelOperationQuery {
            get {
                return ResourceManager.GetString("txtDoYouWantCancelOperationQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation cancelling.
        /// </summary>
        public static string txtCancelOperationTitle {
            get {
                return ResourceManager.GetString("txtCancelOperationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio is in a multi-upload mode..
        /// </summary>
        public static string txtRadioIsInMultiuploadMode {
            get {
                return ResourceManager.GetString("txtRadioIsInMultiuploadMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable com port.
        /// </summary>
        public static string txtRS232Enable {
            get {
                return ResourceManager.GetString("txtRS232Enable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BTS channel selection.
        /// </summary>
        public static string txtLocationSpecificChannelSelection {
            get {
                return ResourceManager.GetString("txtLocationSpecificChannelSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If this feature is enabled, the radio that failed to respond to the presence request would attempt to re-initiate the communication to the system..
        /// </summary>
        public static string txtPresenceDetectionDescriptionText {
            get {
                return ResourceManager.GetString("txtPresenceDetectionDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number.
        /// </summary>
        public static string txtSerialNumber {
            get {
                return ResourceManager.GetString("txtSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To upgrade owner box device firmware version connect it to your computer using an USB cable..
        /// </summary>
        public static string txtCanNotUpdateFirmareByLanForOBDevice {
            get {
                return ResourceManager.GetString("txtCanNotUpdateFirmareByLanForOBDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to During the Firmware update the device might reset internal firmware on factory defaults. This will restore Tx frequencies and power levels to their factory default values. Please, re-activate all licenses after update is complete..
        /// </summary>
        public static string txtWarningMessaegForUpdateFirmware {
            get {
                return ResourceManager.GetString("txtWarningMessaegForUpdateFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erase External Memory.
        /// </summary>
        public static string txtEraseExternalMemory {
            get {
                return ResourceManager.GetString("txtEraseExternalMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio will restart. Do you want to erase external memory?.
        /// </summary>
        public static string txtWarningBeforeEraseExternalMemory {
            get {
                return ResourceManager.GetString("txtWarningBeforeEraseExternalMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report profile &apos;NNN&apos; can not be deleted because using in transport profile &apos;{0}&apos; for  &apos;{1}&apos;..
        /// </summary>
        public static string txtCannotDeleteReportProfileDueUsingColon {
            get {
                return ResourceManager.GetString("txtCannotDeleteReportProfileDueUsingColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report profile &apos;{0}&apos; can not be deleted because using in transport profile &apos;{1}&apos; for {2}.
        /// </summary>
        public static string txtCannotDeleteNetworkProfileDueUsingColon {
            get {
                return ResourceManager.GetString("txtCannotDeleteNetworkProfileDueUsingColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Report Profile.
        /// </summary>
        public static string txtDeleteReportProfileTitle {
            get {
                return ResourceManager.GetString("txtDeleteReportProfileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Transport Profile.
        /// </summary>
        public static string txtDeleteNetworkProfileTitle {
            get {
                return ResourceManager.GetString("txtDeleteNetworkProfileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string txtLeft {
            get {
                return ResourceManager.GetString("txtLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right.
        /// </summary>
        public static string txtRight {
            get {
                return ResourceManager.GetString("txtRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dB.
        /// </summary>
        public static string txtDb {
            get {
                return ResourceManager.GetString("txtDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string txtAdcChannelLeft {
            get {
                return ResourceManager.GetString("txtAdcChannelLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right.
        /// </summary>
        public static string txtAdcChannelRight {
            get {
                return ResourceManager.GetString("txtAdcChannelRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interactive audio level adjust.
        /// </summary>
        public static string txtInteractiveAdjustmentAudioLevel {
            get {
                return ResourceManager.GetString("txtInteractiveAdjustmentAudioLevel", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to OVERLOADING.
        /// </summary>
        public static string txtOverloading {
            get {
                return ResourceManager.GetString("txtOverloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower or upper ID range mismatch..
        /// </summary>
        public static string txtInvalidRadioIDRange {
            get {
                return ResourceManager.GetString("txtInvalidRadioIDRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First, disable the rule &apos;NNN&apos;
        ///and then delete it..
        /// </summary>
        public static string txtFirstDisableRuleNNN {
            get {
                return ResourceManager.GetString("txtFirstDisableRuleNNN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modbus.
        /// </summary>
        public static string txtModbus {
            get {
                return ResourceManager.GetString("txtModbus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout (msec).
        /// </summary>
        public static string txtModbusTimeout {
            get {
                return ResourceManager.GetString("txtModbusTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polling interval (msec).
        /// </summary>
        public static string txtPollingInterval {
            get {
                return ResourceManager.GetString("txtPollingInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slave Devices.
        /// </summary>
        public static string txtModbusDevicesTitle {
            get {
                return ResourceManager.GetString("txtModbusDevicesTitle", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Slave Device NNN.
        /// </summary>
        public static string txtModbusDeviceTitle {
            get {
                return ResourceManager.GetString("txtModbusDeviceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string txtEdit {
            get {
                return ResourceManager.GetString("txtEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil.
        /// </summary>
        public static string txtModbusCoil {
            get {
                return ResourceManager.GetString("txtModbusCoil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discrete Input.
        /// </summary>
        public static string txtModbusDiscreteInput {
            get {
                return ResourceManager.GetString("txtModbusDiscreteInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holding Register.
        /// </summary>
        public static string txtModbusHoldingRegister {
            get {
                return ResourceManager.GetString("txtModbusHoldingRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Register.
        /// </summary>
        public static string txtModbusInputRegister {
            get {
                return ResourceManager.GetString("txtModbusInputRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        public static string txtModbusId {
            get {
                return ResourceManager.GetString("txtModbusId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        public static string txtModbusConnection {
            get {
                return ResourceManager.GetString("txtModbusConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address.
        /// </summary>
        public static string txtModbusAddress {
            get {
                return ResourceManager.GetString("txtModbusAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Type.
        /// </summary>
        public static string txtDataType {
            get {
                return ResourceManager.GetString("txtDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Device.
        /// </summary>
        public static string txtModbusAddDevice {
            get {
                return ResourceManager.GetString("txtModbusAddDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Device.
        /// </summary>
        public static string txtModbusEditDevice {
            get {
                return ResourceManager.GetString("txtModbusEditDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slave Device Data Definition.
        /// </summary>
        public static string txtSlaveDeviceDataDefinition {
            get {
                return ResourceManager.GetString("txtSlaveDeviceDataDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slave Device Data Error.
        /// </summary>
        public static string SwiftElPlcDataErrorEventModule {
            get {
                return ResourceManager.GetString("SwiftElPlcDataErrorEventModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slave Device Data Changed.
        /// </summary>
        public static string SwiftElPlcDataChangedEventModule {
            get {
                return ResourceManager.GetString("SwiftElPlcDataChangedEventModule", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Modbus.
        /// </summary>
        public static string txtModbusSettingsTitle {
            get {
                return ResourceManager.GetString("txtModbusSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Slave Device.
        /// </summary>
        public static string txtAddSlaveDevice {
            get {
                return ResourceManager.GetString("txtAddSlaveDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Slave Device.
        /// </summary>
        public static string txtRemoveSlaveDevice {
            get {
                return ResourceManager.GetString("txtRemoveSlaveDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report and Transport Profiles.
        /// </summary>
        public static string txtReportAndTransportProfilesTitle {
            get {
                return ResourceManager.GetString("txtReportAndTransportProfilesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile name is empty.
        /// </summary>
        public static string txtProfileNameIsEmpty {
            get {
                return ResourceManager.GetString("txtProfileNameIsEmpty", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string txtType {
            get {
                return ResourceManager.GetString("txtType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Menu.
        /// </summary>
        public static string txtCustomMenu {
            get {
                return ResourceManager.GetString("txtCustomMenu", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Menu.
        /// </summary>
        public static string txtMenu {
            get {
                return ResourceManager.GetString("txtMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add menu item.
        /// </summary>
        public static string txtAddMenuItem {
            get {
                return ResourceManager.GetString("txtAddMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete item.
        /// </summary>
        public static string txtDeleteItem {
            get {
                return ResourceManager.GetString("txtDeleteItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear all.
        /// </summary>
        public static string txtClearAll {
            get {
                return ResourceManager.GetString("txtClearAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressing A Menu Item.
        /// </summary>
        public static string SwiftElMenuEventModule {
            get {
                return ResourceManager.GetString("SwiftElMenuEventModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add start scenario number.
        /// </summary>
        public static string txtAddStartScenario {
            get {
                return ResourceManager.GetString("txtAddStartScenario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scenario.
        /// </summary>
        public static string txtScenario {
            get {
                return ResourceManager.GetString("txtScenario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu item text:.
        /// </summary>
        public static string txtMenuItemText {
            get {
                return ResourceManager.GetString("txtMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action.
        /// </summary>
        public static string txtAction {
            get {
                return ResourceManager.GetString("txtAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add menu item.
        ///.
        /// </summary>
        public static string txtAddMenuItemTitle {
            get {
                return ResourceManager.GetString("txtAddMenuItemTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit menu item.
        ///.
        /// </summary>
        public static string txtEditMenuItemTitle {
            get {
                return ResourceManager.GetString("txtEditMenuItemTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add scenario action.
        ///.
        /// </summary>
        public static string txtAddScenarioActionTitle {
            get {
                return ResourceManager.GetString("txtAddScenarioActionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit scenario action.
        ///.
        /// </summary>
        public static string txtEditScenarioActionTitle {
            get {
                return ResourceManager.GetString("txtEditScenarioActionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up.
        /// </summary>
        public static string txtUp {
            get {
                return ResourceManager.GetString("txtUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down.
        /// </summary>
        public static string txtDown {
            get {
                return ResourceManager.GetString("txtDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use CTRL + X / CTRL + C / CTRL + V.
        /// </summary>
        public static string txtUseCTRL_X_CTRL_C_CTRL_V {
            get {
                return ResourceManager.GetString("txtUseCTRL_X_CTRL_C_CTRL_V", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string txtNone {
            get {
                return ResourceManager.GetString("txtNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Scenario.
        /// </summary>
        public static string txtStartScenario {
            get {
                return ResourceManager.GetString("txtStartScenario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Scenario.
        /// </summary>
        public static string txtStopScenario {
            get {
                return ResourceManager.GetString("txtStopScenario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts.
        /// </summary>
        public static string txtMenuItemContacts {
            get {
                return ResourceManager.GetString("txtMenuItemContacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan.
        /// </summary>
        public static string txtMenuItemScan {
            get {
                return ResourceManager.GetString("txtMenuItemScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone.
        /// </summary>
        public static string txtMenuItemZone {
            get {
                return ResourceManager.GetString("txtMenuItemZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of menu items exceeds the limit.
        ///The following items will be deleted:
        ///NNN.
        /// </summary>
        public static string txtLimitMenuItemsExceeded {
            get {
                return ResourceManager.GetString("txtLimitMenuItemsExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item for replace.
        /// </summary>
        public static string txtItemForReplace {
            get {
                return ResourceManager.GetString("txtItemForReplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redundant channel settings.
        /// </summary>
        public static string txtRedundantChannelSettings {
            get {
                return ResourceManager.GetString("txtRedundantChannelSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup timer.
        /// </summary>
        public static string txtRedundantChannelBackupTimer {
            get {
                return ResourceManager.GetString("txtRedundantChannelBackupTimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup device ID (dec).
        /// </summary>
        public static string txtRedundantChannelBackupDeviceID {
            get {
                return ResourceManager.GetString("txtRedundantChannelBackupDeviceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup server IP.
        /// </summary>
        public static string txtRedundantChannelBackupIP {
            get {
                return ResourceManager.GetString("txtRedundantChannelBackupIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup server port.
        /// </summary>
        public static string txtRedundantChannelBackupPort {
            get {
                return ResourceManager.GetString("txtRedundantChannelBackupPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (HH:MM:SS).
        /// </summary>
        public static string txtHHMMSS {
            get {
                return ResourceManager.GetString("txtHHMMSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timer value must be at least 1 second..
        /// </summary>
        public static string txtTimerValueMustBeAtLeastOneSecond {
            get {
                return ResourceManager.GetString("txtTimerValueMustBeAtLeastOneSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup device ID.
        /// </summary>
        public static string txtDeviceID {
            get {
                return ResourceManager.GetString("txtDeviceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not activated_Activation license time is running out. You need connect to network and synchronize device time..
        /// </summary>
        public static string _msg_License_Service_Time_Fault {
            get {
                return ResourceManager.GetString("_msg_License_Service_Time_Fault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safe Driving Options.
        /// </summary>
        public static string SwiftElSafeDrivingModule {
            get {
                return ResourceManager.GetString("SwiftElSafeDrivingModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Mode.
        /// </summary>
        public static string txtServiceMode {
            get {
                return ResourceManager.GetString("txtServiceMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too much value.
        /// </summary>
        public static string txtTooMuchValue {
            get {
                return ResourceManager.GetString("txtTooMuchValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It should be less than {0}.
        ///.
        /// </summary>
        public static string txtItShouldBeLessThanNNN {
            get {
                return ResourceManager.GetString("txtItShouldBeLessThanNNN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show password.
        /// </summary>
        public static string txtShowPasswordTooltip {
            get {
                return ResourceManager.GetString("txtShowPasswordTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide password.
        /// </summary>
        public static string txtHidePasswordTooltip {
            get {
                return ResourceManager.GetString("txtHidePasswordTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Device Configuration Password.
        /// </summary>
        public static string txtDevicePasswordTitle {
            get {
                return ResourceManager.GetString("txtDevicePasswordTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Security.
        /// </summary>
        public static string txtDeviceSecurity {
            get {
                return ResourceManager.GetString("txtDeviceSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string txtPassword {
            get {
                return ResourceManager.GetString("txtPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key.
        /// </summary>
        public static string txtConnectionKey {
            get {
                return ResourceManager.GetString("txtConnectionKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change ....
        /// </summary>
        public static string txtChangeDots {
            get {
                return ResourceManager.GetString("txtChangeDots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set ....
        /// </summary>
        public static string txtSetDots {
            get {
                return ResourceManager.GetString("txtSetDots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password confirm.
        /// </summary>
        public static string txtPasswordConfirm {
            get {
                return ResourceManager.GetString("txtPasswordConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passwords do not match. Please try again..
        /// </summary>
        public static string txtPasswordsDontMatch {
            get {
                return ResourceManager.GetString("txtPasswordsDontMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New IP Authentication Key.
        /// </summary>
        public static string txtDeviceKeyTitle {
            get {
                return ResourceManager.GetString("txtDeviceKeyTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Password.
        /// </summary>
        public static string txtConfigPassword {
            get {
                return ResourceManager.GetString("txtConfigPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to change configuration password?.
        /// </summary>
        public static string txtDoYouWantChangeConfigurationPasswordQuestion {
            get {
                return ResourceManager.GetString("txtDoYouWantChangeConfigurationPasswordQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want change IP authentication key?.
        /// </summary>
        public static string txtDoYouWantChangeIPAuthenticationKeyQuestion {
            get {
                return ResourceManager.GetString("txtDoYouWantChangeIPAuthenticationKeyQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to assign a blank password ?.
        /// </summary>
        public static string txtDoYouWantAssignBlankPasswordQuestion {
            get {
                return ResourceManager.GetString("txtDoYouWantAssignBlankPasswordQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to assign a blank IP authentication key ?.
        /// </summary>
        public static string txtDoYouWantAssignBlankIPAuthenticationKeyQuestion {
            get {
                return ResourceManager.GetString("txtDoYouWantAssignBlankIPAuthenticationKeyQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Authentication Key.
        /// </summary>
        public static string txtIPAuthenticationKey {
            get {
                return ResourceManager.GetString("txtIPAuthenticationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key.
        /// </summary>
        public static string txtKey {
            get {
                return ResourceManager.GetString("txtKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Key.
        /// </summary>
        public static string txtSetIPAuthenticationKey {
            get {
                return ResourceManager.GetString("txtSetIPAuthenticationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Key.
        /// </summary>
        public static string txtChangeIPAuthenticationKey {
            get {
                return ResourceManager.GetString("txtChangeIPAuthenticationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown error occurred..
        /// </summary>
        public static string txtUnkownErrorOccurred {
            get {
                return ResourceManager.GetString("txtUnkownErrorOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device is busy by another application..
        /// </summary>
        public static string txtDeviceBusyAnotherApplication {
            get {
                return ResourceManager.GetString("txtDeviceBusyAnotherApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device not responding..
        /// </summary>
        public static string txtDeviceNotResponding {
            get {
                return ResourceManager.GetString("txtDeviceNotResponding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication required..
        /// </summary>
        public static string txtAuthenticatioRequired {
            get {
                return ResourceManager.GetString("txtAuthenticatioRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown error code..
        /// </summary>
        public static string txtUnknownErrorCode {
            get {
                return ResourceManager.GetString("txtUnknownErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License service.
        /// </summary>
        public static string txtLicenseService {
            get {
                return ResourceManager.GetString("txtLicenseService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking license service...
        /// </summary>
        public static string txtCheckingLicenseService {
            get {
                return ResourceManager.GetString("txtCheckingLicenseService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License service is alive..
        /// </summary>
        public static string txtLicenseServiceIsAlive {
            get {
                return ResourceManager.GetString("txtLicenseServiceIsAlive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License service is not alive..
        /// </summary>
        public static string txtLicenseServiceIsNotAlive {
            get {
                return ResourceManager.GetString("txtLicenseServiceIsNotAlive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable debug mode for all modules  ?.
        /// </summary>
        public static string txtDisableDebugModeForAllModules {
            get {
                return ResourceManager.GetString("txtDisableDebugModeForAllModules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug mode.
        /// </summary>
        public static string txtDebugModeForAllModules {
            get {
                return ResourceManager.GetString("txtDebugModeForAllModules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no any modules with debug mode..
        /// </summary>
        public static string txtNoModuleWithDebugModeFound {
            get {
                return ResourceManager.GetString("txtNoModuleWithDebugModeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed successfully for NNN module.
        /// </summary>
        public static string txtCompletedSuccessfullyForNNNmodule {
            get {
                return ResourceManager.GetString("txtCompletedSuccessfullyForNNNmodule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed successfully for NNN module.
        ///Debug mode is disabled..
        /// </summary>
        public static string txtCompletedSuccessfullyOffForNNNmodule {
            get {
                return ResourceManager.GetString("txtCompletedSuccessfullyOffForNNNmodule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modules found: NNN.
        /// </summary>
        public static string txtModulesFoundNNN {
            get {
                return ResourceManager.GetString("txtModulesFoundNNN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug mode disable required..
        ///Completed successfully for NNN module.
        /// </summary>
        public static string txtDebugModeDisableRequiredNNN {
            get {
                return ResourceManager.GetString("txtDebugModeDisableRequiredNNN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command completed successfully..
        /// </summary>
        public static string txtCommandCompletedSuccessfully {
            get {
                return ResourceManager.GetString("txtCommandCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug mode is already disabled everywhere..
        /// </summary>
        public static string txtDebugModeAlreadyDisabledEverywhere {
            get {
                return ResourceManager.GetString("txtDebugModeAlreadyDisabledEverywhere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release Notes.
        /// </summary>
        public static string txtCPSReleaseNotes {
            get {
                return ResourceManager.GetString("txtCPSReleaseNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware List.
        /// </summary>
        public static string txtCPSFirmwareList {
            get {
                return ResourceManager.GetString("txtCPSFirmwareList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FW Release Notes.
        /// </summary>
        public static string txtFWReleaseNotes {
            get {
                return ResourceManager.GetString("txtFWReleaseNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File NNN not found..
        /// </summary>
        public static string txtFileNNNNotFound {
            get {
                return ResourceManager.GetString("txtFileNNNNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not activated_Demo mode is available 2 hours..
        /// </summary>
        public static string txtLicensesNotActivated_DemoModeAvailable2Hours {
            get {
                return ResourceManager.GetString("txtLicensesNotActivated_DemoModeAvailable2Hours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Location.
        /// </summary>
        public static string txtLastLocation {
            get {
                return ResourceManager.GetString("txtLastLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance for save (m).
        /// </summary>
        public static string txtDistanceForSave {
            get {
                return ResourceManager.GetString("txtDistanceForSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time period for save (hh:mm:ss).
        /// </summary>
        public static string txtTimePeriodForSave {
            get {
                return ResourceManager.GetString("txtTimePeriodForSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete profile &apos;NNN&apos;.
        /// </summary>
        public static string txtDeleteProfileNNN {
            get {
                return ResourceManager.GetString("txtDeleteProfileNNN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Profile.
        /// </summary>
        public static string txtDeleteProfileTitle {
            get {
                return ResourceManager.GetString("txtDeleteProfileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to current work mode.
        /// </summary>
        public static string txtCurrentWorkModePort {
            get {
                return ResourceManager.GetString("txtCurrentWorkModePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Port Mode Enabled.
        /// </summary>
        public static string txtSerialPortModeEnabled {
            get {
                return ResourceManager.GetString("txtSerialPortModeEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Port Mode Disabled.
        /// </summary>
        public static string txtSerialPortModeDisabled {
            get {
                return ResourceManager.GetString("txtSerialPortModeDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MODBUS Mode.
        /// </summary>
        public static string txtSerialPortModeModbus {
            get {
                return ResourceManager.GetString("txtSerialPortModeModbus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Password.
        /// </summary>
        public static string txtResetPassword {
            get {
                return ResourceManager.GetString("txtResetPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The device has password protection and neither a password or a secret were found on the computer, the password can be restored by device restore procedure. This will reset password and some other options to factory default values..
        /// </summary>
        public static string txtPasswordNotSupported {
            get {
                return ResourceManager.GetString("txtPasswordNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;1&lt;/b&gt; Disconnect device..
        /// </summary>
        public static string txt_1_DisconnectDevice {
            get {
                return ResourceManager.GetString("txt_1_DisconnectDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;2&lt;/b&gt; Wait 10 seconds and connect device..
        /// </summary>
        public static string txt_2_ConnectDevice {
            get {
                return ResourceManager.GetString("txt_2_ConnectDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;3&lt;/b&gt; Within 10 seconds, press the Restore button..
        /// </summary>
        public static string txt_3_PressResetPasswordButtonWithin10seconds {
            get {
                return ResourceManager.GetString("txt_3_PressResetPasswordButtonWithin10seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enble scenario NNN for enable menu item NNN?.
        /// </summary>
        public static string txtEnbleScenarioNNNforEnableMenuQuestionNNN {
            get {
                return ResourceManager.GetString("txtEnbleScenarioNNNforEnableMenuQuestionNNN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled scenario found:.
        /// </summary>
        public static string txtDisabledScenarioFoundColon {
            get {
                return ResourceManager.GetString("txtDisabledScenarioFoundColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to enable theese scenarios for enable menu item?.
        /// </summary>
        public static string txtDoYouWantEnableTheseScenariosForEnableMenuQuestion {
            get {
                return ResourceManager.GetString("txtDoYouWantEnableTheseScenariosForEnableMenuQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Menu.
        /// </summary>
        public static string txtEnableModuleCustomMenuTitle {
            get {
                return ResourceManager.GetString("txtEnableModuleCustomMenuTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to enable disabled scenario NNN?.
        /// </summary>
        public static string txtDoYouWantEnableDisabledScenarioNNNQ {
            get {
                return ResourceManager.GetString("txtDoYouWantEnableDisabledScenarioNNNQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The device is locked..
        /// </summary>
        public static string _msgDeviceLockedException {
            get {
                return ResourceManager.GetString("_msgDeviceLockedException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not connected..
        /// </summary>
        public static string _msgDeviceNotConnectedException {
            get {
                return ResourceManager.GetString("_msgDeviceNotConnectedException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter non-empty password..
        /// </summary>
        public static string txtPleaseEnterNonBlankPassword {
            get {
                return ResourceManager.GetString("txtPleaseEnterNonBlankPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore device.
        /// </summary>
        public static string txtRestoreDevice {
            get {
                return ResourceManager.GetString("txtRestoreDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communicator.
        /// </summary>
        public static string txtCommunicatorModuleTitle {
            get {
                return ResourceManager.GetString("txtCommunicatorModuleTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string txtCommunicatorSave {
            get {
                return ResourceManager.GetString("txtCommunicatorSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forward to.
        /// </summary>
        public static string txtCommunicatorForwardToIp {
            get {
                return ResourceManager.GetString("txtCommunicatorForwardToIp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net.
        /// </summary>
        public static string txtCommunicatorForwardToNet {
            get {
                return ResourceManager.GetString("txtCommunicatorForwardToNet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP.
        /// </summary>
        public static string txtCommunicatorIP {
            get {
                return ResourceManager.GetString("txtCommunicatorIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        public static string txtCommunicatorPort {
            get {
                return ResourceManager.GetString("txtCommunicatorPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not connect to device. Connection rejected..
        /// </summary>
        public static string txtCanNotConnectToDeviceException {
            get {
                return ResourceManager.GetString("txtCanNotConnectToDeviceException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Settings.
        /// </summary>
        public static string txtProfileNetworkSettings {
            get {
                return ResourceManager.GetString("txtProfileNetworkSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not read file..
        /// </summary>
        public static string txtCanNotReadFile {
            get {
                return ResourceManager.GetString("txtCanNotReadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not read file. File {0} not found..
        /// </summary>
        public static string txtCanNotReadFile_FileNNNNotFound {
            get {
                return ResourceManager.GetString("txtCanNotReadFile_FileNNNNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout value is incorrect..
        /// </summary>
        public static string txtTimeoutValueIsIncorrect {
            get {
                return ResourceManager.GetString("txtTimeoutValueIsIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug mode was succesfully disabled..
        /// </summary>
        public static string txtDebugModeWasSuccessfullyDisabled {
            get {
                return ResourceManager.GetString("txtDebugModeWasSuccessfullyDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug mode is disabled already in all modules..
        /// </summary>
        public static string txtDebugModeIsDisabledInAllModules {
            get {
                return ResourceManager.GetString("txtDebugModeIsDisabledInAllModules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio 1 &gt; Zone A &gt; Selected channel or Data channel &gt; Turn ON report &gt; Send normally&lt;br&gt;Radio 1 &gt; Zone A &gt; Selected channel or Data channel &gt; Turn OFF report &gt; Send normally.
        /// </summary>
        public static string txtAddToReport_SendNormally_SelectedOrDataChannel {
            get {
                return ResourceManager.GetString("txtAddToReport_SendNormally_SelectedOrDataChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio 1 &gt; Zone A &gt; Selected channel &gt; Turn ON report &gt; Immediately send&lt;br&gt;Radio 1 &gt; Zone A &gt; Selected channel &gt; Turn OFF report &gt; Immediately send.
        /// </summary>
        public static string txtAddToReport_ImmediatelySend_SelectedChannel {
            get {
                return ResourceManager.GetString("txtAddToReport_ImmediatelySend_SelectedChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio 1 &gt; Zone A &gt; Selected channel &gt; Turn ON report &gt; Immediately transmit with interrupt&lt;br&gt;Radio 1 &gt; Zone A &gt; Selected channel &gt; Turn OFF report &gt; Immediately transmit with interrupt.
        /// </summary>
        public static string txtAddToReport_ImmediatelyTransmitWithInterrupt_SelectedChannel {
            get {
                return ResourceManager.GetString("txtAddToReport_ImmediatelyTransmitWithInterrupt_SelectedChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to report.
        /// </summary>
        public static string txt_AddToReport {
            get {
                return ResourceManager.GetString("txt_AddToReport", resourceCulture);
            }
        }


    /// <summary>
    ///   Возвращает список установленных культур для языковых ресурсов по заданному пути
    /// </summary>
    /// <param name="folderPath">Путь к папке с ресурсами</param>
    /// <returns>Список установленных культур</returns>
    internal static System.Collections.Generic.List<System.Globalization.CultureInfo> GetInstalledCultures(string folderPath)
    {
        return GALVETIX.Localization.LocalizationStorage.GetInstalledCultures(System.IO.Path.Combine(folderPath, localizationFileTemplate));
    }
    /// <summary>
    ///   Возвращает список установленных культур для языковых ресурса данной сборки
    /// </summary>
    /// <returns>Список установленных культур</returns>
    internal static System.Collections.Generic.List<System.Globalization.CultureInfo> GetInstalledCultures()
    {
        return GALVETIX.Localization.LocalizationStorage.GetInstalledCultures(localizationFileTemplate);
    }
    /// <summary>
    ///   Обновляет при необходимости свойства дополнительной локализации.
    /// </summary>
    private static void UpdateProperties()
    {
        if (System.Windows.Threading.Dispatcher.CurrentDispatcher.Thread == System.Threading.Thread.CurrentThread)
        {
            UpdatePropertyiesSync();
        }
        else
        {
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new System.Threading.ThreadStart(()=> { UpdatePropertyiesSync(); }), null);
        }
    }
    }
}

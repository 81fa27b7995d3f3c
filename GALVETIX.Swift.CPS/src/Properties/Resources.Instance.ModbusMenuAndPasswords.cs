/*
 * Holds a set of user-interface text values, each exposed as a read-write string property backed
 * by its own field. Every setter overwrites its field and then calls OnPropertyChanged with the
 * property's own name. Because the nested class implements INotifyPropertyChanged, code observing
 * an instance can react to a single changed string by name instead of re-reading them all. No
 * property reads or writes another property's field, so they share no state and need no particular
 * order of assignment. None of the setters compares old and new values or checks for null or empty
 * input, so any assignment is stored and announced.
 */
namespace GALVETIX.Swift.CPS.Properties
{
    public partial class Resources
    {
        private partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged
        {			
			/// <summary>
			/// Each property below has the same shape: the getter returns its backing field as is,
			/// and the setter replaces that field with the assigned string before announcing the
			/// change under the property's own name.
			/// </summary>
			public string txtAcronymMilliseconds
			{
				get
				{
					return _txtAcronymMilliseconds;
				}
				set
				{
					// Storing before notifying means a listener that reads txtAcronymMilliseconds
					// inside its handler already gets the new text; with these two lines swapped
					// it would get the old one.
					_txtAcronymMilliseconds = value;
					// The name is a string literal, so the compiler does not tie it to the
					// identifier; renaming the property without editing this literal would
					// announce a name that matches no property.
					OnPropertyChanged("txtAcronymMilliseconds");
				}
			}
			public string txtCaiTimeout
			{
				get
				{
					// The getter has no fallback or lookup, so before any assignment it returns
					// whatever the backing field currently holds.
					return _txtCaiTimeout;
				}
				set
				{
					// No comparison with the current value is made: assigning the same string
					// twice stores it twice and raises two notifications, one per assignment.
					_txtCaiTimeout = value;
					OnPropertyChanged("txtCaiTimeout");
				}
			}
			public string txtOtapConnectionTitle
			{
				get
				{
					return _txtOtapConnectionTitle;
				}
				set
				{
					// Null is accepted without a check and stored, and the getter then returns
					// null, so code that displays this text has to handle that case itself.
					_txtOtapConnectionTitle = value;
					OnPropertyChanged("txtOtapConnectionTitle");
				}
			}
			public string txtFile
			{
				get
				{
					return _txtFile;
				}
				set
				{
					// Only this property's field and name are touched; setting txtFile changes no
					// other text in the class.
					_txtFile = value;
					OnPropertyChanged("txtFile");
				}
			}
			/// <summary>
			/// txtUploadingData and txtUploading further down are separate properties with separate
			/// fields; setting one neither copies into nor notifies for the other.
			/// </summary>
			public string txtUploadingData
			{
				get
				{
					return _txtUploadingData;
				}
				set
				{
					_txtUploadingData = value;
					OnPropertyChanged("txtUploadingData");
				}
			}
			/// <summary>
			/// txtRadioIDRange and txtInvalidRadioIDRange further down are independent; updating
			/// one leaves the other's stored text unchanged.
			/// </summary>
			public string txtRadioIDRange
			{
				get
				{
					return _txtRadioIDRange;
				}
				set
				{
					_txtRadioIDRange = value;
					OnPropertyChanged("txtRadioIDRange");
				}
			}
			/// <summary>
			/// txtExpand and txtCollapse are independent: a view showing one or the other must
			/// observe both names, since each setter announces only its own.
			/// </summary>
			public string txtExpand
			{
				get
				{
					return _txtExpand;
				}
				set
				{
					_txtExpand = value;
					OnPropertyChanged("txtExpand");
				}
			}
			public string txtCollapse
			{
				get
				{
					return _txtCollapse;
				}
				set
				{
					_txtCollapse = value;
					OnPropertyChanged("txtCollapse");
				}
			}
			public string txtFileNotFound
			{
				get
				{
					// The stored string is returned unchanged; any placeholder it may contain is
					// kept literally, as neither accessor formats anything.
					return _txtFileNotFound;
				}
				set
				{
					_txtFileNotFound = value;
					OnPropertyChanged("txtFileNotFound");
				}
			}
			/// <summary>
			/// This and the next seven upload texts, through txtUploadResults, each raise only
			/// their own name; assigning all eight in turn raises eight separate notifications, in
			/// the order the assignments run.
			/// </summary>
			public string txtUpload
			{
				get
				{
					return _txtUpload;
				}
				set
				{
					_txtUpload = value;
					OnPropertyChanged("txtUpload");
				}
			}
			public string txtRetry
			{
				get
				{
					return _txtRetry;
				}
				set
				{
					_txtRetry = value;
					OnPropertyChanged("txtRetry");
				}
			}
			/// <summary>
			/// txtTimes is read and written independently of txtRetry above; nothing here joins the
			/// two into one string.
			/// </summary>
			public string txtTimes
			{
				get
				{
					return _txtTimes;
				}
				set
				{
					_txtTimes = value;
					OnPropertyChanged("txtTimes");
				}
			}
			public string txtUploading
			{
				get
				{
					return _txtUploading;
				}
				set
				{
					_txtUploading = value;
					OnPropertyChanged("txtUploading");
				}
			}
			public string txtStartUpload
			{
				get
				{
					return _txtStartUpload;
				}
				set
				{
					_txtStartUpload = value;
					OnPropertyChanged("txtStartUpload");
				}
			}
			public string txtState
			{
				get
				{
					return _txtState;
				}
				set
				{
					_txtState = value;
					OnPropertyChanged("txtState");
				}
			}
			/// <summary>
			/// txtTryCounter holds text, not a number; no counting or arithmetic takes place in its
			/// accessors.
			/// </summary>
			public string txtTryCounter
			{
				get
				{
					return _txtTryCounter;
				}
				set
				{
					_txtTryCounter = value;
					OnPropertyChanged("txtTryCounter");
				}
			}
			public string txtUploadResults
			{
				get
				{
					return _txtUploadResults;
				}
				set
				{
					_txtUploadResults = value;
					OnPropertyChanged("txtUploadResults");
				}
			}
			/// <summary>
			/// txtMultiUploadMode and txtRadioIsInMultiuploadMode further down differ in the casing
			/// of "upload"; each notification literal copies its own identifier's casing exactly.
			/// </summary>
			public string txtMultiUploadMode
			{
				get
				{
					return _txtMultiUploadMode;
				}
				set
				{
					_txtMultiUploadMode = value;
					OnPropertyChanged("txtMultiUploadMode");
				}
			}
			/// <summary>
			/// A long identifier like this one is easy to mistype in the literal; the two must
			/// match character for character for the notification to name this property.
			/// </summary>
			public string txtToCloseNeedCancelUploadingFirst
			{
				get
				{
					return _txtToCloseNeedCancelUploadingFirst;
				}
				set
				{
					_txtToCloseNeedCancelUploadingFirst = value;
					OnPropertyChanged("txtToCloseNeedCancelUploadingFirst");
				}
			}
			public string txtTooLargeRadioSet
			{
				get
				{
					return _txtTooLargeRadioSet;
				}
				set
				{
					_txtTooLargeRadioSet = value;
					OnPropertyChanged("txtTooLargeRadioSet");
				}
			}
			public string txtCANBusData
			{
				get
				{
					return _txtCANBusData;
				}
				set
				{
					_txtCANBusData = value;
					OnPropertyChanged("txtCANBusData");
				}
			}
			public string txtIDRangeNotRecognized
			{
				get
				{
					return _txtIDRangeNotRecognized;
				}
				set
				{
					_txtIDRangeNotRecognized = value;
					OnPropertyChanged("txtIDRangeNotRecognized");
				}
			}
			public string txtCANLOGProgramNumber
			{
				get
				{
					return _txtCANLOGProgramNumber;
				}
				set
				{
					_txtCANLOGProgramNumber = value;
					OnPropertyChanged("txtCANLOGProgramNumber");
				}
			}
			/// <summary>
			/// Any string is stored regardless of length or content; the setter places no
			/// restriction on how many characters the value has.
			/// </summary>
			public string txtSymbolSecondAbbreviation
			{
				get
				{
					return _txtSymbolSecondAbbreviation;
				}
				set
				{
					_txtSymbolSecondAbbreviation = value;
					OnPropertyChanged("txtSymbolSecondAbbreviation");
				}
			}
			public string txtReadExternalMemory
			{
				get
				{
					return _txtReadExternalMemory;
				}
				set
				{
					_txtReadExternalMemory = value;
					OnPropertyChanged("txtReadExternalMemory");
				}
			}
			/// <summary>
			/// txtUpdateFirmware and txtWarningMessaegForUpdateFirmware further down are assigned
			/// and announced separately; setting one does not touch the other.
			/// </summary>
			public string txtUpdateFirmware
			{
				get
				{
					return _txtUpdateFirmware;
				}
				set
				{
					_txtUpdateFirmware = value;
					OnPropertyChanged("txtUpdateFirmware");
				}
			}
			/// <summary>
			/// The property name starts with one underscore while its backing field starts with
			/// two.
			/// </summary>
			public string _msg_EventLogicConfigurationContainsUnknownNodes
			{
				get
				{
					// The getter reads the double-underscore field, but the notification in the
					// setter uses the single-underscore property name; the field name never
					// appears in a notification.
					return __msg_EventLogicConfigurationContainsUnknownNodes;
				}
				set
				{
					__msg_EventLogicConfigurationContainsUnknownNodes = value;
					OnPropertyChanged("_msg_EventLogicConfigurationContainsUnknownNodes");
				}
			}
			/// <summary>
			/// txtScenarios and txtScenario further down are distinct properties; a change to one
			/// is not seen by a listener watching only the other.
			/// </summary>
			public string txtScenarios
			{
				get
				{
					return _txtScenarios;
				}
				set
				{
					_txtScenarios = value;
					OnPropertyChanged("txtScenarios");
				}
			}
			/// <summary>
			/// Without the txt prefix this property still behaves like the rest; the prefix has no
			/// effect on storage or on the name passed to OnPropertyChanged.
			/// </summary>
			public string OB_BootMode
			{
				get
				{
					return _OB_BootMode;
				}
				set
				{
					_OB_BootMode = value;
					OnPropertyChanged("OB_BootMode");
				}
			}
			/// <summary>
			/// This and the next three USB texts are independent strings; any of them can be null
			/// or empty without affecting the others.
			/// </summary>
			public string txtSearchUsbDevices
			{
				get
				{
					return _txtSearchUsbDevices;
				}
				set
				{
					_txtSearchUsbDevices = value;
					OnPropertyChanged("txtSearchUsbDevices");
				}
			}
			public string txtPleaseChooseUsbDevice
			{
				get
				{
					return _txtPleaseChooseUsbDevice;
				}
				set
				{
					_txtPleaseChooseUsbDevice = value;
					OnPropertyChanged("txtPleaseChooseUsbDevice");
				}
			}
			public string txtNoUsbDevices
			{
				get
				{
					return _txtNoUsbDevices;
				}
				set
				{
					_txtNoUsbDevices = value;
					OnPropertyChanged("txtNoUsbDevices");
				}
			}
			public string txtUsbDevicesTitle
			{
				get
				{
					return _txtUsbDevicesTitle;
				}
				set
				{
					_txtUsbDevicesTitle = value;
					OnPropertyChanged("txtUsbDevicesTitle");
				}
			}
			/// <summary>
			/// The query text and the cancel-operation title below are separate values; the setter
			/// does nothing beyond storing and announcing.
			/// </summary>
			public string txtDoYouWantCancelOperationQuery
			{
				get
				{
					return _txtDoYouWantCancelOperationQuery;
				}
				set
				{
					_txtDoYouWantCancelOperationQuery = value;
					OnPropertyChanged("txtDoYouWantCancelOperationQuery");
				}
			}
			public string txtCancelOperationTitle
			{
				get
				{
					return _txtCancelOperationTitle;
				}
				set
				{
					_txtCancelOperationTitle = value;
					OnPropertyChanged("txtCancelOperationTitle");
				}
			}
			public string txtRadioIsInMultiuploadMode
			{
				get
				{
					return _txtRadioIsInMultiuploadMode;
				}
				set
				{
					_txtRadioIsInMultiuploadMode = value;
					OnPropertyChanged("txtRadioIsInMultiuploadMode");
				}
			}
			public string txtRS232Enable
			{
				get
				{
					return _txtRS232Enable;
				}
				set
				{
					_txtRS232Enable = value;
					OnPropertyChanged("txtRS232Enable");
				}
			}
			public string txtLocationSpecificChannelSelection
			{
				get
				{
					return _txtLocationSpecificChannelSelection;
				}
				set
				{
					_txtLocationSpecificChannelSelection = value;
					OnPropertyChanged("txtLocationSpecificChannelSelection");
				}
			}
			public string txtPresenceDetectionDescriptionText
			{
				get
				{
					return _txtPresenceDetectionDescriptionText;
				}
				set
				{
					_txtPresenceDetectionDescriptionText = value;
					OnPropertyChanged("txtPresenceDetectionDescriptionText");
				}
			}
			/// <summary>
			/// No digit, length or format check is made in the setter; any string, including an
			/// empty one, is stored and announced.
			/// </summary>
			public string txtSerialNumber
			{
				get
				{
					return _txtSerialNumber;
				}
				set
				{
					_txtSerialNumber = value;
					OnPropertyChanged("txtSerialNumber");
				}
			}
			/// <summary>
			/// The notification literal must keep this identifier's exact spelling, letter for
			/// letter, because the change is reported by name and not by field.
			/// </summary>
			public string txtCanNotUpdateFirmareByLanForOBDevice
			{
				get
				{
					return _txtCanNotUpdateFirmareByLanForOBDevice;
				}
				set
				{
					_txtCanNotUpdateFirmareByLanForOBDevice = value;
					OnPropertyChanged("txtCanNotUpdateFirmareByLanForOBDevice");
				}
			}
			public string txtWarningMessaegForUpdateFirmware
			{
				get
				{
					return _txtWarningMessaegForUpdateFirmware;
				}
				set
				{
					_txtWarningMessaegForUpdateFirmware = value;
					OnPropertyChanged("txtWarningMessaegForUpdateFirmware");
				}
			}
			/// <summary>
			/// Setting txtEraseExternalMemory does not update txtWarningBeforeEraseExternalMemory;
			/// the two are assigned and announced one at a time.
			/// </summary>
			public string txtEraseExternalMemory
			{
				get
				{
					return _txtEraseExternalMemory;
				}
				set
				{
					_txtEraseExternalMemory = value;
					OnPropertyChanged("txtEraseExternalMemory");
				}
			}
			public string txtWarningBeforeEraseExternalMemory
			{
				get
				{
					return _txtWarningBeforeEraseExternalMemory;
				}
				set
				{
					_txtWarningBeforeEraseExternalMemory = value;
					OnPropertyChanged("txtWarningBeforeEraseExternalMemory");
				}
			}
			/// <summary>
			/// The report-profile and network-profile variants are parallel properties; changing
			/// one leaves the other's field and listeners untouched.
			/// </summary>
			public string txtCannotDeleteReportProfileDueUsingColon
			{
				get
				{
					return _txtCannotDeleteReportProfileDueUsingColon;
				}
				set
				{
					_txtCannotDeleteReportProfileDueUsingColon = value;
					OnPropertyChanged("txtCannotDeleteReportProfileDueUsingColon");
				}
			}
			public string txtCannotDeleteNetworkProfileDueUsingColon
			{
				get
				{
					return _txtCannotDeleteNetworkProfileDueUsingColon;
				}
				set
				{
					_txtCannotDeleteNetworkProfileDueUsingColon = value;
					OnPropertyChanged("txtCannotDeleteNetworkProfileDueUsingColon");
				}
			}
			public string txtDeleteReportProfileTitle
			{
				get
				{
					return _txtDeleteReportProfileTitle;
				}
				set
				{
					_txtDeleteReportProfileTitle = value;
					OnPropertyChanged("txtDeleteReportProfileTitle");
				}
			}
			public string txtDeleteNetworkProfileTitle
			{
				get
				{
					return _txtDeleteNetworkProfileTitle;
				}
				set
				{
					_txtDeleteNetworkProfileTitle = value;
					OnPropertyChanged("txtDeleteNetworkProfileTitle");
				}
			}
			/// <summary>
			/// txtLeft and txtRight, and the ADC channel left and right texts below, are four
			/// independent values; none derives from another.
			/// </summary>
			public string txtLeft
			{
				get
				{
					return _txtLeft;
				}
				set
				{
					_txtLeft = value;
					OnPropertyChanged("txtLeft");
				}
			}
			public string txtRight
			{
				get
				{
					return _txtRight;
				}
				set
				{
					_txtRight = value;
					OnPropertyChanged("txtRight");
				}
			}
			public string txtDb
			{
				get
				{
					return _txtDb;
				}
				set
				{
					_txtDb = value;
					OnPropertyChanged("txtDb");
				}
			}
			public string txtAdcChannelLeft
			{
				get
				{
					return _txtAdcChannelLeft;
				}
				set
				{
					_txtAdcChannelLeft = value;
					OnPropertyChanged("txtAdcChannelLeft");
				}
			}
			public string txtAdcChannelRight
			{
				get
				{
					return _txtAdcChannelRight;
				}
				set
				{
					_txtAdcChannelRight = value;
					OnPropertyChanged("txtAdcChannelRight");
				}
			}
			public string txtInteractiveAdjustmentAudioLevel
			{
				get
				{
					return _txtInteractiveAdjustmentAudioLevel;
				}
				set
				{
					_txtInteractiveAdjustmentAudioLevel = value;
					OnPropertyChanged("txtInteractiveAdjustmentAudioLevel");
				}
			}
			/// <summary>
			/// Assigning any string here, empty or not, always reaches OnPropertyChanged; the
			/// setter has no early return.
			/// </summary>
			public string txtOverloading
			{
				get
				{
					return _txtOverloading;
				}
				set
				{
					_txtOverloading = value;
					OnPropertyChanged("txtOverloading");
				}
			}
			public string txtInvalidRadioIDRange
			{
				get
				{
					return _txtInvalidRadioIDRange;
				}
				set
				{
					_txtInvalidRadioIDRange = value;
					OnPropertyChanged("txtInvalidRadioIDRange");
				}
			}
			/// <summary>
			/// The getter substitutes nothing into the stored string; it comes back exactly as it
			/// was assigned.
			/// </summary>
			public string txtFirstDisableRuleNNN
			{
				get
				{
					return _txtFirstDisableRuleNNN;
				}
				set
				{
					_txtFirstDisableRuleNNN = value;
					OnPropertyChanged("txtFirstDisableRuleNNN");
				}
			}
			public string txtModbus
			{
				get
				{
					return _txtModbus;
				}
				set
				{
					_txtModbus = value;
					OnPropertyChanged("txtModbus");
				}
			}
			/// <summary>
			/// txtModbusTimeout and txtPollingInterval are plain text; no time value is parsed or
			/// range-checked in their accessors.
			/// </summary>
			public string txtModbusTimeout
			{
				get
				{
					return _txtModbusTimeout;
				}
				set
				{
					_txtModbusTimeout = value;
					OnPropertyChanged("txtModbusTimeout");
				}
			}
			public string txtPollingInterval
			{
				get
				{
					return _txtPollingInterval;
				}
				set
				{
					_txtPollingInterval = value;
					OnPropertyChanged("txtPollingInterval");
				}
			}
			/// <summary>
			/// txtModbusDevicesTitle and txtModbusDeviceTitle differ by one letter; each literal
			/// matches its own identifier, and swapping them would refresh the wrong binding.
			/// </summary>
			public string txtModbusDevicesTitle
			{
				get
				{
					return _txtModbusDevicesTitle;
				}
				set
				{
					_txtModbusDevicesTitle = value;
					OnPropertyChanged("txtModbusDevicesTitle");
				}
			}
			public string txtModbusDeviceTitle
			{
				get
				{
					return _txtModbusDeviceTitle;
				}
				set
				{
					_txtModbusDeviceTitle = value;
					OnPropertyChanged("txtModbusDeviceTitle");
				}
			}
			public string txtEdit
			{
				get
				{
					return _txtEdit;
				}
				set
				{
					_txtEdit = value;
					OnPropertyChanged("txtEdit");
				}
			}
			/// <summary>
			/// The coil, discrete input, holding register and input register texts are four
			/// separate properties with no collection or index over them, so each is set and
			/// observed by its own name.
			/// </summary>
			public string txtModbusCoil
			{
				get
				{
					return _txtModbusCoil;
				}
				set
				{
					_txtModbusCoil = value;
					OnPropertyChanged("txtModbusCoil");
				}
			}
			public string txtModbusDiscreteInput
			{
				get
				{
					return _txtModbusDiscreteInput;
				}
				set
				{
					_txtModbusDiscreteInput = value;
					OnPropertyChanged("txtModbusDiscreteInput");
				}
			}
			public string txtModbusHoldingRegister
			{
				get
				{
					return _txtModbusHoldingRegister;
				}
				set
				{
					_txtModbusHoldingRegister = value;
					OnPropertyChanged("txtModbusHoldingRegister");
				}
			}
			public string txtModbusInputRegister
			{
				get
				{
					return _txtModbusInputRegister;
				}
				set
				{
					_txtModbusInputRegister = value;
					OnPropertyChanged("txtModbusInputRegister");
				}
			}
			public string txtModbusId
			{
				get
				{
					return _txtModbusId;
				}
				set
				{
					_txtModbusId = value;
					OnPropertyChanged("txtModbusId");
				}
			}
			public string txtModbusConnection
			{
				get
				{
					return _txtModbusConnection;
				}
				set
				{
					_txtModbusConnection = value;
					OnPropertyChanged("txtModbusConnection");
				}
			}
			/// <summary>
			/// The stored address text is not validated or converted; a numeric-looking value is
			/// kept as the original string.
			/// </summary>
			public string txtModbusAddress
			{
				get
				{
					return _txtModbusAddress;
				}
				set
				{
					_txtModbusAddress = value;
					OnPropertyChanged("txtModbusAddress");
				}
			}
			public string txtDataType
			{
				get
				{
					return _txtDataType;
				}
				set
				{
					_txtDataType = value;
					OnPropertyChanged("txtDataType");
				}
			}
			public string txtModbusAddDevice
			{
				get
				{
					return _txtModbusAddDevice;
				}
				set
				{
					_txtModbusAddDevice = value;
					OnPropertyChanged("txtModbusAddDevice");
				}
			}
			public string txtModbusEditDevice
			{
				get
				{
					return _txtModbusEditDevice;
				}
				set
				{
					_txtModbusEditDevice = value;
					OnPropertyChanged("txtModbusEditDevice");
				}
			}
			public string txtSlaveDeviceDataDefinition
			{
				get
				{
					return _txtSlaveDeviceDataDefinition;
				}
				set
				{
					_txtSlaveDeviceDataDefinition = value;
					OnPropertyChanged("txtSlaveDeviceDataDefinition");
				}
			}
			/// <summary>
			/// The two PLC data event texts share a prefix but not a field; each setter notifies
			/// only for its own full name.
			/// </summary>
			public string SwiftElPlcDataErrorEventModule
			{
				get
				{
					return _SwiftElPlcDataErrorEventModule;
				}
				set
				{
					_SwiftElPlcDataErrorEventModule = value;
					OnPropertyChanged("SwiftElPlcDataErrorEventModule");
				}
			}
			public string SwiftElPlcDataChangedEventModule
			{
				get
				{
					return _SwiftElPlcDataChangedEventModule;
				}
				set
				{
					_SwiftElPlcDataChangedEventModule = value;
					OnPropertyChanged("SwiftElPlcDataChangedEventModule");
				}
			}
			public string txtModbusSettingsTitle
			{
				get
				{
					return _txtModbusSettingsTitle;
				}
				set
				{
					_txtModbusSettingsTitle = value;
					OnPropertyChanged("txtModbusSettingsTitle");
				}
			}
			/// <summary>
			/// txtAddSlaveDevice and txtRemoveSlaveDevice are stored independently; setting one
			/// leaves the other as it was.
			/// </summary>
			public string txtAddSlaveDevice
			{
				get
				{
					return _txtAddSlaveDevice;
				}
				set
				{
					_txtAddSlaveDevice = value;
					OnPropertyChanged("txtAddSlaveDevice");
				}
			}
			public string txtRemoveSlaveDevice
			{
				get
				{
					return _txtRemoveSlaveDevice;
				}
				set
				{
					_txtRemoveSlaveDevice = value;
					OnPropertyChanged("txtRemoveSlaveDevice");
				}
			}
			public string txtReportAndTransportProfilesTitle
			{
				get
				{
					return _txtReportAndTransportProfilesTitle;
				}
				set
				{
					_txtReportAndTransportProfilesTitle = value;
					OnPropertyChanged("txtReportAndTransportProfilesTitle");
				}
			}
			/// <summary>
			/// This property only holds a message; it does not test any profile name, and assigning
			/// an empty string here is stored like any other value.
			/// </summary>
			public string txtProfileNameIsEmpty
			{
				get
				{
					return _txtProfileNameIsEmpty;
				}
				set
				{
					_txtProfileNameIsEmpty = value;
					OnPropertyChanged("txtProfileNameIsEmpty");
				}
			}
			public string txtType
			{
				get
				{
					return _txtType;
				}
				set
				{
					_txtType = value;
					OnPropertyChanged("txtType");
				}
			}
			public string txtCustomMenu
			{
				get
				{
					return _txtCustomMenu;
				}
				set
				{
					_txtCustomMenu = value;
					OnPropertyChanged("txtCustomMenu");
				}
			}
			public string txtMenu
			{
				get
				{
					return _txtMenu;
				}
				set
				{
					_txtMenu = value;
					OnPropertyChanged("txtMenu");
				}
			}
			public string txtAddMenuItem
			{
				get
				{
					return _txtAddMenuItem;
				}
				set
				{
					_txtAddMenuItem = value;
					OnPropertyChanged("txtAddMenuItem");
				}
			}
			public string txtDeleteItem
			{
				get
				{
					return _txtDeleteItem;
				}
				set
				{
					_txtDeleteItem = value;
					OnPropertyChanged("txtDeleteItem");
				}
			}
			/// <summary>
			/// Setting txtClearAll clears nothing else: like the other setters it only replaces its
			/// own text and notifies.
			/// </summary>
			public string txtClearAll
			{
				get
				{
					return _txtClearAll;
				}
				set
				{
					_txtClearAll = value;
					OnPropertyChanged("txtClearAll");
				}
			}
			/// <summary>
			/// Same store-then-notify shape as the txt properties; the notification name is the
			/// full identifier as written.
			/// </summary>
			public string SwiftElMenuEventModule
			{
				get
				{
					return _SwiftElMenuEventModule;
				}
				set
				{
					_SwiftElMenuEventModule = value;
					OnPropertyChanged("SwiftElMenuEventModule");
				}
			}
			/// <summary>
			/// txtAddStartScenario and txtStartScenario further down are separate fields and
			/// separate notification names.
			/// </summary>
			public string txtAddStartScenario
			{
				get
				{
					return _txtAddStartScenario;
				}
				set
				{
					_txtAddStartScenario = value;
					OnPropertyChanged("txtAddStartScenario");
				}
			}
			public string txtScenario
			{
				get
				{
					return _txtScenario;
				}
				set
				{
					_txtScenario = value;
					OnPropertyChanged("txtScenario");
				}
			}
			public string txtMenuItemText
			{
				get
				{
					return _txtMenuItemText;
				}
				set
				{
					_txtMenuItemText = value;
					OnPropertyChanged("txtMenuItemText");
				}
			}
			public string txtAction
			{
				get
				{
					return _txtAction;
				}
				set
				{
					_txtAction = value;
					OnPropertyChanged("txtAction");
				}
			}
			/// <summary>
			/// The add and edit titles for menu items and scenario actions are four independent
			/// properties; setting an add title leaves its matching edit title unchanged.
			/// </summary>
			public string txtAddMenuItemTitle
			{
				get
				{
					return _txtAddMenuItemTitle;
				}
				set
				{
					_txtAddMenuItemTitle = value;
					OnPropertyChanged("txtAddMenuItemTitle");
				}
			}
			public string txtEditMenuItemTitle
			{
				get
				{
					return _txtEditMenuItemTitle;
				}
				set
				{
					_txtEditMenuItemTitle = value;
					OnPropertyChanged("txtEditMenuItemTitle");
				}
			}
			public string txtAddScenarioActionTitle
			{
				get
				{
					return _txtAddScenarioActionTitle;
				}
				set
				{
					_txtAddScenarioActionTitle = value;
					OnPropertyChanged("txtAddScenarioActionTitle");
				}
			}
			public string txtEditScenarioActionTitle
			{
				get
				{
					return _txtEditScenarioActionTitle;
				}
				set
				{
					_txtEditScenarioActionTitle = value;
					OnPropertyChanged("txtEditScenarioActionTitle");
				}
			}
			public string txtUp
			{
				get
				{
					return _txtUp;
				}
				set
				{
					_txtUp = value;
					OnPropertyChanged("txtUp");
				}
			}
			public string txtDown
			{
				get
				{
					return _txtDown;
				}
				set
				{
					_txtDown = value;
					OnPropertyChanged("txtDown");
				}
			}
			/// <summary>
			/// The underscores are part of the identifier, so the notification literal must contain
			/// them in the same places.
			/// </summary>
			public string txtUseCTRL_X_CTRL_C_CTRL_V
			{
				get
				{
					return _txtUseCTRL_X_CTRL_C_CTRL_V;
				}
				set
				{
					_txtUseCTRL_X_CTRL_C_CTRL_V = value;
					OnPropertyChanged("txtUseCTRL_X_CTRL_C_CTRL_V");
				}
			}
			/// <summary>
			/// txtNone holds ordinary text like the rest; reading it returns whatever string was
			/// last assigned, which is null only if null was assigned or nothing was assigned to a
			/// null field.
			/// </summary>
			public string txtNone
			{
				get
				{
					return _txtNone;
				}
				set
				{
					_txtNone = value;
					OnPropertyChanged("txtNone");
				}
			}
			public string txtStartScenario
			{
				get
				{
					return _txtStartScenario;
				}
				set
				{
					_txtStartScenario = value;
					OnPropertyChanged("txtStartScenario");
				}
			}
			public string txtStopScenario
			{
				get
				{
					return _txtStopScenario;
				}
				set
				{
					_txtStopScenario = value;
					OnPropertyChanged("txtStopScenario");
				}
			}
			public string txtMenuItemContacts
			{
				get
				{
					return _txtMenuItemContacts;
				}
				set
				{
					_txtMenuItemContacts = value;
					OnPropertyChanged("txtMenuItemContacts");
				}
			}
			public string txtMenuItemScan
			{
				get
				{
					return _txtMenuItemScan;
				}
				set
				{
					_txtMenuItemScan = value;
					OnPropertyChanged("txtMenuItemScan");
				}
			}
			public string txtMenuItemZone
			{
				get
				{
					return _txtMenuItemZone;
				}
				set
				{
					_txtMenuItemZone = value;
					OnPropertyChanged("txtMenuItemZone");
				}
			}
			/// <summary>
			/// No limit is counted or enforced here; the property only stores and announces its
			/// text.
			/// </summary>
			public string txtLimitMenuItemsExceeded
			{
				get
				{
					return _txtLimitMenuItemsExceeded;
				}
				set
				{
					_txtLimitMenuItemsExceeded = value;
					OnPropertyChanged("txtLimitMenuItemsExceeded");
				}
			}
			public string txtItemForReplace
			{
				get
				{
					return _txtItemForReplace;
				}
				set
				{
					_txtItemForReplace = value;
					OnPropertyChanged("txtItemForReplace");
				}
			}
			/// <summary>
			/// This and the next four redundant-channel texts, through
			/// txtRedundantChannelBackupPort, are plain strings; none of them parses or validates a
			/// timer, device ID, address or port.
			/// </summary>
			public string txtRedundantChannelSettings
			{
				get
				{
					return _txtRedundantChannelSettings;
				}
				set
				{
					_txtRedundantChannelSettings = value;
					OnPropertyChanged("txtRedundantChannelSettings");
				}
			}
			public string txtRedundantChannelBackupTimer
			{
				get
				{
					return _txtRedundantChannelBackupTimer;
				}
				set
				{
					_txtRedundantChannelBackupTimer = value;
					OnPropertyChanged("txtRedundantChannelBackupTimer");
				}
			}
			public string txtRedundantChannelBackupDeviceID
			{
				get
				{
					return _txtRedundantChannelBackupDeviceID;
				}
				set
				{
					_txtRedundantChannelBackupDeviceID = value;
					OnPropertyChanged("txtRedundantChannelBackupDeviceID");
				}
			}
			public string txtRedundantChannelBackupIP
			{
				get
				{
					return _txtRedundantChannelBackupIP;
				}
				set
				{
					_txtRedundantChannelBackupIP = value;
					OnPropertyChanged("txtRedundantChannelBackupIP");
				}
			}
			public string txtRedundantChannelBackupPort
			{
				get
				{
					return _txtRedundantChannelBackupPort;
				}
				set
				{
					_txtRedundantChannelBackupPort = value;
					OnPropertyChanged("txtRedundantChannelBackupPort");
				}
			}
			public string txtHHMMSS
			{
				get
				{
					return _txtHHMMSS;
				}
				set
				{
					_txtHHMMSS = value;
					OnPropertyChanged("txtHHMMSS");
				}
			}
			/// <summary>
			/// The one-second minimum in the name is not checked here; the setter accepts any
			/// string, whatever it says.
			/// </summary>
			public string txtTimerValueMustBeAtLeastOneSecond
			{
				get
				{
					return _txtTimerValueMustBeAtLeastOneSecond;
				}
				set
				{
					_txtTimerValueMustBeAtLeastOneSecond = value;
					OnPropertyChanged("txtTimerValueMustBeAtLeastOneSecond");
				}
			}
			/// <summary>
			/// txtDeviceID is independent of txtRedundantChannelBackupDeviceID above; each has its
			/// own field and notification name.
			/// </summary>
			public string txtDeviceID
			{
				get
				{
					return _txtDeviceID;
				}
				set
				{
					_txtDeviceID = value;
					OnPropertyChanged("txtDeviceID");
				}
			}
			/// <summary>
			/// As with the earlier _msg_ property, the backing field has an extra leading
			/// underscore and the notification uses the single-underscore property name.
			/// </summary>
			public string _msg_License_Service_Time_Fault
			{
				get
				{
					return __msg_License_Service_Time_Fault;
				}
				set
				{
					__msg_License_Service_Time_Fault = value;
					OnPropertyChanged("_msg_License_Service_Time_Fault");
				}
			}
			public string SwiftElSafeDrivingModule
			{
				get
				{
					return _SwiftElSafeDrivingModule;
				}
				set
				{
					_SwiftElSafeDrivingModule = value;
					OnPropertyChanged("SwiftElSafeDrivingModule");
				}
			}
			public string txtServiceMode
			{
				get
				{
					return _txtServiceMode;
				}
				set
				{
					_txtServiceMode = value;
					OnPropertyChanged("txtServiceMode");
				}
			}
			public string txtTooMuchValue
			{
				get
				{
					return _txtTooMuchValue;
				}
				set
				{
					_txtTooMuchValue = value;
					OnPropertyChanged("txtTooMuchValue");
				}
			}
			/// <summary>
			/// The getter returns the text exactly as stored; no number is inserted into it here.
			/// </summary>
			public string txtItShouldBeLessThanNNN
			{
				get
				{
					return _txtItShouldBeLessThanNNN;
				}
				set
				{
					_txtItShouldBeLessThanNNN = value;
					OnPropertyChanged("txtItShouldBeLessThanNNN");
				}
			}
			/// <summary>
			/// The show and hide tooltip texts are two independent properties; setting one does not
			/// clear or update the other.
			/// </summary>
			public string txtShowPasswordTooltip
			{
				get
				{
					return _txtShowPasswordTooltip;
				}
				set
				{
					_txtShowPasswordTooltip = value;
					OnPropertyChanged("txtShowPasswordTooltip");
				}
			}
			public string txtHidePasswordTooltip
			{
				get
				{
					return _txtHidePasswordTooltip;
				}
				set
				{
					_txtHidePasswordTooltip = value;
					OnPropertyChanged("txtHidePasswordTooltip");
				}
			}
			public string txtDevicePasswordTitle
			{
				get
				{
					return _txtDevicePasswordTitle;
				}
				set
				{
					_txtDevicePasswordTitle = value;
					OnPropertyChanged("txtDevicePasswordTitle");
				}
			}
			public string txtDeviceSecurity
			{
				get
				{
					return _txtDeviceSecurity;
				}
				set
				{
					_txtDeviceSecurity = value;
					OnPropertyChanged("txtDeviceSecurity");
				}
			}
			/// <summary>
			/// Stored and returned as a plain string like every other property here, with no
			/// masking or transformation in either the getter or the setter.
			/// </summary>
			public string txtPassword
			{
				get
				{
					return _txtPassword;
				}
				set
				{
					_txtPassword = value;
					OnPropertyChanged("txtPassword");
				}
			}
			public string txtConnectionKey
			{
				get
				{
					return _txtConnectionKey;
				}
				set
				{
					_txtConnectionKey = value;
					OnPropertyChanged("txtConnectionKey");
				}
			}
			/// <summary>
			/// txtChangeDots and txtSetDots below are separate values; the setter keeps each string
			/// exactly as given.
			/// </summary>
			public string txtChangeDots
			{
				get
				{
					return _txtChangeDots;
				}
				set
				{
					_txtChangeDots = value;
					OnPropertyChanged("txtChangeDots");
				}
			}
			public string txtSetDots
			{
				get
				{
					return _txtSetDots;
				}
				set
				{
					_txtSetDots = value;
					OnPropertyChanged("txtSetDots");
				}
			}
			/// <summary>
			/// No comparison between password-related values happens in these properties;
			/// txtPasswordConfirm and txtPasswordsDontMatch are just stored texts.
			/// </summary>
			public string txtPasswordConfirm
			{
				get
				{
					return _txtPasswordConfirm;
				}
				set
				{
					_txtPasswordConfirm = value;
					OnPropertyChanged("txtPasswordConfirm");
				}
			}
			public string txtPasswordsDontMatch
			{
				get
				{
					return _txtPasswordsDontMatch;
				}
				set
				{
					_txtPasswordsDontMatch = value;
					OnPropertyChanged("txtPasswordsDontMatch");
				}
			}
			public string txtDeviceKeyTitle
			{
				get
				{
					return _txtDeviceKeyTitle;
				}
				set
				{
					_txtDeviceKeyTitle = value;
					OnPropertyChanged("txtDeviceKeyTitle");
				}
			}
			public string txtConfigPassword
			{
				get
				{
					return _txtConfigPassword;
				}
				set
				{
					_txtConfigPassword = value;
					OnPropertyChanged("txtConfigPassword");
				}
			}
			/// <summary>
			/// The configuration-password and IP-authentication-key questions are separate
			/// properties; each question text is updated and announced independently.
			/// </summary>
			public string txtDoYouWantChangeConfigurationPasswordQuestion
			{
				get
				{
					return _txtDoYouWantChangeConfigurationPasswordQuestion;
				}
				set
				{
					_txtDoYouWantChangeConfigurationPasswordQuestion = value;
					OnPropertyChanged("txtDoYouWantChangeConfigurationPasswordQuestion");
				}
			}
			public string txtDoYouWantChangeIPAuthenticationKeyQuestion
			{
				get
				{
					return _txtDoYouWantChangeIPAuthenticationKeyQuestion;
				}
				set
				{
					_txtDoYouWantChangeIPAuthenticationKeyQuestion = value;
					OnPropertyChanged("txtDoYouWantChangeIPAuthenticationKeyQuestion");
				}
			}
			/// <summary>
			/// An empty string assigned to this or the next question property is stored without any
			/// blank check and still raises the notification.
			/// </summary>
			public string txtDoYouWantAssignBlankPasswordQuestion
			{
				get
				{
					return _txtDoYouWantAssignBlankPasswordQuestion;
				}
				set
				{
					_txtDoYouWantAssignBlankPasswordQuestion = value;
					OnPropertyChanged("txtDoYouWantAssignBlankPasswordQuestion");
				}
			}
			public string txtDoYouWantAssignBlankIPAuthenticationKeyQuestion
			{
				get
				{
					return _txtDoYouWantAssignBlankIPAuthenticationKeyQuestion;
				}
				set
				{
					_txtDoYouWantAssignBlankIPAuthenticationKeyQuestion = value;
					OnPropertyChanged("txtDoYouWantAssignBlankIPAuthenticationKeyQuestion");
				}
			}
			public string txtIPAuthenticationKey
			{
				get
				{
					return _txtIPAuthenticationKey;
				}
				set
				{
					_txtIPAuthenticationKey = value;
					OnPropertyChanged("txtIPAuthenticationKey");
				}
			}
			/// <summary>
			/// txtKey is distinct from txtIPAuthenticationKey above and from txtConnectionKey; each
			/// keeps its own field.
			/// </summary>
			public string txtKey
			{
				get
				{
					return _txtKey;
				}
				set
				{
					_txtKey = value;
					OnPropertyChanged("txtKey");
				}
			}
			/// <summary>
			/// txtSetIPAuthenticationKey and txtChangeIPAuthenticationKey are assigned separately;
			/// neither setter touches the other's text.
			/// </summary>
			public string txtSetIPAuthenticationKey
			{
				get
				{
					return _txtSetIPAuthenticationKey;
				}
				set
				{
					_txtSetIPAuthenticationKey = value;
					OnPropertyChanged("txtSetIPAuthenticationKey");
				}
			}
			public string txtChangeIPAuthenticationKey
			{
				get
				{
					return _txtChangeIPAuthenticationKey;
				}
				set
				{
					_txtChangeIPAuthenticationKey = value;
					OnPropertyChanged("txtChangeIPAuthenticationKey");
				}
			}
			public string txtUnkownErrorOccurred
			{
				get
				{
					return _txtUnkownErrorOccurred;
				}
				set
				{
					_txtUnkownErrorOccurred = value;
					// The notification literal matches the identifier's spelling exactly, which it
					// must for listeners comparing by name to recognise this property.
					OnPropertyChanged("txtUnkownErrorOccurred");
				}
			}
		}
    }
}

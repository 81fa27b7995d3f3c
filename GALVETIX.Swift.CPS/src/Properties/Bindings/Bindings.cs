 #pragma warning disable 1591

namespace GALVETIX.Swift.CPS
{
	namespace Properties.Bindings
	{
		// Binding for 'txtiBeaconAllocation'
		public class txtiBeaconAllocation : ResourcesBindingExtension
		{
			/// <summary>
			/// Calling base() explicitly behaves the same as leaving it out. C# runs the base
			/// constructor before this body, so the key assigned below overwrites whatever
			/// ResourceKey held once base construction finished.
			/// </summary>
			public txtiBeaconAllocation(): base()
			{
				// This literal is the only link between the type and a resource entry. Renaming
				// the class does not change it, so a rename that should also move the key needs
				// this string edited by hand. The reverse also holds: editing only the string
				// leaves the class name untouched.
				ResourceKey	 = "txtiBeaconAllocation";
			}
		}

		// Binding for 'txtPriorityLocation'
		public class txtPriorityLocation : ResourcesBindingExtension
		{
			/// <summary>
			/// Every class in this namespace follows the same two-step pattern: chain to base(),
			/// then assign one literal. A new binding is added by copying one block and changing
			/// both the class name and the string. Two classes with the same name in this namespace
			/// will not compile.
			/// </summary>
			public txtPriorityLocation(): base()
			{
				ResourceKey	 = "txtPriorityLocation";
			}
		}

		// Binding for 'txtSwitchChannelIfLocationLostDescription'
		public class txtSwitchChannelIfLocationLostDescription : ResourcesBindingExtension
		{
			public txtSwitchChannelIfLocationLostDescription(): base()
			{
				// The key is a plain string, so the compiler checks only that it is a valid
				// literal. A typo here compiles cleanly, and only the lookup that later uses
				// ResourceKey would show the mismatch.
				ResourceKey	 = "txtSwitchChannelIfLocationLostDescription";
			}
		}

		// Binding for 'txtLockSelectedChannelDescription'
		public class txtLockSelectedChannelDescription : ResourcesBindingExtension
		{
			public txtLockSelectedChannelDescription(): base()
			{
				ResourceKey	 = "txtLockSelectedChannelDescription";
			}
		}

		// Binding for 'txtCancellingDots'
		public class txtCancellingDots : ResourcesBindingExtension
		{
			public txtCancellingDots(): base()
			{
				// Each instance gets its key in the constructor and nothing here changes it again.
				// Any later change to ResourceKey would have to come from the base type or from
				// code that sets the property after construction.
				ResourceKey	 = "txtCancellingDots";
			}
		}

		// Binding for 'txtNeedRestartAfterMeasurementChanged'
		public class txtNeedRestartAfterMeasurementChanged : ResourcesBindingExtension
		{
			public txtNeedRestartAfterMeasurementChanged(): base()
			{
				ResourceKey	 = "txtNeedRestartAfterMeasurementChanged";
			}
		}

		// Binding for 'Options_ChangeLanguage'
		public class Options_ChangeLanguage : ResourcesBindingExtension
		{
			/// <summary>
			/// Unlike most keys in this file, this one has no txt prefix. The class name and the
			/// key still match letter for letter, including the underscore, so the prefix carries
			/// no meaning the code relies on.
			/// </summary>
			public Options_ChangeLanguage(): base()
			{
				ResourceKey	 = "Options_ChangeLanguage";
			}
		}

		// Binding for 'txtSpeedUnit_meter_sec'
		public class txtSpeedUnit_meter_sec : ResourcesBindingExtension
		{
			/// <summary>
			/// Five speed-unit bindings follow, from txtSpeedUnit_meter_sec to txtSpeedUnit_knot.
			/// Each is its own type, so choosing one unit label means choosing a type rather than
			/// passing a string argument.
			/// </summary>
			public txtSpeedUnit_meter_sec(): base()
			{
				// The underscores in this key are ordinary identifier characters. They appear
				// unchanged in both the class name and the literal, so no name-to-key conversion
				// happens anywhere in this file.
				ResourceKey	 = "txtSpeedUnit_meter_sec";
			}
		}

		// Binding for 'txtSpeedUnit_km_hour'
		public class txtSpeedUnit_km_hour : ResourcesBindingExtension
		{
			public txtSpeedUnit_km_hour(): base()
			{
				ResourceKey	 = "txtSpeedUnit_km_hour";
			}
		}

		// Binding for 'txtSpeedUnit_MPH'
		public class txtSpeedUnit_MPH : ResourcesBindingExtension
		{
			/// <summary>
			/// This key mixes an upper-case suffix with the lower-case style of the others in the
			/// group. The literal copies the class name exactly, so any case-sensitive lookup gets
			/// the spelling as written.
			/// </summary>
			public txtSpeedUnit_MPH(): base()
			{
				ResourceKey	 = "txtSpeedUnit_MPH";
			}
		}

		// Binding for 'txtSpeedUnit_foot_sec'
		public class txtSpeedUnit_foot_sec : ResourcesBindingExtension
		{
			public txtSpeedUnit_foot_sec(): base()
			{
				ResourceKey	 = "txtSpeedUnit_foot_sec";
			}
		}

		// Binding for 'txtSpeedUnit_knot'
		public class txtSpeedUnit_knot : ResourcesBindingExtension
		{
			public txtSpeedUnit_knot(): base()
			{
				ResourceKey	 = "txtSpeedUnit_knot";
			}
		}

		// Binding for 'txtMeasurementSystem'
		public class txtMeasurementSystem : ResourcesBindingExtension
		{
			/// <summary>
			/// This starts a group of five related keys: txtMeasurementSystem followed by
			/// txtSystemMetric, txtSystemUS, txtSystemNautical_Metric and txtSystemNautical_US.
			/// Nothing in the code links them, and each class stands alone.
			/// </summary>
			public txtMeasurementSystem(): base()
			{
				ResourceKey	 = "txtMeasurementSystem";
			}
		}

		// Binding for 'txtSystemMetric'
		public class txtSystemMetric : ResourcesBindingExtension
		{
			public txtSystemMetric(): base()
			{
				ResourceKey	 = "txtSystemMetric";
			}
		}

		// Binding for 'txtSystemUS'
		public class txtSystemUS : ResourcesBindingExtension
		{
			public txtSystemUS(): base()
			{
				ResourceKey	 = "txtSystemUS";
			}
		}

		// Binding for 'txtSystemNautical_Metric'
		public class txtSystemNautical_Metric : ResourcesBindingExtension
		{
			public txtSystemNautical_Metric(): base()
			{
				// Like its neighbours, this class stores only the key. It carries no value or enum
				// of its own, so mapping a chosen option to this label happens outside this file.
				ResourceKey	 = "txtSystemNautical_Metric";
			}
		}

		// Binding for 'txtSystemNautical_US'
		public class txtSystemNautical_US : ResourcesBindingExtension
		{
			public txtSystemNautical_US(): base()
			{
				ResourceKey	 = "txtSystemNautical_US";
			}
		}

		// Binding for 'txtAcronymSecond'
		public class txtAcronymSecond : ResourcesBindingExtension
		{
			/// <summary>
			/// A run of txtAcronym keys starts here and continues through txtAcronymMilliseconds.
			/// Every one is a separate class with the same constructor shape, differing only in the
			/// assigned literal.
			/// </summary>
			public txtAcronymSecond(): base()
			{
				ResourceKey	 = "txtAcronymSecond";
			}
		}

		// Binding for 'txtAcronymMinute'
		public class txtAcronymMinute : ResourcesBindingExtension
		{
			public txtAcronymMinute(): base()
			{
				ResourceKey	 = "txtAcronymMinute";
			}
		}

		// Binding for 'txtAcronymMetre'
		public class txtAcronymMetre : ResourcesBindingExtension
		{
			public txtAcronymMetre(): base()
			{
				ResourceKey	 = "txtAcronymMetre";
			}
		}

		// Binding for 'txtAcronymDecimetre'
		public class txtAcronymDecimetre : ResourcesBindingExtension
		{
			public txtAcronymDecimetre(): base()
			{
				ResourceKey	 = "txtAcronymDecimetre";
			}
		}

		// Binding for 'txtAcronymMillimetre'
		public class txtAcronymMillimetre : ResourcesBindingExtension
		{
			public txtAcronymMillimetre(): base()
			{
				ResourceKey	 = "txtAcronymMillimetre";
			}
		}

		// Binding for 'txtAcronymCentimetre'
		public class txtAcronymCentimetre : ResourcesBindingExtension
		{
			public txtAcronymCentimetre(): base()
			{
				// The classes here are not sorted alphabetically or by size of unit. Lookup goes
				// by the string alone, so reordering these blocks would not change behaviour.
				ResourceKey	 = "txtAcronymCentimetre";
			}
		}

		// Binding for 'txtAcronymKilometre'
		public class txtAcronymKilometre : ResourcesBindingExtension
		{
			public txtAcronymKilometre(): base()
			{
				ResourceKey	 = "txtAcronymKilometre";
			}
		}

		// Binding for 'txtAcronymInch'
		public class txtAcronymInch : ResourcesBindingExtension
		{
			public txtAcronymInch(): base()
			{
				ResourceKey	 = "txtAcronymInch";
			}
		}

		// Binding for 'txtAcronymFoot'
		public class txtAcronymFoot : ResourcesBindingExtension
		{
			public txtAcronymFoot(): base()
			{
				ResourceKey	 = "txtAcronymFoot";
			}
		}

		// Binding for 'txtAcronymYard'
		public class txtAcronymYard : ResourcesBindingExtension
		{
			public txtAcronymYard(): base()
			{
				ResourceKey	 = "txtAcronymYard";
			}
		}

		// Binding for 'txtAcronymStatuteMile'
		public class txtAcronymStatuteMile : ResourcesBindingExtension
		{
			public txtAcronymStatuteMile(): base()
			{
				ResourceKey	 = "txtAcronymStatuteMile";
			}
		}

		// Binding for 'txtAcronymNauticalMile'
		public class txtAcronymNauticalMile : ResourcesBindingExtension
		{
			public txtAcronymNauticalMile(): base()
			{
				ResourceKey	 = "txtAcronymNauticalMile";
			}
		}

		// Binding for 'txtAcronymNauticalCable'
		public class txtAcronymNauticalCable : ResourcesBindingExtension
		{
			public txtAcronymNauticalCable(): base()
			{
				ResourceKey	 = "txtAcronymNauticalCable";
			}
		}

		// Binding for 'txtAcronymMilliseconds'
		public class txtAcronymMilliseconds : ResourcesBindingExtension
		{
			public txtAcronymMilliseconds(): base()
			{
				// This ends the txtAcronym run. A further abbreviation binding,
				// txtSymbolSecondAbbreviation, comes later under a different prefix.
				ResourceKey	 = "txtAcronymMilliseconds";
			}
		}

		// Binding for 'txtCaiTimeout'
		public class txtCaiTimeout : ResourcesBindingExtension
		{
			public txtCaiTimeout(): base()
			{
				// Each constructor takes no parameters. Code that builds these objects therefore
				// cannot pass a different key, and the only way to get another key is to use
				// another class.
				ResourceKey	 = "txtCaiTimeout";
			}
		}

		// Binding for 'txtOtapConnectionTitle'
		public class txtOtapConnectionTitle : ResourcesBindingExtension
		{
			public txtOtapConnectionTitle(): base()
			{
				ResourceKey	 = "txtOtapConnectionTitle";
			}
		}

		// Binding for 'txtFile'
		public class txtFile : ResourcesBindingExtension
		{
			public txtFile(): base()
			{
				ResourceKey	 = "txtFile";
			}
		}

		// Binding for 'txtUploadingData'
		public class txtUploadingData : ResourcesBindingExtension
		{
			/// <summary>
			/// txtUploadingData and txtUploading, further down, are separate keys held by separate
			/// classes. Nothing here ties them together or falls back from one to the other.
			/// </summary>
			public txtUploadingData(): base()
			{
				ResourceKey	 = "txtUploadingData";
			}
		}

		// Binding for 'txtRadioIDRange'
		public class txtRadioIDRange : ResourcesBindingExtension
		{
			public txtRadioIDRange(): base()
			{
				ResourceKey	 = "txtRadioIDRange";
			}
		}

		// Binding for 'txtExpand'
		public class txtExpand : ResourcesBindingExtension
		{
			/// <summary>
			/// txtExpand and txtCollapse form a pair of keys, but the two classes are independent
			/// and share nothing beyond their common base type.
			/// </summary>
			public txtExpand(): base()
			{
				ResourceKey	 = "txtExpand";
			}
		}

		// Binding for 'txtCollapse'
		public class txtCollapse : ResourcesBindingExtension
		{
			public txtCollapse(): base()
			{
				ResourceKey	 = "txtCollapse";
			}
		}

		// Binding for 'txtFileNotFound'
		public class txtFileNotFound : ResourcesBindingExtension
		{
			public txtFileNotFound(): base()
			{
				ResourceKey	 = "txtFileNotFound";
			}
		}

		// Binding for 'txtUpload'
		public class txtUpload : ResourcesBindingExtension
		{
			public txtUpload(): base()
			{
				ResourceKey	 = "txtUpload";
			}
		}

		// Binding for 'txtRetry'
		public class txtRetry : ResourcesBindingExtension
		{
			public txtRetry(): base()
			{
				ResourceKey	 = "txtRetry";
			}
		}

		// Binding for 'txtTimes'
		public class txtTimes : ResourcesBindingExtension
		{
			public txtTimes(): base()
			{
				// As with every binding here, the class name is the whole key. A short, generic
				// name such as this one must still be unique within the namespace, or the file
				// will not compile.
				ResourceKey	 = "txtTimes";
			}
		}

		// Binding for 'txtUploading'
		public class txtUploading : ResourcesBindingExtension
		{
			public txtUploading(): base()
			{
				ResourceKey	 = "txtUploading";
			}
		}

		// Binding for 'txtStartUpload'
		public class txtStartUpload : ResourcesBindingExtension
		{
			public txtStartUpload(): base()
			{
				ResourceKey	 = "txtStartUpload";
			}
		}

		// Binding for 'txtState'
		public class txtState : ResourcesBindingExtension
		{
			public txtState(): base()
			{
				ResourceKey	 = "txtState";
			}
		}

		// Binding for 'txtTryCounter'
		public class txtTryCounter : ResourcesBindingExtension
		{
			public txtTryCounter(): base()
			{
				ResourceKey	 = "txtTryCounter";
			}
		}

		// Binding for 'txtUploadResults'
		public class txtUploadResults : ResourcesBindingExtension
		{
			public txtUploadResults(): base()
			{
				ResourceKey	 = "txtUploadResults";
			}
		}

		// Binding for 'txtMultiUploadMode'
		public class txtMultiUploadMode : ResourcesBindingExtension
		{
			public txtMultiUploadMode(): base()
			{
				// txtMultiUploadMode and the later txtRadioIsInMultiuploadMode differ in the case
				// of "upload". Each literal matches its own class name exactly, so any
				// case-sensitive lookup treats them as different keys.
				ResourceKey	 = "txtMultiUploadMode";
			}
		}

		// Binding for 'txtToCloseNeedCancelUploadingFirst'
		public class txtToCloseNeedCancelUploadingFirst : ResourcesBindingExtension
		{
			public txtToCloseNeedCancelUploadingFirst(): base()
			{
				ResourceKey	 = "txtToCloseNeedCancelUploadingFirst";
			}
		}

		// Binding for 'txtTooLargeRadioSet'
		public class txtTooLargeRadioSet : ResourcesBindingExtension
		{
			public txtTooLargeRadioSet(): base()
			{
				ResourceKey	 = "txtTooLargeRadioSet";
			}
		}

		// Binding for 'txtCANBusData'
		public class txtCANBusData : ResourcesBindingExtension
		{
			public txtCANBusData(): base()
			{
				ResourceKey	 = "txtCANBusData";
			}
		}

		// Binding for 'txtIDRangeNotRecognized'
		public class txtIDRangeNotRecognized : ResourcesBindingExtension
		{
			public txtIDRangeNotRecognized(): base()
			{
				ResourceKey	 = "txtIDRangeNotRecognized";
			}
		}

		// Binding for 'txtCANLOGProgramNumber'
		public class txtCANLOGProgramNumber : ResourcesBindingExtension
		{
			public txtCANLOGProgramNumber(): base()
			{
				ResourceKey	 = "txtCANLOGProgramNumber";
			}
		}

		// Binding for 'txtSymbolSecondAbbreviation'
		public class txtSymbolSecondAbbreviation : ResourcesBindingExtension
		{
			/// <summary>
			/// This key uses the txtSymbol prefix rather than the txtAcronym prefix used earlier.
			/// The code treats prefixes as plain characters of the string, with no grouping.
			/// </summary>
			public txtSymbolSecondAbbreviation(): base()
			{
				ResourceKey	 = "txtSymbolSecondAbbreviation";
			}
		}

		// Binding for 'txtReadExternalMemory'
		public class txtReadExternalMemory : ResourcesBindingExtension
		{
			public txtReadExternalMemory(): base()
			{
				ResourceKey	 = "txtReadExternalMemory";
			}
		}

		// Binding for 'txtUpdateFirmware'
		public class txtUpdateFirmware : ResourcesBindingExtension
		{
			public txtUpdateFirmware(): base()
			{
				ResourceKey	 = "txtUpdateFirmware";
			}
		}

		// Binding for '_msg_EventLogicConfigurationContainsUnknownNodes'
		public class _msg_EventLogicConfigurationContainsUnknownNodes : ResourcesBindingExtension
		{
			public _msg_EventLogicConfigurationContainsUnknownNodes(): base()
			{
				// C# allows an identifier to begin with an underscore, so this class name can
				// match its key exactly, leading "_msg_" included.
				ResourceKey	 = "_msg_EventLogicConfigurationContainsUnknownNodes";
			}
		}

		// Binding for 'txtScenarios'
		public class txtScenarios : ResourcesBindingExtension
		{
			public txtScenarios(): base()
			{
				ResourceKey	 = "txtScenarios";
			}
		}

		// Binding for 'OB_BootMode'
		public class OB_BootMode : ResourcesBindingExtension
		{
			public OB_BootMode(): base()
			{
				// This key has an OB_ prefix and is otherwise handled exactly like the txt keys:
				// the base constructor runs, then the literal is assigned.
				ResourceKey	 = "OB_BootMode";
			}
		}

		// Binding for 'txtSearchUsbDevices'
		public class txtSearchUsbDevices : ResourcesBindingExtension
		{
			/// <summary>
			/// Four USB-related bindings follow: search, choose, none found and title. Each is its
			/// own class with its own fixed key.
			/// </summary>
			public txtSearchUsbDevices(): base()
			{
				ResourceKey	 = "txtSearchUsbDevices";
			}
		}

		// Binding for 'txtPleaseChooseUsbDevice'
		public class txtPleaseChooseUsbDevice : ResourcesBindingExtension
		{
			public txtPleaseChooseUsbDevice(): base()
			{
				ResourceKey	 = "txtPleaseChooseUsbDevice";
			}
		}

		// Binding for 'txtNoUsbDevices'
		public class txtNoUsbDevices : ResourcesBindingExtension
		{
			public txtNoUsbDevices(): base()
			{
				ResourceKey	 = "txtNoUsbDevices";
			}
		}

		// Binding for 'txtUsbDevicesTitle'
		public class txtUsbDevicesTitle : ResourcesBindingExtension
		{
			public txtUsbDevicesTitle(): base()
			{
				ResourceKey	 = "txtUsbDevicesTitle";
			}
		}

		// Binding for 'txtDoYouWantCancelOperationQuery'
		public class txtDoYouWantCancelOperationQuery : ResourcesBindingExtension
		{
			public txtDoYouWantCancelOperationQuery(): base()
			{
				// txtDoYouWantCancelOperationQuery and txtCancelOperationTitle come next to each
				// other but are unrelated in code. Each instance knows only its own key.
				ResourceKey	 = "txtDoYouWantCancelOperationQuery";
			}
		}

		// Binding for 'txtCancelOperationTitle'
		public class txtCancelOperationTitle : ResourcesBindingExtension
		{
			public txtCancelOperationTitle(): base()
			{
				ResourceKey	 = "txtCancelOperationTitle";
			}
		}

		// Binding for 'txtRadioIsInMultiuploadMode'
		public class txtRadioIsInMultiuploadMode : ResourcesBindingExtension
		{
			public txtRadioIsInMultiuploadMode(): base()
			{
				ResourceKey	 = "txtRadioIsInMultiuploadMode";
			}
		}

		// Binding for 'txtRS232Enable'
		public class txtRS232Enable : ResourcesBindingExtension
		{
			public txtRS232Enable(): base()
			{
				ResourceKey	 = "txtRS232Enable";
			}
		}

		// Binding for 'txtLocationSpecificChannelSelection'
		public class txtLocationSpecificChannelSelection : ResourcesBindingExtension
		{
			public txtLocationSpecificChannelSelection(): base()
			{
				ResourceKey	 = "txtLocationSpecificChannelSelection";
			}
		}

		// Binding for 'txtPresenceDetectionDescriptionText'
		public class txtPresenceDetectionDescriptionText : ResourcesBindingExtension
		{
			public txtPresenceDetectionDescriptionText(): base()
			{
				ResourceKey	 = "txtPresenceDetectionDescriptionText";
			}
		}

		// Binding for 'txtSerialNumber'
		public class txtSerialNumber : ResourcesBindingExtension
		{
			public txtSerialNumber(): base()
			{
				ResourceKey	 = "txtSerialNumber";
			}
		}

		// Binding for 'txtCanNotUpdateFirmareByLanForOBDevice'
		public class txtCanNotUpdateFirmareByLanForOBDevice : ResourcesBindingExtension
		{
			public txtCanNotUpdateFirmareByLanForOBDevice(): base()
			{
				// The literal reproduces the class name character for character. Correcting either
				// one alone would break the name-equals-key pattern the rest of the file follows.
				ResourceKey	 = "txtCanNotUpdateFirmareByLanForOBDevice";
			}
		}

		// Binding for 'txtWarningMessaegForUpdateFirmware'
		public class txtWarningMessaegForUpdateFirmware : ResourcesBindingExtension
		{
			public txtWarningMessaegForUpdateFirmware(): base()
			{
				// Same as above: the class name and the literal are kept identical, so any change
				// must be made to both together.
				ResourceKey	 = "txtWarningMessaegForUpdateFirmware";
			}
		}

		// Binding for 'txtEraseExternalMemory'
		public class txtEraseExternalMemory : ResourcesBindingExtension
		{
			public txtEraseExternalMemory(): base()
			{
				// txtEraseExternalMemory and txtWarningBeforeEraseExternalMemory are two separate
				// keys. Showing one does not pull in the other through anything in this file.
				ResourceKey	 = "txtEraseExternalMemory";
			}
		}

		// Binding for 'txtWarningBeforeEraseExternalMemory'
		public class txtWarningBeforeEraseExternalMemory : ResourcesBindingExtension
		{
			public txtWarningBeforeEraseExternalMemory(): base()
			{
				ResourceKey	 = "txtWarningBeforeEraseExternalMemory";
			}
		}

		// Binding for 'txtCannotDeleteReportProfileDueUsingColon'
		public class txtCannotDeleteReportProfileDueUsingColon : ResourcesBindingExtension
		{
			public txtCannotDeleteReportProfileDueUsingColon(): base()
			{
				// This key and the next both end in "Colon". That word is simply part of the
				// string, and these bindings do not add or strip any characters.
				ResourceKey	 = "txtCannotDeleteReportProfileDueUsingColon";
			}
		}

		// Binding for 'txtCannotDeleteNetworkProfileDueUsingColon'
		public class txtCannotDeleteNetworkProfileDueUsingColon : ResourcesBindingExtension
		{
			public txtCannotDeleteNetworkProfileDueUsingColon(): base()
			{
				ResourceKey	 = "txtCannotDeleteNetworkProfileDueUsingColon";
			}
		}

		// Binding for 'txtDeleteReportProfileTitle'
		public class txtDeleteReportProfileTitle : ResourcesBindingExtension
		{
			public txtDeleteReportProfileTitle(): base()
			{
				ResourceKey	 = "txtDeleteReportProfileTitle";
			}
		}

		// Binding for 'txtDeleteNetworkProfileTitle'
		public class txtDeleteNetworkProfileTitle : ResourcesBindingExtension
		{
			public txtDeleteNetworkProfileTitle(): base()
			{
				ResourceKey	 = "txtDeleteNetworkProfileTitle";
			}
		}

		// Binding for 'txtLeft'
		public class txtLeft : ResourcesBindingExtension
		{
			public txtLeft(): base()
			{
				// txtLeft and txtRight are a pair of independent bindings, and txtAdcChannelLeft
				// and txtAdcChannelRight below follow the same pattern.
				ResourceKey	 = "txtLeft";
			}
		}

		// Binding for 'txtRight'
		public class txtRight : ResourcesBindingExtension
		{
			public txtRight(): base()
			{
				ResourceKey	 = "txtRight";
			}
		}

		// Binding for 'txtDb'
		public class txtDb : ResourcesBindingExtension
		{
			public txtDb(): base()
			{
				// Short class names such as this one live in
				// GALVETIX.Swift.CPS.Properties.Bindings. Code elsewhere needs that namespace in
				// scope or a fully qualified name to reach them.
				ResourceKey	 = "txtDb";
			}
		}

		// Binding for 'txtAdcChannelLeft'
		public class txtAdcChannelLeft : ResourcesBindingExtension
		{
			public txtAdcChannelLeft(): base()
			{
				ResourceKey	 = "txtAdcChannelLeft";
			}
		}

		// Binding for 'txtAdcChannelRight'
		public class txtAdcChannelRight : ResourcesBindingExtension
		{
			public txtAdcChannelRight(): base()
			{
				ResourceKey	 = "txtAdcChannelRight";
			}
		}

		// Binding for 'txtInteractiveAdjustmentAudioLevel'
		public class txtInteractiveAdjustmentAudioLevel : ResourcesBindingExtension
		{
			public txtInteractiveAdjustmentAudioLevel(): base()
			{
				// Each constructor body contains only this assignment. Adding other work here
				// would run on every instance created, after the base constructor.
				ResourceKey	 = "txtInteractiveAdjustmentAudioLevel";
			}
		}

		// Binding for 'txtOverloading'
		public class txtOverloading : ResourcesBindingExtension
		{
			public txtOverloading(): base()
			{
				ResourceKey	 = "txtOverloading";
			}
		}

		// Binding for 'txtInvalidRadioIDRange'
		public class txtInvalidRadioIDRange : ResourcesBindingExtension
		{
			public txtInvalidRadioIDRange(): base()
			{
				ResourceKey	 = "txtInvalidRadioIDRange";
			}
		}

		// Binding for 'txtFirstDisableRuleNNN'
		public class txtFirstDisableRuleNNN : ResourcesBindingExtension
		{
			public txtFirstDisableRuleNNN(): base()
			{
				// The NNN in this key is part of the literal. Nothing here substitutes a value
				// into it or formats it.
				ResourceKey	 = "txtFirstDisableRuleNNN";
			}
		}

		// Binding for 'txtModbus'
		public class txtModbus : ResourcesBindingExtension
		{
			/// <summary>
			/// A block of Modbus-related bindings starts here and runs through
			/// txtModbusSettingsTitle, with a few general keys such as txtEdit and txtDataType in
			/// between.
			/// </summary>
			public txtModbus(): base()
			{
				ResourceKey	 = "txtModbus";
			}
		}

		// Binding for 'txtModbusTimeout'
		public class txtModbusTimeout : ResourcesBindingExtension
		{
			public txtModbusTimeout(): base()
			{
				ResourceKey	 = "txtModbusTimeout";
			}
		}

		// Binding for 'txtPollingInterval'
		public class txtPollingInterval : ResourcesBindingExtension
		{
			public txtPollingInterval(): base()
			{
				ResourceKey	 = "txtPollingInterval";
			}
		}

		// Binding for 'txtModbusDevicesTitle'
		public class txtModbusDevicesTitle : ResourcesBindingExtension
		{
			public txtModbusDevicesTitle(): base()
			{
				ResourceKey	 = "txtModbusDevicesTitle";
			}
		}

		// Binding for 'txtModbusDeviceTitle'
		public class txtModbusDeviceTitle : ResourcesBindingExtension
		{
			public txtModbusDeviceTitle(): base()
			{
				ResourceKey	 = "txtModbusDeviceTitle";
			}
		}

		// Binding for 'txtEdit'
		public class txtEdit : ResourcesBindingExtension
		{
			public txtEdit(): base()
			{
				ResourceKey	 = "txtEdit";
			}
		}

		// Binding for 'txtModbusCoil'
		public class txtModbusCoil : ResourcesBindingExtension
		{
			public txtModbusCoil(): base()
			{
				ResourceKey	 = "txtModbusCoil";
			}
		}

		// Binding for 'txtModbusDiscreteInput'
		public class txtModbusDiscreteInput : ResourcesBindingExtension
		{
			public txtModbusDiscreteInput(): base()
			{
				ResourceKey	 = "txtModbusDiscreteInput";
			}
		}

		// Binding for 'txtModbusHoldingRegister'
		public class txtModbusHoldingRegister : ResourcesBindingExtension
		{
			public txtModbusHoldingRegister(): base()
			{
				// txtModbusCoil, txtModbusDiscreteInput, txtModbusHoldingRegister and
				// txtModbusInputRegister are four separate classes. Their order in the file has no
				// effect on lookup.
				ResourceKey	 = "txtModbusHoldingRegister";
			}
		}

		// Binding for 'txtModbusInputRegister'
		public class txtModbusInputRegister : ResourcesBindingExtension
		{
			public txtModbusInputRegister(): base()
			{
				ResourceKey	 = "txtModbusInputRegister";
			}
		}

		// Binding for 'txtModbusId'
		public class txtModbusId : ResourcesBindingExtension
		{
			public txtModbusId(): base()
			{
				ResourceKey	 = "txtModbusId";
			}
		}

		// Binding for 'txtModbusConnection'
		public class txtModbusConnection : ResourcesBindingExtension
		{
			public txtModbusConnection(): base()
			{
				ResourceKey	 = "txtModbusConnection";
			}
		}

		// Binding for 'txtModbusAddress'
		public class txtModbusAddress : ResourcesBindingExtension
		{
			public txtModbusAddress(): base()
			{
				ResourceKey	 = "txtModbusAddress";
			}
		}

		// Binding for 'txtDataType'
		public class txtDataType : ResourcesBindingExtension
		{
			public txtDataType(): base()
			{
				ResourceKey	 = "txtDataType";
			}
		}

		// Binding for 'txtModbusAddDevice'
		public class txtModbusAddDevice : ResourcesBindingExtension
		{
			public txtModbusAddDevice(): base()
			{
				ResourceKey	 = "txtModbusAddDevice";
			}
		}

		// Binding for 'txtModbusEditDevice'
		public class txtModbusEditDevice : ResourcesBindingExtension
		{
			public txtModbusEditDevice(): base()
			{
				ResourceKey	 = "txtModbusEditDevice";
			}
		}

		// Binding for 'txtSlaveDeviceDataDefinition'
		public class txtSlaveDeviceDataDefinition : ResourcesBindingExtension
		{
			public txtSlaveDeviceDataDefinition(): base()
			{
				ResourceKey	 = "txtSlaveDeviceDataDefinition";
			}
		}

		// Binding for 'SwiftElPlcDataErrorEventModule'
		public class SwiftElPlcDataErrorEventModule : ResourcesBindingExtension
		{
			public SwiftElPlcDataErrorEventModule(): base()
			{
				// This key has no txt prefix and starts with SwiftEl, like the two ...EventModule
				// bindings that follow. The constructor pattern is the same as for every other
				// class here.
				ResourceKey	 = "SwiftElPlcDataErrorEventModule";
			}
		}

		// Binding for 'SwiftElPlcDataChangedEventModule'
		public class SwiftElPlcDataChangedEventModule : ResourcesBindingExtension
		{
			public SwiftElPlcDataChangedEventModule(): base()
			{
				// SwiftElPlcDataChangedEventModule differs from the previous key only in one word.
				// Both are fixed literals, so a mix-up between them would not show up at compile
				// time.
				ResourceKey	 = "SwiftElPlcDataChangedEventModule";
			}
		}

		// Binding for 'txtModbusSettingsTitle'
		public class txtModbusSettingsTitle : ResourcesBindingExtension
		{
			public txtModbusSettingsTitle(): base()
			{
				ResourceKey	 = "txtModbusSettingsTitle";
			}
		}

		// Binding for 'txtAddSlaveDevice'
		public class txtAddSlaveDevice : ResourcesBindingExtension
		{
			public txtAddSlaveDevice(): base()
			{
				ResourceKey	 = "txtAddSlaveDevice";
			}
		}

		// Binding for 'txtRemoveSlaveDevice'
		public class txtRemoveSlaveDevice : ResourcesBindingExtension
		{
			public txtRemoveSlaveDevice(): base()
			{
				ResourceKey	 = "txtRemoveSlaveDevice";
			}
		}

		// Binding for 'txtReportAndTransportProfilesTitle'
		public class txtReportAndTransportProfilesTitle : ResourcesBindingExtension
		{
			public txtReportAndTransportProfilesTitle(): base()
			{
				// This ends the Modbus block. The bindings that follow cover profiles, menus and
				// scenarios, using the same constructor shape.
				ResourceKey	 = "txtReportAndTransportProfilesTitle";
			}
		}

		// Binding for 'txtProfileNameIsEmpty'
		public class txtProfileNameIsEmpty : ResourcesBindingExtension
		{
			public txtProfileNameIsEmpty(): base()
			{
				ResourceKey	 = "txtProfileNameIsEmpty";
			}
		}

		// Binding for 'txtType'
		public class txtType : ResourcesBindingExtension
		{
			public txtType(): base()
			{
				ResourceKey	 = "txtType";
			}
		}

		// Binding for 'txtCustomMenu'
		public class txtCustomMenu : ResourcesBindingExtension
		{
			public txtCustomMenu(): base()
			{
				ResourceKey	 = "txtCustomMenu";
			}
		}

		// Binding for 'txtMenu'
		public class txtMenu : ResourcesBindingExtension
		{
			public txtMenu(): base()
			{
				ResourceKey	 = "txtMenu";
			}
		}

		// Binding for 'txtAddMenuItem'
		public class txtAddMenuItem : ResourcesBindingExtension
		{
			public txtAddMenuItem(): base()
			{
				ResourceKey	 = "txtAddMenuItem";
			}
		}

		// Binding for 'txtDeleteItem'
		public class txtDeleteItem : ResourcesBindingExtension
		{
			public txtDeleteItem(): base()
			{
				ResourceKey	 = "txtDeleteItem";
			}
		}

		// Binding for 'txtClearAll'
		public class txtClearAll : ResourcesBindingExtension
		{
			public txtClearAll(): base()
			{
				ResourceKey	 = "txtClearAll";
			}
		}

		// Binding for 'SwiftElMenuEventModule'
		public class SwiftElMenuEventModule : ResourcesBindingExtension
		{
			public SwiftElMenuEventModule(): base()
			{
				// Another SwiftEl key sits among the menu bindings. Each key is independent, so
				// where a block appears in the file has no effect on what it holds.
				ResourceKey	 = "SwiftElMenuEventModule";
			}
		}

		// Binding for 'txtAddStartScenario'
		public class txtAddStartScenario : ResourcesBindingExtension
		{
			public txtAddStartScenario(): base()
			{
				// The scenario and menu-item bindings from here to txtItemForReplace each hold one
				// key and share no state, even when they come in pairs such as Add/Edit or
				// Start/Stop.
				ResourceKey	 = "txtAddStartScenario";
			}
		}

		// Binding for 'txtScenario'
		public class txtScenario : ResourcesBindingExtension
		{
			public txtScenario(): base()
			{
				ResourceKey	 = "txtScenario";
			}
		}

		// Binding for 'txtMenuItemText'
		public class txtMenuItemText : ResourcesBindingExtension
		{
			public txtMenuItemText(): base()
			{
				ResourceKey	 = "txtMenuItemText";
			}
		}

		// Binding for 'txtAction'
		public class txtAction : ResourcesBindingExtension
		{
			public txtAction(): base()
			{
				ResourceKey	 = "txtAction";
			}
		}

		// Binding for 'txtAddMenuItemTitle'
		public class txtAddMenuItemTitle : ResourcesBindingExtension
		{
			public txtAddMenuItemTitle(): base()
			{
				ResourceKey	 = "txtAddMenuItemTitle";
			}
		}

		// Binding for 'txtEditMenuItemTitle'
		public class txtEditMenuItemTitle : ResourcesBindingExtension
		{
			public txtEditMenuItemTitle(): base()
			{
				ResourceKey	 = "txtEditMenuItemTitle";
			}
		}

		// Binding for 'txtAddScenarioActionTitle'
		public class txtAddScenarioActionTitle : ResourcesBindingExtension
		{
			public txtAddScenarioActionTitle(): base()
			{
				ResourceKey	 = "txtAddScenarioActionTitle";
			}
		}

		// Binding for 'txtEditScenarioActionTitle'
		public class txtEditScenarioActionTitle : ResourcesBindingExtension
		{
			public txtEditScenarioActionTitle(): base()
			{
				ResourceKey	 = "txtEditScenarioActionTitle";
			}
		}

		// Binding for 'txtUp'
		public class txtUp : ResourcesBindingExtension
		{
			public txtUp(): base()
			{
				ResourceKey	 = "txtUp";
			}
		}

		// Binding for 'txtDown'
		public class txtDown : ResourcesBindingExtension
		{
			public txtDown(): base()
			{
				ResourceKey	 = "txtDown";
			}
		}

		// Binding for 'txtUseCTRL_X_CTRL_C_CTRL_V'
		public class txtUseCTRL_X_CTRL_C_CTRL_V : ResourcesBindingExtension
		{
			public txtUseCTRL_X_CTRL_C_CTRL_V(): base()
			{
				// The underscores and capital letters in this key are kept exactly as in the class
				// name, matching the rule every class in this file follows.
				ResourceKey	 = "txtUseCTRL_X_CTRL_C_CTRL_V";
			}
		}

		// Binding for 'txtNone'
		public class txtNone : ResourcesBindingExtension
		{
			public txtNone(): base()
			{
				ResourceKey	 = "txtNone";
			}
		}

		// Binding for 'txtStartScenario'
		public class txtStartScenario : ResourcesBindingExtension
		{
			public txtStartScenario(): base()
			{
				ResourceKey	 = "txtStartScenario";
			}
		}

		// Binding for 'txtStopScenario'
		public class txtStopScenario : ResourcesBindingExtension
		{
			public txtStopScenario(): base()
			{
				ResourceKey	 = "txtStopScenario";
			}
		}

		// Binding for 'txtMenuItemContacts'
		public class txtMenuItemContacts : ResourcesBindingExtension
		{
			public txtMenuItemContacts(): base()
			{
				// txtMenuItemContacts, txtMenuItemScan and txtMenuItemZone use a common
				// txtMenuItem prefix. That prefix is only part of each string and forms no group
				// in code.
				ResourceKey	 = "txtMenuItemContacts";
			}
		}

		// Binding for 'txtMenuItemScan'
		public class txtMenuItemScan : ResourcesBindingExtension
		{
			public txtMenuItemScan(): base()
			{
				ResourceKey	 = "txtMenuItemScan";
			}
		}

		// Binding for 'txtMenuItemZone'
		public class txtMenuItemZone : ResourcesBindingExtension
		{
			public txtMenuItemZone(): base()
			{
				ResourceKey	 = "txtMenuItemZone";
			}
		}

		// Binding for 'txtLimitMenuItemsExceeded'
		public class txtLimitMenuItemsExceeded : ResourcesBindingExtension
		{
			public txtLimitMenuItemsExceeded(): base()
			{
				ResourceKey	 = "txtLimitMenuItemsExceeded";
			}
		}

		// Binding for 'txtItemForReplace'
		public class txtItemForReplace : ResourcesBindingExtension
		{
			public txtItemForReplace(): base()
			{
				ResourceKey	 = "txtItemForReplace";
			}
		}

		// Binding for 'txtRedundantChannelSettings'
		public class txtRedundantChannelSettings : ResourcesBindingExtension
		{
			public txtRedundantChannelSettings(): base()
			{
				// Five txtRedundantChannel bindings start here: settings, backup timer, backup
				// device ID, backup IP and backup port.
				ResourceKey	 = "txtRedundantChannelSettings";
			}
		}

		// Binding for 'txtRedundantChannelBackupTimer'
		public class txtRedundantChannelBackupTimer : ResourcesBindingExtension
		{
			public txtRedundantChannelBackupTimer(): base()
			{
				ResourceKey	 = "txtRedundantChannelBackupTimer";
			}
		}

		// Binding for 'txtRedundantChannelBackupDeviceID'
		public class txtRedundantChannelBackupDeviceID : ResourcesBindingExtension
		{
			public txtRedundantChannelBackupDeviceID(): base()
			{
				ResourceKey	 = "txtRedundantChannelBackupDeviceID";
			}
		}

		// Binding for 'txtRedundantChannelBackupIP'
		public class txtRedundantChannelBackupIP : ResourcesBindingExtension
		{
			public txtRedundantChannelBackupIP(): base()
			{
				ResourceKey	 = "txtRedundantChannelBackupIP";
			}
		}

		// Binding for 'txtRedundantChannelBackupPort'
		public class txtRedundantChannelBackupPort : ResourcesBindingExtension
		{
			public txtRedundantChannelBackupPort(): base()
			{
				ResourceKey	 = "txtRedundantChannelBackupPort";
			}
		}

		// Binding for 'txtHHMMSS'
		public class txtHHMMSS : ResourcesBindingExtension
		{
			public txtHHMMSS(): base()
			{
				// This key is a plain label string. Nothing here parses or formats times, and any
				// hours-minutes-seconds handling belongs to the code that uses the resource.
				ResourceKey	 = "txtHHMMSS";
			}
		}

		// Binding for 'txtTimerValueMustBeAtLeastOneSecond'
		public class txtTimerValueMustBeAtLeastOneSecond : ResourcesBindingExtension
		{
			public txtTimerValueMustBeAtLeastOneSecond(): base()
			{
				// The "at least one second" rule in this key's name is not checked by this class.
				// It holds only the message key, and any check on a timer value belongs to the
				// caller.
				ResourceKey	 = "txtTimerValueMustBeAtLeastOneSecond";
			}
		}

		// Binding for 'txtDeviceID'
		public class txtDeviceID : ResourcesBindingExtension
		{
			public txtDeviceID(): base()
			{
				ResourceKey	 = "txtDeviceID";
			}
		}

		// Binding for '_msg_License_Service_Time_Fault'
		public class _msg_License_Service_Time_Fault : ResourcesBindingExtension
		{
			public _msg_License_Service_Time_Fault(): base()
			{
				// As with the earlier underscore-prefixed binding, the leading "_msg_" and inner
				// underscores make up the identifier and are copied into the key unchanged.
				ResourceKey	 = "_msg_License_Service_Time_Fault";
			}
		}

		// Binding for 'SwiftElSafeDrivingModule'
		public class SwiftElSafeDrivingModule : ResourcesBindingExtension
		{
			public SwiftElSafeDrivingModule(): base()
			{
				// This key has the SwiftEl prefix and no txt prefix. The class still does nothing
				// beyond setting ResourceKey after base construction.
				ResourceKey	 = "SwiftElSafeDrivingModule";
			}
		}

		// Binding for 'txtServiceMode'
		public class txtServiceMode : ResourcesBindingExtension
		{
			public txtServiceMode(): base()
			{
				ResourceKey	 = "txtServiceMode";
			}
		}

		// Binding for 'txtTooMuchValue'
		public class txtTooMuchValue : ResourcesBindingExtension
		{
			public txtTooMuchValue(): base()
			{
				ResourceKey	 = "txtTooMuchValue";
			}
		}

		// Binding for 'txtItShouldBeLessThanNNN'
		public class txtItShouldBeLessThanNNN : ResourcesBindingExtension
		{
			public txtItShouldBeLessThanNNN(): base()
			{
				// The NNN in this key, like the one in txtFirstDisableRuleNNN, is fixed text here.
				// Nothing in these bindings fills it in.
				ResourceKey	 = "txtItShouldBeLessThanNNN";
			}
		}

		// Binding for 'txtShowPasswordTooltip'
		public class txtShowPasswordTooltip : ResourcesBindingExtension
		{
			public txtShowPasswordTooltip(): base()
			{
				// txtShowPasswordTooltip and txtHidePasswordTooltip are two separate bindings.
				// Switching between them means using the other type, not changing a property on
				// one instance.
				ResourceKey	 = "txtShowPasswordTooltip";
			}
		}

		// Binding for 'txtHidePasswordTooltip'
		public class txtHidePasswordTooltip : ResourcesBindingExtension
		{
			public txtHidePasswordTooltip(): base()
			{
				ResourceKey	 = "txtHidePasswordTooltip";
			}
		}

		// Binding for 'txtDevicePasswordTitle'
		public class txtDevicePasswordTitle : ResourcesBindingExtension
		{
			public txtDevicePasswordTitle(): base()
			{
				// The password, key and security bindings from here to
				// txtChangeIPAuthenticationKey are labels and prompts only. None of these classes
				// stores or handles a password or key value, just the name of a resource entry.
				ResourceKey	 = "txtDevicePasswordTitle";
			}
		}

		// Binding for 'txtDeviceSecurity'
		public class txtDeviceSecurity : ResourcesBindingExtension
		{
			public txtDeviceSecurity(): base()
			{
				ResourceKey	 = "txtDeviceSecurity";
			}
		}

		// Binding for 'txtPassword'
		public class txtPassword : ResourcesBindingExtension
		{
			public txtPassword(): base()
			{
				ResourceKey	 = "txtPassword";
			}
		}

		// Binding for 'txtConnectionKey'
		public class txtConnectionKey : ResourcesBindingExtension
		{
			public txtConnectionKey(): base()
			{
				ResourceKey	 = "txtConnectionKey";
			}
		}

		// Binding for 'txtChangeDots'
		public class txtChangeDots : ResourcesBindingExtension
		{
			public txtChangeDots(): base()
			{
				// txtChangeDots and txtSetDots are independent keys. Which label applies is
				// decided outside this file.
				ResourceKey	 = "txtChangeDots";
			}
		}

		// Binding for 'txtSetDots'
		public class txtSetDots : ResourcesBindingExtension
		{
			public txtSetDots(): base()
			{
				ResourceKey	 = "txtSetDots";
			}
		}

		// Binding for 'txtPasswordConfirm'
		public class txtPasswordConfirm : ResourcesBindingExtension
		{
			public txtPasswordConfirm(): base()
			{
				ResourceKey	 = "txtPasswordConfirm";
			}
		}

		// Binding for 'txtPasswordsDontMatch'
		public class txtPasswordsDontMatch : ResourcesBindingExtension
		{
			public txtPasswordsDontMatch(): base()
			{
				ResourceKey	 = "txtPasswordsDontMatch";
			}
		}

		// Binding for 'txtDeviceKeyTitle'
		public class txtDeviceKeyTitle : ResourcesBindingExtension
		{
			public txtDeviceKeyTitle(): base()
			{
				ResourceKey	 = "txtDeviceKeyTitle";
			}
		}

		// Binding for 'txtConfigPassword'
		public class txtConfigPassword : ResourcesBindingExtension
		{
			public txtConfigPassword(): base()
			{
				ResourceKey	 = "txtConfigPassword";
			}
		}

		// Binding for 'txtDoYouWantChangeConfigurationPasswordQuestion'
		public class txtDoYouWantChangeConfigurationPasswordQuestion : ResourcesBindingExtension
		{
			public txtDoYouWantChangeConfigurationPasswordQuestion(): base()
			{
				// The four txtDoYouWant...Question bindings here are separate keys with long
				// names. Each literal must stay identical to its class name when either is edited.
				ResourceKey	 = "txtDoYouWantChangeConfigurationPasswordQuestion";
			}
		}

		// Binding for 'txtDoYouWantChangeIPAuthenticationKeyQuestion'
		public class txtDoYouWantChangeIPAuthenticationKeyQuestion : ResourcesBindingExtension
		{
			public txtDoYouWantChangeIPAuthenticationKeyQuestion(): base()
			{
				ResourceKey	 = "txtDoYouWantChangeIPAuthenticationKeyQuestion";
			}
		}

		// Binding for 'txtDoYouWantAssignBlankPasswordQuestion'
		public class txtDoYouWantAssignBlankPasswordQuestion : ResourcesBindingExtension
		{
			public txtDoYouWantAssignBlankPasswordQuestion(): base()
			{
				ResourceKey	 = "txtDoYouWantAssignBlankPasswordQuestion";
			}
		}

		// Binding for 'txtDoYouWantAssignBlankIPAuthenticationKeyQuestion'
		public class txtDoYouWantAssignBlankIPAuthenticationKeyQuestion : ResourcesBindingExtension
		{
			public txtDoYouWantAssignBlankIPAuthenticationKeyQuestion(): base()
			{
				ResourceKey	 = "txtDoYouWantAssignBlankIPAuthenticationKeyQuestion";
			}
		}

		// Binding for 'txtIPAuthenticationKey'
		public class txtIPAuthenticationKey : ResourcesBindingExtension
		{
			public txtIPAuthenticationKey(): base()
			{
				ResourceKey	 = "txtIPAuthenticationKey";
			}
		}

		// Binding for 'txtKey'
		public class txtKey : ResourcesBindingExtension
		{
			public txtKey(): base()
			{
				ResourceKey	 = "txtKey";
			}
		}

		// Binding for 'txtSetIPAuthenticationKey'
		public class txtSetIPAuthenticationKey : ResourcesBindingExtension
		{
			public txtSetIPAuthenticationKey(): base()
			{
				ResourceKey	 = "txtSetIPAuthenticationKey";
			}
		}

		// Binding for 'txtChangeIPAuthenticationKey'
		public class txtChangeIPAuthenticationKey : ResourcesBindingExtension
		{
			public txtChangeIPAuthenticationKey(): base()
			{
				ResourceKey	 = "txtChangeIPAuthenticationKey";
			}
		}

		// Binding for 'txtUnkownErrorOccurred'
		public class txtUnkownErrorOccurred : ResourcesBindingExtension
		{
			public txtUnkownErrorOccurred(): base()
			{
				// The error-message bindings from here to txtUnknownErrorCode each give one fixed
				// key. Choosing which one to show for a given failure happens outside this file.
				ResourceKey	 = "txtUnkownErrorOccurred";
			}
		}

		// Binding for 'txtDeviceBusyAnotherApplication'
		public class txtDeviceBusyAnotherApplication : ResourcesBindingExtension
		{
			public txtDeviceBusyAnotherApplication(): base()
			{
				ResourceKey	 = "txtDeviceBusyAnotherApplication";
			}
		}

		// Binding for 'txtDeviceNotResponding'
		public class txtDeviceNotResponding : ResourcesBindingExtension
		{
			public txtDeviceNotResponding(): base()
			{
				ResourceKey	 = "txtDeviceNotResponding";
			}
		}

		// Binding for 'txtAuthenticatioRequired'
		public class txtAuthenticatioRequired : ResourcesBindingExtension
		{
			public txtAuthenticatioRequired(): base()
			{
				// The literal copies the class name exactly. As elsewhere, the name-equals-key
				// pattern relies on both being changed together.
				ResourceKey	 = "txtAuthenticatioRequired";
			}
		}

		// Binding for 'txtUnknownErrorCode'
		public class txtUnknownErrorCode : ResourcesBindingExtension
		{
			public txtUnknownErrorCode(): base()
			{
				ResourceKey	 = "txtUnknownErrorCode";
			}
		}

		// Binding for 'txtLicenseService'
		public class txtLicenseService : ResourcesBindingExtension
		{
			public txtLicenseService(): base()
			{
				// Four license-service bindings follow. The "is alive" and "is not alive" keys are
				// separate classes, and neither carries any status value.
				ResourceKey	 = "txtLicenseService";
			}
		}

		// Binding for 'txtCheckingLicenseService'
		public class txtCheckingLicenseService : ResourcesBindingExtension
		{
			public txtCheckingLicenseService(): base()
			{
				ResourceKey	 = "txtCheckingLicenseService";
			}
		}

		// Binding for 'txtLicenseServiceIsAlive'
		public class txtLicenseServiceIsAlive : ResourcesBindingExtension
		{
			public txtLicenseServiceIsAlive(): base()
			{
				ResourceKey	 = "txtLicenseServiceIsAlive";
			}
		}

		// Binding for 'txtLicenseServiceIsNotAlive'
		public class txtLicenseServiceIsNotAlive : ResourcesBindingExtension
		{
			public txtLicenseServiceIsNotAlive(): base()
			{
				ResourceKey	 = "txtLicenseServiceIsNotAlive";
			}
		}

		// Binding for 'txtDisableDebugModeForAllModules'
		public class txtDisableDebugModeForAllModules : ResourcesBindingExtension
		{
			public txtDisableDebugModeForAllModules(): base()
			{
				// txtDisableDebugModeForAllModules and txtDebugModeForAllModules differ only by
				// the leading "Disable". Each one still holds its own complete key.
				ResourceKey	 = "txtDisableDebugModeForAllModules";
			}
		}

		// Binding for 'txtDebugModeForAllModules'
		public class txtDebugModeForAllModules : ResourcesBindingExtension
		{
			public txtDebugModeForAllModules(): base()
			{
				ResourceKey	 = "txtDebugModeForAllModules";
			}
		}

		// Binding for 'txtNoModuleWithDebugModeFound'
		public class txtNoModuleWithDebugModeFound : ResourcesBindingExtension
		{
			public txtNoModuleWithDebugModeFound(): base()
			{
				ResourceKey	 = "txtNoModuleWithDebugModeFound";
			}
		}
	}
}

#pragma warning restore 1591

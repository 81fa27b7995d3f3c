/*
 * Gives each of many resource keys its own type: every class derives from
 * ResourcesBindingExtension and does one thing, storing a fixed string in the inherited
 * ResourceKey from its only, parameterless, constructor. In every class here that string matches
 * the class name character for character, so picking a class picks the key, and whatever is done
 * with the key happens in the base class. The classes share no state and never call each other.
 * Their order, the blank lines and the #region blocks have no effect on any key.
 */
namespace GALVETIX.Swift.CPS.Properties.Bindings 
{
  /// <summary>
  /// Every class in this file follows this pattern. In C# the base constructor runs before the body
  /// of a derived constructor, so this assignment replaces whatever ResourceKey held once
  /// ResourcesBindingExtension finished constructing. Any code in the base constructor that reads
  /// ResourceKey still sees the earlier value, not this key.
  /// </summary>
  public class _msg_NoPermissionsToDirectoryWriting : ResourcesBindingExtension 
  {
    /// <summary>
    /// Example: new _msg_NoPermissionsToDirectoryWriting() runs the base constructor, then sets
    /// ResourceKey to "_msg_NoPermissionsToDirectoryWriting". The constructor takes no arguments
    /// and assigns a constant, so every instance of this class gets the same key and nothing passed
    /// in can change it.
    /// </summary>
    public _msg_NoPermissionsToDirectoryWriting() {ResourceKey = "_msg_NoPermissionsToDirectoryWriting";}
  }
  /// <summary>
  /// The key is a plain string literal that the compiler checks against nothing. Renaming the class
  /// leaves "_msg_PathTooLong" as it was, and editing the literal alone changes the key while the
  /// class name stays. Both kinds of edit break the one-to-one match between class names and keys
  /// that the rest of the file keeps.
  /// </summary>
  public class _msg_PathTooLong : ResourcesBindingExtension 
  {
    public _msg_PathTooLong() {ResourceKey = "_msg_PathTooLong";}
  }
  public class _msg_PluginException : ResourcesBindingExtension 
  {
    public _msg_PluginException() {ResourceKey = "_msg_PluginException";}
  }
  /// <summary>
  /// The class name and its literal both use the spelling "SaveChangesInConfuguration". Changing
  /// one letter in the literal gives a different string with nothing in common with the old one as
  /// far as this code is concerned, so a rename has to change both places together.
  /// </summary>
  public class _msg_SaveChangesInConfuguration : ResourcesBindingExtension 
  {
    public _msg_SaveChangesInConfuguration() {ResourceKey = "_msg_SaveChangesInConfuguration";}
  }
  public class _msg_Title_Error : ResourcesBindingExtension 
  {
    public _msg_Title_Error() {ResourceKey = "_msg_Title_Error";}
  }
  public class _msg_Title_Information : ResourcesBindingExtension 
  {
    public _msg_Title_Information() {ResourceKey = "_msg_Title_Information";}
  }
  public class _msg_Title_Warning : ResourcesBindingExtension 
  {
    public _msg_Title_Warning() {ResourceKey = "_msg_Title_Warning";}
  }
  /// <summary>
  /// The _validation_ classes are not all declared together, and _validation_OnServerPortError
  /// comes after the aboutProgram classes. Placement inside the namespace has no effect on any key,
  /// so a new class can be added anywhere in it.
  /// </summary>
  public class _validation_OnTelephoneNumberError : ResourcesBindingExtension 
  {
    public _validation_OnTelephoneNumberError() {ResourceKey = "_validation_OnTelephoneNumberError";}
  }
  public class _validation_OnDeviceIdError : ResourcesBindingExtension 
  {
    public _validation_OnDeviceIdError() {ResourceKey = "_validation_OnDeviceIdError";}
  }
  public class _validation_OnIpAddrError : ResourcesBindingExtension 
  {
    public _validation_OnIpAddrError() {ResourceKey = "_validation_OnIpAddrError";}
  }
  /// <summary>
  /// aboutProgram_Description and aboutProgram_DescriptionContent are separate keys even though one
  /// begins with the whole of the other. Each constructor stores its complete literal and never a
  /// shared part of it.
  /// </summary>
  public class aboutProgram_Description : ResourcesBindingExtension 
  {
    public aboutProgram_Description() {ResourceKey = "aboutProgram_Description";}
  }
  public class aboutProgram_DescriptionContent : ResourcesBindingExtension 
  {
    public aboutProgram_DescriptionContent() {ResourceKey = "aboutProgram_DescriptionContent";}
  }
  /// <summary>
  /// mi_AboutProgram_Header is distinct from mi_AboutProgram_HeaderWindow in the Notifications
  /// region. The two classes have different names and different stored keys.
  /// </summary>
  public class mi_AboutProgram_Header : ResourcesBindingExtension 
  {
    public mi_AboutProgram_Header() {ResourceKey = "mi_AboutProgram_Header";}
  }
  public class _validation_OnServerPortError : ResourcesBindingExtension 
  {
    public _validation_OnServerPortError() {ResourceKey = "_validation_OnServerPortError";}
  }
  public class text_Update : ResourcesBindingExtension 
  {
    public text_Update() {ResourceKey = "text_Update";}
  }
  /// <summary>
  /// The keys beginning with updateFirmwareWindow_ are spelled differently from
  /// updateFirmwaresWindow_Title further down, which has an extra s. Each class keeps its own
  /// spelling in both its name and its literal.
  /// </summary>
  public class updateFirmwareWindow_ConnectionInterface : ResourcesBindingExtension 
  {
    public updateFirmwareWindow_ConnectionInterface() {ResourceKey = "updateFirmwareWindow_ConnectionInterface";}
  }
  public class updateFirmwareWindow_UpdateImageTooltip : ResourcesBindingExtension 
  {
    public updateFirmwareWindow_UpdateImageTooltip() {ResourceKey = "updateFirmwareWindow_UpdateImageTooltip";}
  }
  public class _msg_FirmwareUpdatingOn : ResourcesBindingExtension 
  {
    public _msg_FirmwareUpdatingOn() {ResourceKey = "_msg_FirmwareUpdatingOn";}
  }
  /// <summary>
  /// Inside this namespace the simple name Firmware resolves to this class before any type of the
  /// same name brought in by a using directive. Code here that wants such another type has to
  /// qualify it.
  /// </summary>
  public class Firmware : ResourcesBindingExtension 
  {
    public Firmware() {ResourceKey = "Firmware";}
  }
  public class text_InfoAboutDevice : ResourcesBindingExtension 
  {
    public text_InfoAboutDevice() {ResourceKey = "text_InfoAboutDevice";}
  }
  public class WillBeUpdated : ResourcesBindingExtension 
  {
    public WillBeUpdated() {ResourceKey = "WillBeUpdated";}
  }
  public class _msg_FirmwareOnDeviceWasSuccessfullyUpdated : ResourcesBindingExtension 
  {
    public _msg_FirmwareOnDeviceWasSuccessfullyUpdated() {ResourceKey = "_msg_FirmwareOnDeviceWasSuccessfullyUpdated";}
  }
  public class _msg_Clean_Memory_After_Fw_Updation_Warning : ResourcesBindingExtension 
  {
    public _msg_Clean_Memory_After_Fw_Updation_Warning() {ResourceKey = "_msg_Clean_Memory_After_Fw_Updation_Warning";}
  }
  public class _msg_Proposal_To_Select_Version_Of_Firmware : ResourcesBindingExtension 
  {
    public _msg_Proposal_To_Select_Version_Of_Firmware() {ResourceKey = "_msg_Proposal_To_Select_Version_Of_Firmware";}
  }
  /// <summary>
  /// The "V1" is just part of the literal. The constructor stores the string exactly as written and
  /// does no formatting or substitution.
  /// </summary>
  public class _msg_Proposal_To_Update_GSMTracker_Fw_From_V1 : ResourcesBindingExtension 
  {
    public _msg_Proposal_To_Update_GSMTracker_Fw_From_V1() {ResourceKey = "_msg_Proposal_To_Update_GSMTracker_Fw_From_V1";}
  }
  public class _msg_MemoryErasingOn : ResourcesBindingExtension 
  {
    public _msg_MemoryErasingOn() {ResourceKey = "_msg_MemoryErasingOn";}
  }
  public class _msg_RebootingDevice : ResourcesBindingExtension 
  {
    public _msg_RebootingDevice() {ResourceKey = "_msg_RebootingDevice";}
  }
  public class mi_ReadMemory : ResourcesBindingExtension 
  {
    public mi_ReadMemory() {ResourceKey = "mi_ReadMemory";}
  }
  public class mi_ReadMemory_ToolTip : ResourcesBindingExtension 
  {
    public mi_ReadMemory_ToolTip() {ResourceKey = "mi_ReadMemory_ToolTip";}
  }
  public class ReadExternalMemory : ResourcesBindingExtension 
  {
    public ReadExternalMemory() {ResourceKey = "ReadExternalMemory";}
  }
  public class _msg_ReadingMemory : ResourcesBindingExtension 
  {
    public _msg_ReadingMemory() {ResourceKey = "_msg_ReadingMemory";}
  }
  /// <summary>
  /// This is the longest key in the file, and it is stored the same way as the short ones. No
  /// length limit is applied here.
  /// </summary>
  public class _msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder : ResourcesBindingExtension 
  {
    public _msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder() {ResourceKey = "_msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder";}
  }
  public class _msg_device_FailedToConnect : ResourcesBindingExtension 
  {
    public _msg_device_FailedToConnect() {ResourceKey = "_msg_device_FailedToConnect";}
  }
  public class _msg_FailedToReadExternalMemory : ResourcesBindingExtension 
  {
    public _msg_FailedToReadExternalMemory() {ResourceKey = "_msg_FailedToReadExternalMemory";}
  }
  public class _msg_InitializingDevice : ResourcesBindingExtension 
  {
    public _msg_InitializingDevice() {ResourceKey = "_msg_InitializingDevice";}
  }
  /// <summary>
  /// This class is declared after several updateFirmwareWindow_ classes but has no link to them
  /// beyond the shared words in its name. Each class sets only its own key.
  /// </summary>
  public class updateFirmwaresWindow_Title : ResourcesBindingExtension 
  {
    public updateFirmwaresWindow_Title() {ResourceKey = "updateFirmwaresWindow_Title";}
  }
  public class updateFirmwareWindow_UpdateButtonToolTip : ResourcesBindingExtension 
  {
    public updateFirmwareWindow_UpdateButtonToolTip() {ResourceKey = "updateFirmwareWindow_UpdateButtonToolTip";}
  }
  public class text_Logic : ResourcesBindingExtension 
  {
    public text_Logic() {ResourceKey = "text_Logic";}
  }
  /// <summary>
  /// mi_WriteEventLogicFileToDevice and mi_ReadEventLogicFileToDevice differ only in the verb.
  /// Mixing up the two class names in a caller would silently select the other key, because the
  /// compiler sees two valid types.
  /// </summary>
  public class mi_WriteEventLogicFileToDevice : ResourcesBindingExtension 
  {
    public mi_WriteEventLogicFileToDevice() {ResourceKey = "mi_WriteEventLogicFileToDevice";}
  }
  public class _msg_DeviceNotSupportEventLogicConfiguration : ResourcesBindingExtension 
  {
    public _msg_DeviceNotSupportEventLogicConfiguration() {ResourceKey = "_msg_DeviceNotSupportEventLogicConfiguration";}
  }
  public class _msg_EventLogicConfigurationRenderError : ResourcesBindingExtension 
  {
    public _msg_EventLogicConfigurationRenderError() {ResourceKey = "_msg_EventLogicConfigurationRenderError";}
  }
  public class tvi_Device_Header : ResourcesBindingExtension 
  {
    public tvi_Device_Header() {ResourceKey = "tvi_Device_Header";}
  }
  public class tvi_Logic_Regions_Header : ResourcesBindingExtension 
  {
    public tvi_Logic_Regions_Header() {ResourceKey = "tvi_Logic_Regions_Header";}
  }
  public class tvi_Logic_Rules_Header : ResourcesBindingExtension 
  {
    public tvi_Logic_Rules_Header() {ResourceKey = "tvi_Logic_Rules_Header";}
  }
  public class mi_SaveEventLogicToFile : ResourcesBindingExtension 
  {
    public mi_SaveEventLogicToFile() {ResourceKey = "mi_SaveEventLogicToFile";}
  }
  public class mi_SaveEventLogicToFile_ToolTip : ResourcesBindingExtension 
  {
    public mi_SaveEventLogicToFile_ToolTip() {ResourceKey = "mi_SaveEventLogicToFile_ToolTip";}
  }
  public class mi_ReadEventLogicFileToDevice : ResourcesBindingExtension 
  {
    public mi_ReadEventLogicFileToDevice() {ResourceKey = "mi_ReadEventLogicFileToDevice";}
  }
  public class mi_Logic_Open : ResourcesBindingExtension 
  {
    public mi_Logic_Open() {ResourceKey = "mi_Logic_Open";}
  }
  public class mi_Logic_Save : ResourcesBindingExtension 
  {
    public mi_Logic_Save() {ResourceKey = "mi_Logic_Save";}
  }
  /// <summary>
  /// Window_result keeps a lower-case second word in both its name and its key. The literal is
  /// case-sensitive C# text and must match the class name exactly for the pattern to hold.
  /// </summary>
  public class Window_result : ResourcesBindingExtension 
  {
    public Window_result() {ResourceKey = "Window_result";}
  }
  /// <summary>
  /// Seven GPSTracker_ classes start here. Each has its own constructor and key, and none depends
  /// on another, so any one of them can be removed or renamed without touching the rest.
  /// </summary>
  public class GPSTracker_AddDataReport : ResourcesBindingExtension 
  {
    public GPSTracker_AddDataReport() {ResourceKey = "GPSTracker_AddDataReport"; }
  }

  public class GPSTracker_AddDataSec : ResourcesBindingExtension 
  {
    public GPSTracker_AddDataSec() { ResourceKey = "GPSTracker_AddDataSec"; }
  }

  public class GPSTracker_Label_SaveGPSdata : ResourcesBindingExtension 
  {
    public GPSTracker_Label_SaveGPSdata() { ResourceKey = "GPSTracker_Label_SaveGPSdata"; }
  }

  public class GPSTracker_MinimalDirectionAngle : ResourcesBindingExtension 
  {
    public GPSTracker_MinimalDirectionAngle() {ResourceKey = "GPSTracker_MinimalDirectionAngle";}
  }

  /// <summary>
  /// The braces in this declaration and in GPS_Header are laid out differently from their
  /// neighbours. That layout makes no difference to what the class does.
  /// </summary>
  public class GPSTracker_PassedDistance : ResourcesBindingExtension {
    public GPSTracker_PassedDistance() {ResourceKey = "GPSTracker_PassedDistance";}
    }
  public class GPSTracker_ReportPeriod : ResourcesBindingExtension 
  {
    public GPSTracker_ReportPeriod() {ResourceKey = "GPSTracker_ReportPeriod";}
  }

  public class GPSTracker_SpeedDirection : ResourcesBindingExtension 
  {
    public GPSTracker_SpeedDirection() {ResourceKey = "GPSTracker_SpeedDirection";}
  }

  public class GPS_Header : ResourcesBindingExtension {
    public GPS_Header() {ResourceKey = "GPS_Header";}
  }
  /// <summary>
  /// Six NewWizard_Label_ classes follow. Like every class here, each adds no members of its own
  /// beyond the constructor.
  /// </summary>
  public class NewWizard_Label_AutomaticallySwitchRevertChannel : ResourcesBindingExtension 
  {
    public NewWizard_Label_AutomaticallySwitchRevertChannel() {ResourceKey = "NewWizard_Label_AutomaticallySwitchRevertChannel";}
  }
  public class NewWizard_Label_NetworkRadioID : ResourcesBindingExtension 
  {
    public NewWizard_Label_NetworkRadioID() {ResourceKey = "NewWizard_Label_NetworkRadioID";}
  }
  public class NewWizard_Label_NumberRetries : ResourcesBindingExtension 
  {
    public NewWizard_Label_NumberRetries() {ResourceKey = "NewWizard_Label_NumberRetries";}
  }
  public class NewWizard_Label_Port : ResourcesBindingExtension 
  {
    public NewWizard_Label_Port() {ResourceKey = "NewWizard_Label_Port";}
  }
  public class NewWizard_Label_RetryDelay : ResourcesBindingExtension 
  {
    public NewWizard_Label_RetryDelay() {ResourceKey = "NewWizard_Label_RetryDelay";}
  }
  public class NewWizard_Label_TargetRadioID : ResourcesBindingExtension 
  {
    public NewWizard_Label_TargetRadioID() {ResourceKey = "NewWizard_Label_TargetRadioID";}
  }
#region About License
  /// <summary>
  /// The #region and #endregion lines around this class only fold it in an editor. They add no
  /// scope, so Abour_License is in the same namespace as every other class and its key follows the
  /// same rule.
  /// </summary>
  public class Abour_License : ResourcesBindingExtension
  {
    public Abour_License() { ResourceKey = "Abour_License"; }
  }
#endregion
#region Wizard Pages
  /// <summary>
  /// This class starts the Wizard Pages region. Error_Region and Error_AnyActiveRules are two
  /// separate keys with no tie to the Error class defined near the end of the file.
  /// </summary>
  public class Error_Region : ResourcesBindingExtension 
  {
    public Error_Region() {ResourceKey = "Error_Region";}
  }
  public class Error_AnyActiveRules : ResourcesBindingExtension 
  {
    public Error_AnyActiveRules() {ResourceKey = "Error_AnyActiveRules";}
  }
  public class Save_XML : ResourcesBindingExtension 
  {
    public Save_XML() {ResourceKey = "Save_XML";}
  }
  public class GNSSRecordHeader : ResourcesBindingExtension
  {
    public GNSSRecordHeader() { ResourceKey = "GNSSRecordHeader"; }
  }
  public class txtReportProfile : ResourcesBindingExtension 
  {
    public txtReportProfile() {ResourceKey = "txtReportProfile";}
  }
  public class ReportTransmitCondit : ResourcesBindingExtension 
  {
    public ReportTransmitCondit() {ResourceKey = "ReportTransmitCondit";}
  }
  /// <summary>
  /// GPSNoSend, GPSSend and GPSSendRevert each store their own name. No class here picks between
  /// them; that choice belongs to whatever code constructs one.
  /// </summary>
  public class GPSNoSend : ResourcesBindingExtension
  {
    public GPSNoSend() { ResourceKey = "GPSNoSend"; }
  }
  public class GPSSend : ResourcesBindingExtension
  {
    public GPSSend() { ResourceKey = "GPSSend"; }
  }
  public class GPSSendRevert : ResourcesBindingExtension
  {
    public GPSSendRevert() { ResourceKey = "GPSSendRevert"; }
  }
  /// <summary>
  /// CanLog is also the prefix of many later classes. Because the full literal is stored, "CanLog"
  /// is a key of its own and not a group heading for the others.
  /// </summary>
  public class CanLog : ResourcesBindingExtension 
  {
    public CanLog() {ResourceKey = "CanLog";}
  }
  public class RawData : ResourcesBindingExtension 
  {
    public RawData() {ResourceKey = "RawData";}
  }
  public class RFID : ResourcesBindingExtension 
  {
    public RFID() {ResourceKey = "RFID";}
  }
  public class GPSName : ResourcesBindingExtension 
  {
    public GPSName() {ResourceKey = "GPSName";}
  }
  public class CanLogNone : ResourcesBindingExtension 
  {
    public CanLogNone() {ResourceKey = "CanLogNone";}
  }
  public class DeleteGPS : ResourcesBindingExtension 
  {
    public DeleteGPS() {ResourceKey = "DeleteGPS";}
  }
  /// <summary>
  /// txtAdd and txtDelete are separate classes, and DeleteGPS and DeleteGPSLast nearby are separate
  /// again. Each stores only its own literal.
  /// </summary>
  public class txtAdd : ResourcesBindingExtension 
  {
    public txtAdd() {ResourceKey = "txtAdd";}
  }
  public class GPSGridDefault : ResourcesBindingExtension {
    public GPSGridDefault() { ResourceKey = "GPSGridDefault"; }
  }
  public class txtDelete : ResourcesBindingExtension 
  {
    public txtDelete() {ResourceKey = "txtDelete";}
  }
  public class GPSGridName : ResourcesBindingExtension 
  {
    public GPSGridName() {ResourceKey = "GPSGridName";}
  }
  public class DeleteGPSLast : ResourcesBindingExtension {
    public DeleteGPSLast() {ResourceKey = "DeleteGPSLast";
    }
#endregion
#region Error message
  }public class Error_FileIncorrect : ResourcesBindingExtension 
  {
    public Error_FileIncorrect() {ResourceKey = "Error_FileIncorrect";}
    }
#endregion
#region Notifications
  /// <summary>
  /// This class starts the Notifications region. Keys in this region keep the spellings of their
  /// class names, so "Notyfication" and "Notification" appear side by side as different strings.
  /// </summary>
  public class mi_AboutProgram_HeaderWindow : ResourcesBindingExtension 
  {
    public mi_AboutProgram_HeaderWindow() {ResourceKey = "mi_AboutProgram_HeaderWindow";}
  }
  public class nrfSettings_tb_Notyfication : ResourcesBindingExtension 
  {
    public nrfSettings_tb_Notyfication() {ResourceKey = "nrfSettings_tb_Notyfication";}
  }
  public class gprsSettings_t_Notyfication : ResourcesBindingExtension 
  {
    public gprsSettings_t_Notyfication() {ResourceKey = "gprsSettings_t_Notyfication";}
  }
  public class GPS_Notification : ResourcesBindingExtension 
  {
    public GPS_Notification() {ResourceKey = "GPS_Notification";}
  }
  public class GPS__Settings_Notification : ResourcesBindingExtension 
  {
    public GPS__Settings_Notification() {ResourceKey = "GPS__Settings_Notification";}
  }
  public class gsmSettings_tb_Notification : ResourcesBindingExtension 
  {
    public gsmSettings_tb_Notification() {ResourceKey = "gsmSettings_tb_Notification";}
  }
  public class RadioNetworkSettings : ResourcesBindingExtension 
  {
    public RadioNetworkSettings() {ResourceKey = "RadioNetworkSettings";}
  }
  public class Report_Setting_RS323_Notyfication : ResourcesBindingExtension {
    public Report_Setting_RS323_Notyfication() { ResourceKey = "Report_Setting_RS323_Notyfication"; }
  }
  public class rs232Settings_tb_Notification : ResourcesBindingExtension 
  {
    public rs232Settings_tb_Notification() {ResourceKey = "rs232Settings_tb_Notification";}
    }
#endregion
#region Surce Control Property
    /// <summary>
    /// WriteLogic and ReportSettings_Creation are indented and braced in a longer form than most
    /// classes. The extra lines do not change their behaviour, which matches every other class.
    /// </summary>
    public class WriteLogic : ResourcesBindingExtension 
    {
        public WriteLogic()
        {
            ResourceKey = "WriteLogic";
        }
    }
    public class ReportSettings_Creation : ResourcesBindingExtension
    {
        public ReportSettings_Creation()
        {
            ResourceKey = "ReportSettings_Creation";
        }
    }
#endregion
#region Update Configurator Properies
    /// <summary>
    /// Apply and Close share the short form of name that Test and Error also use. Inside this
    /// namespace, those simple names refer to these classes.
    /// </summary>
    public class Apply : ResourcesBindingExtension
    {
        public Apply()
        {
            ResourceKey = "Apply";
        }
    }
    /// <summary>
    /// A type named Close in this namespace shadows any same-named type brought in by using
    /// directives, for code inside this namespace. Method calls named Close on other objects are
    /// resolved as members and are not affected.
    /// </summary>
    public class Close : ResourcesBindingExtension
    {
        public Close()
        {
            ResourceKey = "Close";
        }
    }
#endregion
#region For swift lic service
  /// <summary>
  /// Available, NotAvailable and Purchased each store their own name. Nothing here links them into
  /// one set or checks which of them applies.
  /// </summary>
  public class Available : ResourcesBindingExtension
  {
    public Available()
    {
      ResourceKey = "Available";
    }
  }
  
  public class NotAvailable : ResourcesBindingExtension
  {
    public NotAvailable()
    {
      ResourceKey = "NotAvailable";
    }
  }
  
  public class Purchased : ResourcesBindingExtension
  {
    public Purchased()
    {
      ResourceKey = "Purchased";
    }
  }
#endregion

  public class txtSelectDeviceTitle : ResourcesBindingExtension
  {
    public txtSelectDeviceTitle()
    {
      ResourceKey = "txtSelectDeviceTitle";
    }
  }
  
  /// <summary>
  /// Five parity classes follow: EvenParity, MarkParity, NoParity, OddParity and SpaceParity. Each
  /// carries only a key and holds no parity value or setting.
  /// </summary>
  public class EvenParity : ResourcesBindingExtension
  {
    public EvenParity()
    {
      ResourceKey = "EvenParity";
    }
  }
  
  public class MarkParity : ResourcesBindingExtension
  {
    public MarkParity()
    {
      ResourceKey = "MarkParity";
    }
  }
  
  public class NoParity : ResourcesBindingExtension
  {
    public NoParity()
    {
      ResourceKey = "NoParity";
    }
  }
  
  public class OddParity : ResourcesBindingExtension
  {
    public OddParity()
    {
      ResourceKey = "OddParity";
    }
  }
  
  public class SpaceParity : ResourcesBindingExtension
  {
    public SpaceParity()
    {
      ResourceKey = "SpaceParity";
    }
  }
  
  /// <summary>
  /// Test stores "Test" and menu_Test stores "menu_Test". These are two separate keys, so swapping
  /// one class for the other changes which key is used.
  /// </summary>
  public class Test : ResourcesBindingExtension
  {
    public Test()
    {
      ResourceKey = "Test";
    }
  }
  
  /// <summary>
  /// Seven menu_ classes follow, from menu_File to menu_Test. Their order here has no link to any
  /// order elsewhere.
  /// </summary>
  public class menu_File : ResourcesBindingExtension
  {
    public menu_File()
    {
      ResourceKey = "menu_File";
    }
  }
  
  public class menu_Help : ResourcesBindingExtension
  {
    public menu_Help()
    {
      ResourceKey = "menu_Help";
    }
  }
  
  public class menu_Tools : ResourcesBindingExtension
  {
    public menu_Tools()
    {
      ResourceKey = "menu_Tools";
    }
  }
  
  public class menu_Document : ResourcesBindingExtension
  {
    public menu_Document()
    {
      ResourceKey = "menu_Document";
    }
  }
  
  public class menu_Samples : ResourcesBindingExtension
  {
    public menu_Samples()
    {
      ResourceKey = "menu_Samples";
    }
  }
  
  public class menu_Exit : ResourcesBindingExtension
  {
    public menu_Exit()
    {
      ResourceKey = "menu_Exit";
    }
  }
  
  public class menu_Test : ResourcesBindingExtension
  {
    public menu_Test()
    {
      ResourceKey = "menu_Test";
    }
  }
  
  public class GPS_UsedRules : ResourcesBindingExtension
  {
    public GPS_UsedRules()
    {
      ResourceKey = "GPS_UsedRules";
    }
  }
  
  /// <summary>
  /// The CanLog settings classes begin here with CanLogDataSendingMetho. Its key ends exactly as
  /// the class name does, and both have to change together to stay paired.
  /// </summary>
  public class CanLogDataSendingMetho : ResourcesBindingExtension
  {
    public CanLogDataSendingMetho()
    {
      ResourceKey = "CanLogDataSendingMetho";
    }
  }
  
  public class CanLogDebug : ResourcesBindingExtension
  {
    public CanLogDebug()
    {
      ResourceKey = "CanLogDebug";
    }
  }
  
  public class CanLogMainTimerPeriod : ResourcesBindingExtension
  {
    public CanLogMainTimerPeriod()
    {
      ResourceKey = "CanLogMainTimerPeriod";
    }
  }
  
  public class CanLogMaxDataBufferSize : ResourcesBindingExtension
  {
    public CanLogMaxDataBufferSize()
    {
      ResourceKey = "CanLogMaxDataBufferSize";
    }
  }
  
  public class CanLogPowerSource : ResourcesBindingExtension
  {
    public CanLogPowerSource()
    {
      ResourceKey = "CanLogPowerSource";
    }
  }
  
  public class CanLogRequestSupported : ResourcesBindingExtension
  {
    public CanLogRequestSupported()
    {
      ResourceKey = "CanLogRequestSupported";
    }
  }
  
  public class CanLogCustomMessage : ResourcesBindingExtension
  {
    public CanLogCustomMessage()
    {
      ResourceKey = "CanLogCustomMessage";
    }
  }
  
  public class CanLogReportBuffer : ResourcesBindingExtension
  {
    public CanLogReportBuffer()
    {
      ResourceKey = "CanLogReportBuffer";
    }
  }
  
  public class CanLogReportParams : ResourcesBindingExtension
  {
    public CanLogReportParams()
    {
      ResourceKey = "CanLogReportParams";
    }
  }
  
  /// <summary>
  /// Greater is separate from CanLogConditionGreater, and NullCondition is separate from
  /// CanLogConditionNull. Each pair stores different strings.
  /// </summary>
  public class Greater : ResourcesBindingExtension
  {
    public Greater()
    {
      ResourceKey = "Greater";
    }
  }
  
  public class NullCondition : ResourcesBindingExtension
  {
    public NullCondition()
    {
      ResourceKey = "NullCondition";
    }
  }
  
  /// <summary>
  /// This is the only constructor in this run written on a single line. Layout aside, it does the
  /// same single assignment as the multi-line constructors around it.
  /// </summary>
  public class tvi_Device_NetworkSettings_Header : ResourcesBindingExtension
  {
    public tvi_Device_NetworkSettings_Header() {ResourceKey = "tvi_Device_NetworkSettings_Header";}
  }
  
  public class Gateway : ResourcesBindingExtension
  {
    public Gateway()
    {
      ResourceKey = "Gateway";
    }
  }
  
  /// <summary>
  /// IpAdress stores the literal "IpAdress" exactly as spelled. The class name and the key stay
  /// paired only while both keep that spelling.
  /// </summary>
  public class IpAdress : ResourcesBindingExtension
  {
    public IpAdress() {ResourceKey = "IpAdress";}
  }
  
  public class MacAddress : ResourcesBindingExtension
  {
    public MacAddress() {ResourceKey = "MacAddress";}
  }
  
  public class MaskNet : ResourcesBindingExtension
  {
    public MaskNet()
    {
      ResourceKey = "MaskNet";
    }
  }
  
  public class TCP_Settings : ResourcesBindingExtension
  {
    public TCP_Settings()
    {
      ResourceKey = "TCP_Settings";
    }
  }
  
  public class CanLogTitle : ResourcesBindingExtension
  {
    public CanLogTitle()
    {
      ResourceKey = "CanLogTitle";
    }
  }
  
  /// <summary>
  /// The CanLogCondition classes are written with the closing brace of the class on the
  /// constructor's line. That form is only compact layout; each still has one public parameterless
  /// constructor that sets one key.
  /// </summary>
  public class CanLogConditionAnd : ResourcesBindingExtension {
    public CanLogConditionAnd() { ResourceKey = "CanLogConditionAnd"; } }
  
  public class CanLogConditionEqual : ResourcesBindingExtension {
    public CanLogConditionEqual() { ResourceKey = "CanLogConditionEqual"; } }
  
  public class CanLogConditionGreater : ResourcesBindingExtension {
    public CanLogConditionGreater() { ResourceKey = "CanLogConditionGreater"; } }
  
  /// <summary>
  /// The keys ending in "Equel" keep that spelling because it is the class name. Spelling only the
  /// literal differently would end the match between the name and the key.
  /// </summary>
  public class CanLogConditionGreaterEquel : ResourcesBindingExtension {
    public CanLogConditionGreaterEquel() { ResourceKey = "CanLogConditionGreaterEquel"; } }
  
  public class CanLogConditionLess : ResourcesBindingExtension {
    public CanLogConditionLess() { ResourceKey = "CanLogConditionLess"; } }
  
  public class CanLogConditionLessEquel : ResourcesBindingExtension {
    public CanLogConditionLessEquel() { ResourceKey = "CanLogConditionLessEquel"; } }
  
  public class CanLogConditionNotAnd : ResourcesBindingExtension {
    public CanLogConditionNotAnd() { ResourceKey = "CanLogConditionNotAnd"; } }
  
  public class CanLogConditionNotEquel : ResourcesBindingExtension {
    public CanLogConditionNotEquel() { ResourceKey = "CanLogConditionNotEquel"; } }
  
  public class CanLogConditionNotOr : ResourcesBindingExtension {
    public CanLogConditionNotOr() { ResourceKey = "CanLogConditionNotOr"; } }
  
  public class CanLogConditionNotXor : ResourcesBindingExtension {
    public CanLogConditionNotXor() { ResourceKey = "CanLogConditionNotXor"; } }
  
  public class CanLogConditionNull : ResourcesBindingExtension {
    public CanLogConditionNull() { ResourceKey = "CanLogConditionNull"; } }
  
  public class CanLogConditionOr : ResourcesBindingExtension {
    public CanLogConditionOr() { ResourceKey = "CanLogConditionOr"; } }
  
  public class CanLogConditionXor : ResourcesBindingExtension {
    public CanLogConditionXor() { ResourceKey = "CanLogConditionXor"; } }
  
  /// <summary>
  /// The CanLog value and alarm classes begin here. Unlike the later run starting at
  /// AirConditioningIncluded, this run is not in alphabetical order, which has no effect on any
  /// key.
  /// </summary>
  public class AccumulatorChargerError : ResourcesBindingExtension {
    public AccumulatorChargerError() { ResourceKey = "AccumulatorChargerError"; } }
  
  public class EmergencyEngineOilPressure : ResourcesBindingExtension {
    public EmergencyEngineOilPressure() { ResourceKey = "EmergencyEngineOilPressure"; } }
  
  public class CrashControlCanLogValue : ResourcesBindingExtension {
    public CrashControlCanLogValue() { ResourceKey = "CrashControlCanLogValue"; } }
  
  public class FuelExpenceCanLogValue : ResourcesBindingExtension {
    public FuelExpenceCanLogValue() { ResourceKey = "FuelExpenceCanLogValue"; } }
  
  public class FuelLevelCanLogValue : ResourcesBindingExtension {
    public FuelLevelCanLogValue() { ResourceKey = "FuelLevelCanLogValue"; } }
  
  public class MotorHoursCanLogValue : ResourcesBindingExtension {
    public MotorHoursCanLogValue() { ResourceKey = "MotorHoursCanLogValue"; } }
  
  public class OdometerCanLogValue : ResourcesBindingExtension {
    public OdometerCanLogValue() { ResourceKey = "OdometerCanLogValue"; } }
  
  public class RpmCanLogValue : ResourcesBindingExtension {
    public RpmCanLogValue() { ResourceKey = "RpmCanLogValue"; } }
  
  public class SecurityCanLogValue : ResourcesBindingExtension {
    public SecurityCanLogValue() { ResourceKey = "SecurityCanLogValue"; } }
  
  public class SpecialMachineryMainStateCanLogValue : ResourcesBindingExtension {
    public SpecialMachineryMainStateCanLogValue() { ResourceKey = "SpecialMachineryMainStateCanLogValue"; } }
  
  public class SpeedCanLogValue : ResourcesBindingExtension {
    public SpeedCanLogValue() { ResourceKey = "SpeedCanLogValue"; } }
  
  public class TachoStateCanLogValue : ResourcesBindingExtension {
    public TachoStateCanLogValue() { ResourceKey = "TachoStateCanLogValue"; } }
  
  public class TemperatureCanLogValue : ResourcesBindingExtension {
    public TemperatureCanLogValue() { ResourceKey = "TemperatureCanLogValue"; } }
  
  public class TimeHarvestingCanLogValue : ResourcesBindingExtension {
    public TimeHarvestingCanLogValue() { ResourceKey = "TimeHarvestingCanLogValue"; } }
  
  /// <summary>
  /// From here to the end of the file the classes are in alphabetical order by name. Nothing
  /// depends on that order, so inserting a class out of order changes no key.
  /// </summary>
  public class AirConditioningIncluded : ResourcesBindingExtension
  {
    public AirConditioningIncluded() { ResourceKey = "AirConditioningIncluded"; } }
  
  public class BeamHeadLigths : ResourcesBindingExtension {
    public BeamHeadLigths() { ResourceKey = "BeamHeadLigths"; } }
  
  public class BrakesError : ResourcesBindingExtension {
    public BrakesError() { ResourceKey = "BrakesError"; } }
  
  public class CarAlarm : ResourcesBindingExtension {
    public CarAlarm() { ResourceKey = "CarAlarm"; } }
  
  public class CarAlarmOn : ResourcesBindingExtension {
    public CarAlarmOn() { ResourceKey = "CarAlarmOn"; } }
  
  public class CarAlarmReinit : ResourcesBindingExtension {
    public CarAlarmReinit() { ResourceKey = "CarAlarmReinit"; } }
  
  public class CheckAbs : ResourcesBindingExtension {
    public CheckAbs() { ResourceKey = "CheckAbs"; } }
  
  public class CheckAirFilter : ResourcesBindingExtension {
    public CheckAirFilter() { ResourceKey = "CheckAirFilter"; } }
  
  public class CheckBrakes : ResourcesBindingExtension {
    public CheckBrakes() { ResourceKey = "CheckBrakes"; } }
  
  public class CheckEngine : ResourcesBindingExtension {
    public CheckEngine() { ResourceKey = "CheckEngine"; } }
  
  public class CheckLamps : ResourcesBindingExtension {
    public CheckLamps() { ResourceKey = "CheckLamps"; } }
  
  public class CheckWeels : ResourcesBindingExtension {
    public CheckWeels() { ResourceKey = "CheckWeels"; } }
  
  public class CruiseControl : ResourcesBindingExtension {
    public CruiseControl() { ResourceKey = "CruiseControl"; } }
  
  public class DriverDoorOpen : ResourcesBindingExtension {
    public DriverDoorOpen() { ResourceKey = "DriverDoorOpen"; } }
  
  public class EngineKey : ResourcesBindingExtension {
    public EngineKey() { ResourceKey = "EngineKey"; } }
  
  public class EngineOn : ResourcesBindingExtension {
    public EngineOn() { ResourceKey = "EngineOn"; } }
  
  public class EngineOverheat : ResourcesBindingExtension {
    public EngineOverheat() { ResourceKey = "EngineOverheat"; } }
  
  public class EngineStart : ResourcesBindingExtension {
    public EngineStart() { ResourceKey = "EngineStart"; } }
  
  public class EngineWork : ResourcesBindingExtension {
    public EngineWork() { ResourceKey = "EngineWork"; } }
  
  public class EpcWarning : ResourcesBindingExtension {
    public EpcWarning() { ResourceKey = "EpcWarning"; } }
  
  /// <summary>
  /// Inside this namespace the simple name Error resolves to this class before a same-named type
  /// from a using directive. Code here that means another Error type has to qualify it.
  /// </summary>
  public class Error : ResourcesBindingExtension {
    public Error() { ResourceKey = "Error"; } }
  
  public class FootBrake : ResourcesBindingExtension {
    public FootBrake() { ResourceKey = "FootBrake"; } }
  
  public class FrontPassengerDoorOpen : ResourcesBindingExtension {
    public FrontPassengerDoorOpen() { ResourceKey = "FrontPassengerDoorOpen"; } }
  
  public class GlowPlugsOn : ResourcesBindingExtension {
    public GlowPlugsOn() { ResourceKey = "GlowPlugsOn"; } }
  
  public class HandBrake : ResourcesBindingExtension {
    public HandBrake() { ResourceKey = "HandBrake"; } }
  
  public class HeadLigths : ResourcesBindingExtension {
    public HeadLigths() { ResourceKey = "HeadLigths"; } }
  
  public class HeaterWork : ResourcesBindingExtension {
    public HeaterWork() { ResourceKey = "HeaterWork"; } }
  
  public class HoodOpen : ResourcesBindingExtension {
    public HoodOpen() { ResourceKey = "HoodOpen"; } }
  
  /// <summary>
  /// LeftSeatBelt is the last class in the namespace. It follows the same pattern: its constructor
  /// stores "LeftSeatBelt" after the base constructor has run.
  /// </summary>
  public class LeftSeatBelt : ResourcesBindingExtension {
    public LeftSeatBelt() { ResourceKey = "LeftSeatBelt"; } }
}

namespace GALVETIX.Swift.CPS.Properties
{
    #region Localized strings
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources
    {
        private partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged
        {
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
                }
            }

            public string gprsSettings_tb_APN
            {
                get
                {
                    return _gprsSettings_tb_APN;
                }
                set
                {
                    _gprsSettings_tb_APN = value;
                    OnPropertyChanged("gprsSettings_tb_APN");
                }
            }

            public string gprsSettings_tb_DeviceID
            {
                get
                {
                    return _gprsSettings_tb_DeviceID;
                }
                set
                {
                    _gprsSettings_tb_DeviceID = value;
                    OnPropertyChanged("gprsSettings_tb_DeviceID");
                }
            }

            public string gprsSettings_tb_Login
            {
                get
                {
                    return _gprsSettings_tb_Login;
                }
                set
                {
                    _gprsSettings_tb_Login = value;
                    OnPropertyChanged("gprsSettings_tb_Login");
                }
            }

            public string gprsSettings_tb_Password
            {
                get
                {
                    return _gprsSettings_tb_Password;
                }
                set
                {
                    _gprsSettings_tb_Password = value;
                    OnPropertyChanged("gprsSettings_tb_Password");
                }
            }

            public string gprsSettings_tb_ServerIP
            {
                get
                {
                    return _gprsSettings_tb_ServerIP;
                }
                set
                {
                    _gprsSettings_tb_ServerIP = value;
                    OnPropertyChanged("gprsSettings_tb_ServerIP");
                }
            }

            public string gprsSettings_tb_ServerPort
            {
                get
                {
                    return _gprsSettings_tb_ServerPort;
                }
                set
                {
                    _gprsSettings_tb_ServerPort = value;
                    OnPropertyChanged("gprsSettings_tb_ServerPort");
                }
            }

            public string gsmSettings_tb_SmsPhoneNumber
            {
                get
                {
                    return _gsmSettings_tb_SmsPhoneNumber;
                }
                set
                {
                    _gsmSettings_tb_SmsPhoneNumber = value;
                    OnPropertyChanged("gsmSettings_tb_SmsPhoneNumber");
                }
            }

            public string gsmSettings_tb_VoicePhoneNumbers
            {
                get
                {
                    return _gsmSettings_tb_VoicePhoneNumbers;
                }
                set
                {
                    _gsmSettings_tb_VoicePhoneNumbers = value;
                    OnPropertyChanged("gsmSettings_tb_VoicePhoneNumbers");
                }
            }

            public string infoAboutDevice_tb_ConfiguratorVersion
            {
                get
                {
                    return _infoAboutDevice_tb_ConfiguratorVersion;
                }
                set
                {
                    _infoAboutDevice_tb_ConfiguratorVersion = value;
                    OnPropertyChanged("infoAboutDevice_tb_ConfiguratorVersion");
                }
            }

            public string infoAboutDevice_tb_LastProgrammingDate
            {
                get
                {
                    return _infoAboutDevice_tb_LastProgrammingDate;
                }
                set
                {
                    _infoAboutDevice_tb_LastProgrammingDate = value;
                    OnPropertyChanged("infoAboutDevice_tb_LastProgrammingDate");
                }
            }

            public string infoAboutDevice_tb_ModelNumber
            {
                get
                {
                    return _infoAboutDevice_tb_ModelNumber;
                }
                set
                {
                    _infoAboutDevice_tb_ModelNumber = value;
                    OnPropertyChanged("infoAboutDevice_tb_ModelNumber");
                }
            }

            public string mi_Copy
            {
                get
                {
                    return _mi_Copy;
                }
                set
                {
                    _mi_Copy = value;
                    OnPropertyChanged("mi_Copy");
                }
            }

            public string mi_Cut
            {
                get
                {
                    return _mi_Cut;
                }
                set
                {
                    _mi_Cut = value;
                    OnPropertyChanged("mi_Cut");
                }
            }

            public string mi_Device_Header
            {
                get
                {
                    return _mi_Device_Header;
                }
                set
                {
                    _mi_Device_Header = value;
                    OnPropertyChanged("mi_Device_Header");
                }
            }

            public string mi_Edit_Header
            {
                get
                {
                    return _mi_Edit_Header;
                }
                set
                {
                    _mi_Edit_Header = value;
                    OnPropertyChanged("mi_Edit_Header");
                }
            }

            public string mi_EnglishLang
            {
                get
                {
                    return _mi_EnglishLang;
                }
                set
                {
                    _mi_EnglishLang = value;
                    OnPropertyChanged("mi_EnglishLang");
                }
            }

            public string mi_Language_Header
            {
                get
                {
                    return _mi_Language_Header;
                }
                set
                {
                    _mi_Language_Header = value;
                    OnPropertyChanged("mi_Language_Header");
                }
            }

            public string mi_OpenConfig
            {
                get
                {
                    return _mi_OpenConfig;
                }
                set
                {
                    _mi_OpenConfig = value;
                    OnPropertyChanged("mi_OpenConfig");
                }
            }

            public string mi_OpenConfig_ToolTip
            {
                get
                {
                    return _mi_OpenConfig_ToolTip;
                }
                set
                {
                    _mi_OpenConfig_ToolTip = value;
                    OnPropertyChanged("mi_OpenConfig_ToolTip");
                }
            }

            public string mi_Paste
            {
                get
                {
                    return _mi_Paste;
                }
                set
                {
                    _mi_Paste = value;
                    OnPropertyChanged("mi_Paste");
                }
            }

            public string mi_Pligins_Header
            {
                get
                {
                    return _mi_Pligins_Header;
                }
                set
                {
                    _mi_Pligins_Header = value;
                    OnPropertyChanged("mi_Pligins_Header");
                }
            }

            public string mi_ReadConfig
            {
                get
                {
                    return _mi_ReadConfig;
                }
                set
                {
                    _mi_ReadConfig = value;
                    OnPropertyChanged("mi_ReadConfig");
                }
            }

            public string mi_ReadConfig_ToolTip
            {
                get
                {
                    return _mi_ReadConfig_ToolTip;
                }
                set
                {
                    _mi_ReadConfig_ToolTip = value;
                    OnPropertyChanged("mi_ReadConfig_ToolTip");
                }
            }

            public string mi_RussianLang
            {
                get
                {
                    return _mi_RussianLang;
                }
                set
                {
                    _mi_RussianLang = value;
                    OnPropertyChanged("mi_RussianLang");
                }
            }

            public string mi_SaveConfig
            {
                get
                {
                    return _mi_SaveConfig;
                }
                set
                {
                    _mi_SaveConfig = value;
                    OnPropertyChanged("mi_SaveConfig");
                }
            }

            public string mi_SaveConfigAs
            {
                get
                {
                    return _mi_SaveConfigAs;
                }
                set
                {
                    _mi_SaveConfigAs = value;
                    OnPropertyChanged("mi_SaveConfigAs");
                }
            }

            public string mi_SaveConfig_ToolTip
            {
                get
                {
                    return _mi_SaveConfig_ToolTip;
                }
                set
                {
                    _mi_SaveConfig_ToolTip = value;
                    OnPropertyChanged("mi_SaveConfig_ToolTip");
                }
            }

            public string mi_UpdateFirmware_ToolTip
            {
                get
                {
                    return _mi_UpdateFirmware_ToolTip;
                }
                set
                {
                    _mi_UpdateFirmware_ToolTip = value;
                    OnPropertyChanged("mi_UpdateFirmware_ToolTip");
                }
            }

            public string mi_WriteConfig
            {
                get
                {
                    return _mi_WriteConfig;
                }
                set
                {
                    _mi_WriteConfig = value;
                    OnPropertyChanged("mi_WriteConfig");
                }
            }

            public string mi_WriteConfig_ToolTip
            {
                get
                {
                    return _mi_WriteConfig_ToolTip;
                }
                set
                {
                    _mi_WriteConfig_ToolTip = value;
                    OnPropertyChanged("mi_WriteConfig_ToolTip");
                }
            }

            public string nrfSettings_tb_Channel
            {
                get
                {
                    return _nrfSettings_tb_Channel;
                }
                set
                {
                    _nrfSettings_tb_Channel = value;
                    OnPropertyChanged("nrfSettings_tb_Channel");
                }
            }

            public string nrfSettings_tb_DataTransferRate
            {
                get
                {
                    return _nrfSettings_tb_DataTransferRate;
                }
                set
                {
                    _nrfSettings_tb_DataTransferRate = value;
                    OnPropertyChanged("nrfSettings_tb_DataTransferRate");
                }
            }

            public string nrfSettings_tb_PowerLevel
            {
                get
                {
                    return _nrfSettings_tb_PowerLevel;
                }
                set
                {
                    _nrfSettings_tb_PowerLevel = value;
                    OnPropertyChanged("nrfSettings_tb_PowerLevel");
                }
            }

            public string nrfSettings_tb_ReceiverSensitivity
            {
                get
                {
                    return _nrfSettings_tb_ReceiverSensitivity;
                }
                set
                {
                    _nrfSettings_tb_ReceiverSensitivity = value;
                    OnPropertyChanged("nrfSettings_tb_ReceiverSensitivity");
                }
            }

            public string rs232Settings_tb_BaudRate
            {
                get
                {
                    return _rs232Settings_tb_BaudRate;
                }
                set
                {
                    _rs232Settings_tb_BaudRate = value;
                    OnPropertyChanged("rs232Settings_tb_BaudRate");
                }
            }

            public string rs232Settings_tb_CharacterLength
            {
                get
                {
                    return _rs232Settings_tb_CharacterLength;
                }
                set
                {
                    _rs232Settings_tb_CharacterLength = value;
                    OnPropertyChanged("rs232Settings_tb_CharacterLength");
                }
            }

            public string rs232Settings_tb_MaxPDUSize
            {
                get
                {
                    return _rs232Settings_tb_MaxPDUSize;
                }
                set
                {
                    _rs232Settings_tb_MaxPDUSize = value;
                    OnPropertyChanged("rs232Settings_tb_MaxPDUSize");
                }
            }

            public string rs232Settings_tb_NumberOfStopBits
            {
                get
                {
                    return _rs232Settings_tb_NumberOfStopBits;
                }
                set
                {
                    _rs232Settings_tb_NumberOfStopBits = value;
                    OnPropertyChanged("rs232Settings_tb_NumberOfStopBits");
                }
            }

            public string rs232Settings_tb_ParityType
            {
                get
                {
                    return _rs232Settings_tb_ParityType;
                }
                set
                {
                    _rs232Settings_tb_ParityType = value;
                    OnPropertyChanged("rs232Settings_tb_ParityType");
                }
            }

            public string rs232Settings_tb_TimeGuard
            {
                get
                {
                    return _rs232Settings_tb_TimeGuard;
                }
                set
                {
                    _rs232Settings_tb_TimeGuard = value;
                    OnPropertyChanged("rs232Settings_tb_TimeGuard");
                }
            }

            public string rs232Settings_tb_Timeout
            {
                get
                {
                    return _rs232Settings_tb_Timeout;
                }
                set
                {
                    _rs232Settings_tb_Timeout = value;
                    OnPropertyChanged("rs232Settings_tb_Timeout");
                }
            }

            public string tvi_Device_GPRSSettings_Header
            {
                get
                {
                    return _tvi_Device_GPRSSettings_Header;
                }
                set
                {
                    _tvi_Device_GPRSSettings_Header = value;
                    OnPropertyChanged("tvi_Device_GPRSSettings_Header");
                }
            }

            public string tvi_Device_GSMSettings_Header
            {
                get
                {
                    return _tvi_Device_GSMSettings_Header;
                }
                set
                {
                    _tvi_Device_GSMSettings_Header = value;
                    OnPropertyChanged("tvi_Device_GSMSettings_Header");
                }
            }

            public string tvi_Device_NRFSettings_Header
            {
                get
                {
                    return _tvi_Device_NRFSettings_Header;
                }
                set
                {
                    _tvi_Device_NRFSettings_Header = value;
                    OnPropertyChanged("tvi_Device_NRFSettings_Header");
                }
            }

            public string tvi_Device_RS232Settings_Header
            {
                get
                {
                    return _tvi_Device_RS232Settings_Header;
                }
                set
                {
                    _tvi_Device_RS232Settings_Header = value;
                    OnPropertyChanged("tvi_Device_RS232Settings_Header");
                }
            }

            public string _tip_gprsSettings_APN
            {
                get
                {
                    return __tip_gprsSettings_APN;
                }
                set
                {
                    __tip_gprsSettings_APN = value;
                    OnPropertyChanged("_tip_gprsSettings_APN");
                }
            }

            public string _tip_gprsSettings_DeviceID
            {
                get
                {
                    return __tip_gprsSettings_DeviceID;
                }
                set
                {
                    __tip_gprsSettings_DeviceID = value;
                    OnPropertyChanged("_tip_gprsSettings_DeviceID");
                }
            }

            public string _tip_gprsSettings_Login
            {
                get
                {
                    return __tip_gprsSettings_Login;
                }
                set
                {
                    __tip_gprsSettings_Login = value;
                    OnPropertyChanged("_tip_gprsSettings_Login");
                }
            }

            public string _tip_gprsSettings_Password
            {
                get
                {
                    return __tip_gprsSettings_Password;
                }
                set
                {
                    __tip_gprsSettings_Password = value;
                    OnPropertyChanged("_tip_gprsSettings_Password");
                }
            }

            public string statusBar_ConnectedDevicesCount
            {
                get
                {
                    return _statusBar_ConnectedDevicesCount;
                }
                set
                {
                    _statusBar_ConnectedDevicesCount = value;
                    OnPropertyChanged("statusBar_ConnectedDevicesCount");
                }
            }

            public string Cancel
            {
                get
                {
                    return _Cancel;
                }
                set
                {
                    _Cancel = value;
                    OnPropertyChanged("Cancel");
                }
            }

            public string ReadConfiguration
            {
                get
                {
                    return _ReadConfiguration;
                }
                set
                {
                    _ReadConfiguration = value;
                    OnPropertyChanged("ReadConfiguration");
                }
            }

            public string WriteConfiguration
            {
                get
                {
                    return _WriteConfiguration;
                }
                set
                {
                    _WriteConfiguration = value;
                    OnPropertyChanged("WriteConfiguration");
                }
            }

            public string chooseDeviceWindow_listview_DeviceType
            {
                get
                {
                    return _chooseDeviceWindow_listview_DeviceType;
                }
                set
                {
                    _chooseDeviceWindow_listview_DeviceType = value;
                    OnPropertyChanged("chooseDeviceWindow_listview_DeviceType");
                }
            }

            public string chooseDeviceWindow_listview_Firmware
            {
                get
                {
                    return _chooseDeviceWindow_listview_Firmware;
                }
                set
                {
                    _chooseDeviceWindow_listview_Firmware = value;
                    OnPropertyChanged("chooseDeviceWindow_listview_Firmware");
                }
            }

            public string ConnectionInterface
            {
                get
                {
                    return _ConnectionInterface;
                }
                set
                {
                    _ConnectionInterface = value;
                    OnPropertyChanged("ConnectionInterface");
                }
            }

            public string _msg_ConfigurationWasSuccessfullyWriten
            {
                get
                {
                    return __msg_ConfigurationWasSuccessfullyWriten;
                }
                set
                {
                    __msg_ConfigurationWasSuccessfullyWriten = value;
                    OnPropertyChanged("_msg_ConfigurationWasSuccessfullyWriten");
                }
            }

            public string _msg_DeviceNotSupportConfiguration
            {
                get
                {
                    return __msg_DeviceNotSupportConfiguration;
                }
                set
                {
                    __msg_DeviceNotSupportConfiguration = value;
                    OnPropertyChanged("_msg_DeviceNotSupportConfiguration");
                }
            }

            public string _msg_DeviceNotSupportFirmwareUpdating
            {
                get
                {
                    return __msg_DeviceNotSupportFirmwareUpdating;
                }
                set
                {
                    __msg_DeviceNotSupportFirmwareUpdating = value;
                    OnPropertyChanged("_msg_DeviceNotSupportFirmwareUpdating");
                }
            }

            public string _msg_DirectoryNotFound
            {
                get
                {
                    return __msg_DirectoryNotFound;
                }
                set
                {
                    __msg_DirectoryNotFound = value;
                    OnPropertyChanged("_msg_DirectoryNotFound");
                }
            }

            public string _msg_FailedToReadConfiguration
            {
                get
                {
                    return __msg_FailedToReadConfiguration;
                }
                set
                {
                    __msg_FailedToReadConfiguration = value;
                    OnPropertyChanged("_msg_FailedToReadConfiguration");
                }
            }

            public string _msg_FailedToUpdateFirmware
            {
                get
                {
                    return __msg_FailedToUpdateFirmware;
                }
                set
                {
                    __msg_FailedToUpdateFirmware = value;
                    OnPropertyChanged("_msg_FailedToUpdateFirmware");
                }
            }

            public string _msg_FailedToWriteConfiguration
            {
                get
                {
                    return __msg_FailedToWriteConfiguration;
                }
                set
                {
                    __msg_FailedToWriteConfiguration = value;
                    OnPropertyChanged("_msg_FailedToWriteConfiguration");
                }
            }

            public string _msg_FileCanNotBeOpened
            {
                get
                {
                    return __msg_FileCanNotBeOpened;
                }
                set
                {
                    __msg_FileCanNotBeOpened = value;
                    OnPropertyChanged("_msg_FileCanNotBeOpened");
                }
            }

            public string _msg_FileNotFound
            {
                get
                {
                    return __msg_FileNotFound;
                }
                set
                {
                    __msg_FileNotFound = value;
                    OnPropertyChanged("_msg_FileNotFound");
                }
            }

            public string _msg_FirmwareWasSuccessfullyUpdated
            {
                get
                {
                    return __msg_FirmwareWasSuccessfullyUpdated;
                }
                set
                {
                    __msg_FirmwareWasSuccessfullyUpdated = value;
                    OnPropertyChanged("_msg_FirmwareWasSuccessfullyUpdated");
                }
            }

            public string _msg_InvalidSymbolsInFilePath
            {
                get
                {
                    return __msg_InvalidSymbolsInFilePath;
                }
                set
                {
                    __msg_InvalidSymbolsInFilePath = value;
                    OnPropertyChanged("_msg_InvalidSymbolsInFilePath");
                }
            }

            public string _msg_NoConnectedDevices
            {
                get
                {
                    return __msg_NoConnectedDevices;
                }
                set
                {
                    __msg_NoConnectedDevices = value;
                    OnPropertyChanged("_msg_NoConnectedDevices");
                }
            }

            public string _msg_NoFirmwareForChosenDevice
            {
                get
                {
                    return __msg_NoFirmwareForChosenDevice;
                }
                set
                {
                    __msg_NoFirmwareForChosenDevice = value;
                    OnPropertyChanged("_msg_NoFirmwareForChosenDevice");
                }
            }

            public string _msg_NoPermissionsToDirectoryWriting
            {
                get
                {
                    return __msg_NoPermissionsToDirectoryWriting;
                }
                set
                {
                    __msg_NoPermissionsToDirectoryWriting = value;
                    OnPropertyChanged("_msg_NoPermissionsToDirectoryWriting");
                }
            }

            public string _msg_PathTooLong
            {
                get
                {
                    return __msg_PathTooLong;
                }
                set
                {
                    __msg_PathTooLong = value;
                    OnPropertyChanged("_msg_PathTooLong");
                }
            }

            public string _msg_PluginException
            {
                get
                {
                    return __msg_PluginException;
                }
                set
                {
                    __msg_PluginException = value;
                    OnPropertyChanged("_msg_PluginException");
                }
            }

            public string _msg_SaveChangesInConfuguration
            {
                get
                {
                    return __msg_SaveChangesInConfuguration;
                }
                set
                {
                    __msg_SaveChangesInConfuguration = value;
                    OnPropertyChanged("_msg_SaveChangesInConfuguration");
                }
            }

            public string _msg_Title_Error
            {
                get
                {
                    return __msg_Title_Error;
                }
                set
                {
                    __msg_Title_Error = value;
                    OnPropertyChanged("_msg_Title_Error");
                }
            }

            public string _msg_Title_Information
            {
                get
                {
                    return __msg_Title_Information;
                }
                set
                {
                    __msg_Title_Information = value;
                    OnPropertyChanged("_msg_Title_Information");
                }
            }

            public string _msg_Title_Warning
            {
                get
                {
                    return __msg_Title_Warning;
                }
                set
                {
                    __msg_Title_Warning = value;
                    OnPropertyChanged("_msg_Title_Warning");
                }
            }

            public string _validation_OnTelephoneNumberError
            {
                get
                {
                    return __validation_OnTelephoneNumberError;
                }
                set
                {
                    __validation_OnTelephoneNumberError = value;
                    OnPropertyChanged("_validation_OnTelephoneNumberError");
                }
            }

            public string _validation_OnDeviceIdError
            {
                get
                {
                    return __validation_OnDeviceIdError;
                }
                set
                {
                    __validation_OnDeviceIdError = value;
                    OnPropertyChanged("_validation_OnDeviceIdError");
                }
            }

            public string _validation_OnIpAddrError
            {
                get
                {
                    return __validation_OnIpAddrError;
                }
                set
                {
                    __validation_OnIpAddrError = value;
                    OnPropertyChanged("_validation_OnIpAddrError");
                }
            }

            public string aboutProgram_Description
            {
                get
                {
                    return _aboutProgram_Description;
                }
                set
                {
                    _aboutProgram_Description = value;
                    OnPropertyChanged("aboutProgram_Description");
                }
            }

            public string aboutProgram_DescriptionContent
            {
                get
                {
                    return _aboutProgram_DescriptionContent;
                }
                set
                {
                    _aboutProgram_DescriptionContent = value;
                    OnPropertyChanged("aboutProgram_DescriptionContent");
                }
            }

            public string mi_AboutProgram_Header
            {
                get
                {
                    return _mi_AboutProgram_Header;
                }
                set
                {
                    _mi_AboutProgram_Header = value;
                    OnPropertyChanged("mi_AboutProgram_Header");
                }
            }

            public string _validation_OnServerPortError
            {
                get
                {
                    return __validation_OnServerPortError;
                }
                set
                {
                    __validation_OnServerPortError = value;
                    OnPropertyChanged("_validation_OnServerPortError");
                }
            }

            public string text_Update
            {
                get
                {
                    return _text_Update;
                }
                set
                {
                    _text_Update = value;
                    OnPropertyChanged("text_Update");
                }
            }

            public string updateFirmwareWindow_ConnectionInterface
            {
                get
                {
                    return _updateFirmwareWindow_ConnectionInterface;
                }
                set
                {
                    _updateFirmwareWindow_ConnectionInterface = value;
                    OnPropertyChanged("updateFirmwareWindow_ConnectionInterface");
                }
            }

            public string updateFirmwareWindow_UpdateImageTooltip
            {
                get
                {
                    return _updateFirmwareWindow_UpdateImageTooltip;
                }
                set
                {
                    _updateFirmwareWindow_UpdateImageTooltip = value;
                    OnPropertyChanged("updateFirmwareWindow_UpdateImageTooltip");
                }
            }

            public string _msg_FirmwareUpdatingOn
            {
                get
                {
                    return __msg_FirmwareUpdatingOn;
                }
                set
                {
                    __msg_FirmwareUpdatingOn = value;
                    OnPropertyChanged("_msg_FirmwareUpdatingOn");
                }
            }

            public string Firmware
            {
                get
                {
                    return _Firmware;
                }
                set
                {
                    _Firmware = value;
                    OnPropertyChanged("Firmware");
                }
            }

            public string text_InfoAboutDevice
            {
                get
                {
                    return _text_InfoAboutDevice;
                }
                set
                {
                    _text_InfoAboutDevice = value;
                    OnPropertyChanged("text_InfoAboutDevice");
                }
            }

            public string WillBeUpdated
            {
                get
                {
                    return _WillBeUpdated;
                }
                set
                {
                    _WillBeUpdated = value;
                    OnPropertyChanged("WillBeUpdated");
                }
            }

            public string _msg_FirmwareOnDeviceWasSuccessfullyUpdated
            {
                get
                {
                    return __msg_FirmwareOnDeviceWasSuccessfullyUpdated;
                }
                set
                {
                    __msg_FirmwareOnDeviceWasSuccessfullyUpdated = value;
                    OnPropertyChanged("_msg_FirmwareOnDeviceWasSuccessfullyUpdated");
                }
            }

            public string _msg_Clean_Memory_After_Fw_Updation_Warning
            {
                get
                {
                    return __msg_Clean_Memory_After_Fw_Updation_Warning;
                }
                set
                {
                    __msg_Clean_Memory_After_Fw_Updation_Warning = value;
                    OnPropertyChanged("_msg_Clean_Memory_After_Fw_Updation_Warning");
                }
            }

            public string _msg_Proposal_To_Select_Version_Of_Firmware
            {
                get
                {
                    return __msg_Proposal_To_Select_Version_Of_Firmware;
                }
                set
                {
                    __msg_Proposal_To_Select_Version_Of_Firmware = value;
                    OnPropertyChanged("_msg_Proposal_To_Select_Version_Of_Firmware");
                }
            }

            public string _msg_Proposal_To_Update_GSMTracker_Fw_From_V1
            {
                get
                {
                    return __msg_Proposal_To_Update_GSMTracker_Fw_From_V1;
                }
                set
                {
                    __msg_Proposal_To_Update_GSMTracker_Fw_From_V1 = value;
                    OnPropertyChanged("_msg_Proposal_To_Update_GSMTracker_Fw_From_V1");
                }
            }

            public string _msg_MemoryErasingOn
            {
                get
                {
                    return __msg_MemoryErasingOn;
                }
                set
                {
                    __msg_MemoryErasingOn = value;
                    OnPropertyChanged("_msg_MemoryErasingOn");
                }
            }

            public string _msg_RebootingDevice
            {
                get
                {
                    return __msg_RebootingDevice;
                }
                set
                {
                    __msg_RebootingDevice = value;
                    OnPropertyChanged("_msg_RebootingDevice");
                }
            }

            public string mi_ReadMemory
            {
                get
                {
                    return _mi_ReadMemory;
                }
                set
                {
                    _mi_ReadMemory = value;
                    OnPropertyChanged("mi_ReadMemory");
                }
            }

            public string mi_ReadMemory_ToolTip
            {
                get
                {
                    return _mi_ReadMemory_ToolTip;
                }
                set
                {
                    _mi_ReadMemory_ToolTip = value;
                    OnPropertyChanged("mi_ReadMemory_ToolTip");
                }
            }

            public string ReadExternalMemory
            {
                get
                {
                    return _ReadExternalMemory;
                }
                set
                {
                    _ReadExternalMemory = value;
                    OnPropertyChanged("ReadExternalMemory");
                }
            }

            public string _msg_ReadingMemory
            {
                get
                {
                    return __msg_ReadingMemory;
                }
                set
                {
                    __msg_ReadingMemory = value;
                    OnPropertyChanged("_msg_ReadingMemory");
                }
            }

            public string _msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder
            {
                get
                {
                    return __msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder;
                }
                set
                {
                    __msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder = value;
                    OnPropertyChanged("_msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder");
                }
            }

            public string _msg_device_FailedToConnect
            {
                get
                {
                    return __msg_device_FailedToConnect;
                }
                set
                {
                    __msg_device_FailedToConnect = value;
                    OnPropertyChanged("_msg_device_FailedToConnect");
                }
            }

            public string _msg_FailedToReadExternalMemory
            {
                get
                {
                    return __msg_FailedToReadExternalMemory;
                }
                set
                {
                    __msg_FailedToReadExternalMemory = value;
                    OnPropertyChanged("_msg_FailedToReadExternalMemory");
                }
            }

            public string _msg_InitializingDevice
            {
                get
                {
                    return __msg_InitializingDevice;
                }
                set
                {
                    __msg_InitializingDevice = value;
                    OnPropertyChanged("_msg_InitializingDevice");
                }
            }

            public string updateFirmwaresWindow_Title
            {
                get
                {
                    return _updateFirmwaresWindow_Title;
                }
                set
                {
                    _updateFirmwaresWindow_Title = value;
                    OnPropertyChanged("updateFirmwaresWindow_Title");
                }
            }

            public string updateFirmwareWindow_UpdateButtonToolTip
            {
                get
                {
                    return _updateFirmwareWindow_UpdateButtonToolTip;
                }
                set
                {
                    _updateFirmwareWindow_UpdateButtonToolTip = value;
                    OnPropertyChanged("updateFirmwareWindow_UpdateButtonToolTip");
                }
            }

            public string text_Logic
            {
                get
                {
                    return _text_Logic;
                }
                set
                {
                    _text_Logic = value;
                    OnPropertyChanged("text_Logic");
                }
            }

            public string mi_WriteEventLogicFileToDevice
            {
                get
                {
                    return _mi_WriteEventLogicFileToDevice;
                }
                set
                {
                    _mi_WriteEventLogicFileToDevice = value;
                    OnPropertyChanged("mi_WriteEventLogicFileToDevice");
                }
            }

            public string _msg_DeviceNotSupportEventLogicConfiguration
            {
                get
                {
                    return __msg_DeviceNotSupportEventLogicConfiguration;
                }
                set
                {
                    __msg_DeviceNotSupportEventLogicConfiguration = value;
                    OnPropertyChanged("_msg_DeviceNotSupportEventLogicConfiguration");
                }
            }

            public string _msg_EventLogicConfigurationRenderError
            {
                get
                {
                    return __msg_EventLogicConfigurationRenderError;
                }
                set
                {
                    __msg_EventLogicConfigurationRenderError = value;
                    OnPropertyChanged("_msg_EventLogicConfigurationRenderError");
                }
            }

            public string tvi_Device_Header
            {
                get
                {
                    return _tvi_Device_Header;
                }
                set
                {
                    _tvi_Device_Header = value;
                    OnPropertyChanged("tvi_Device_Header");
                }
            }

            public string tvi_Logic_Regions_Header
            {
                get
                {
                    return _tvi_Logic_Regions_Header;
                }
                set
                {
                    _tvi_Logic_Regions_Header = value;
                    OnPropertyChanged("tvi_Logic_Regions_Header");
                }
            }

            public string tvi_Logic_Rules_Header
            {
                get
                {
                    return _tvi_Logic_Rules_Header;
                }
                set
                {
                    _tvi_Logic_Rules_Header = value;
                    OnPropertyChanged("tvi_Logic_Rules_Header");
                }
            }

            public string mi_SaveEventLogicToFile
            {
                get
                {
                    return _mi_SaveEventLogicToFile;
                }
                set
                {
                    _mi_SaveEventLogicToFile = value;
                    OnPropertyChanged("mi_SaveEventLogicToFile");
                }
            }

            public string mi_SaveEventLogicToFile_ToolTip
            {
                get
                {
                    return _mi_SaveEventLogicToFile_ToolTip;
                }
                set
                {
                    _mi_SaveEventLogicToFile_ToolTip = value;
                    OnPropertyChanged("mi_SaveEventLogicToFile_ToolTip");
                }
            }

            public string mi_ReadEventLogicFileToDevice
            {
                get
                {
                    return _mi_ReadEventLogicFileToDevice;
                }
                set
                {
                    _mi_ReadEventLogicFileToDevice = value;
                    OnPropertyChanged("mi_ReadEventLogicFileToDevice");
                }
            }

            public string mi_Logic_Open
            {
                get
                {
                    return _mi_Logic_Open;
                }
                set
                {
                    _mi_Logic_Open = value;
                    OnPropertyChanged("mi_Logic_Open");
                }
            }

            public string mi_Logic_Save
            {
                get
                {
                    return _mi_Logic_Save;
                }
                set
                {
                    _mi_Logic_Save = value;
                    OnPropertyChanged("mi_Logic_Save");
                }
            }

            public string Window_result
            {
                get
                {
                    return _Window_result;
                }
                set
                {
                    _Window_result = value;
                    OnPropertyChanged("Window_result");
                }
            }

            public string GPSTracker_AddDataReport
            {
                get
                {
                    return _GPSTracker_AddDataReport;
                }
                set
                {
                    _GPSTracker_AddDataReport = value;
                    OnPropertyChanged("GPSTracker_AddDataReport");
                }
            }

            public string GPSTracker_AddDataSec
            {
                get
                {
                    return _GPSTracker_AddDataSec;
                }
                set
                {
                    _GPSTracker_AddDataSec = value;
                    OnPropertyChanged("GPSTracker_AddDataSec");
                }
            }

            public string GPSTracker_Label_SaveGPSdata
            {
                get
                {
                    return _GPSTracker_Label_SaveGPSdata;
                }
                set
                {
                    _GPSTracker_Label_SaveGPSdata = value;
                    OnPropertyChanged("GPSTracker_Label_SaveGPSdata");
                }
            }

            public string GPSTracker_MinimalDirectionAngle
            {
                get
                {
                    return _GPSTracker_MinimalDirectionAngle;
                }
                set
                {
                    _GPSTracker_MinimalDirectionAngle = value;
                    OnPropertyChanged("GPSTracker_MinimalDirectionAngle");
                }
            }

            public string GPSTracker_PassedDistance
            {
                get
                {
                    return _GPSTracker_PassedDistance;
                }
                set
                {
                    _GPSTracker_PassedDistance = value;
                    OnPropertyChanged("GPSTracker_PassedDistance");
                }
            }
        }
    }
    #endregion
}

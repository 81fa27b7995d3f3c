#pragma warning disable 1591

namespace GALVETIX.Swift.CPS.Properties {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    public partial class Resources {

        private partial class Resources_DO: IResources_DO, global::System.ComponentModel.INotifyPropertyChanged {
            
            private string _gprsSettings_tb_APN;
            
            private string _gprsSettings_tb_DeviceID;
            
            private string _gprsSettings_tb_Login;
            
            private string _gprsSettings_tb_Password;
            
            private string _gprsSettings_tb_ServerIP;
            
            private string _gprsSettings_tb_ServerPort;
            
            private string _gsmSettings_tb_SmsPhoneNumber;
            
            private string _gsmSettings_tb_VoicePhoneNumbers;
            
            private string _infoAboutDevice_tb_ConfiguratorVersion;
            
            private string _infoAboutDevice_tb_LastProgrammingDate;
            
            private string _infoAboutDevice_tb_ModelNumber;
            
            private string _mi_Copy;
            
            private string _mi_Cut;
            
            private string _mi_Device_Header;
            
            private string _mi_Edit_Header;
            
            private string _mi_EnglishLang;
            
            private string _mi_Language_Header;
            
            private string _mi_OpenConfig;
            
            private string _mi_OpenConfig_ToolTip;
            
            private string _mi_Paste;
            
            private string _mi_Pligins_Header;
            
            private string _mi_ReadConfig;
            
            private string _mi_ReadConfig_ToolTip;
            
            private string _mi_RussianLang;
            
            private string _mi_SaveConfig;
            
            private string _mi_SaveConfigAs;
            
            private string _mi_SaveConfig_ToolTip;
            
            private string _mi_UpdateFirmware_ToolTip;
            
            private string _mi_WriteConfig;
            
            private string _mi_WriteConfig_ToolTip;
            
            private string _nrfSettings_tb_Channel;
            
            private string _nrfSettings_tb_DataTransferRate;
            
            private string _nrfSettings_tb_PowerLevel;
            
            private string _nrfSettings_tb_ReceiverSensitivity;
            
            private string _rs232Settings_tb_BaudRate;
            
            private string _rs232Settings_tb_CharacterLength;
            
            private string _rs232Settings_tb_MaxPDUSize;
            
            private string _rs232Settings_tb_NumberOfStopBits;
            
            private string _rs232Settings_tb_ParityType;
            
            private string _rs232Settings_tb_TimeGuard;
            
            private string _rs232Settings_tb_Timeout;
            
            private string _tvi_Device_GPRSSettings_Header;
            
            private string _tvi_Device_GSMSettings_Header;
            
            private string _tvi_Device_NRFSettings_Header;
            
            private string _tvi_Device_RS232Settings_Header;
            
            private string __tip_gprsSettings_APN;
            
            private string __tip_gprsSettings_DeviceID;
            
            private string __tip_gprsSettings_Login;
            
            private string __tip_gprsSettings_Password;
            
            private string _statusBar_ConnectedDevicesCount;
            
            private string _Cancel;
            
            private string _ReadConfiguration;
            
            private string _WriteConfiguration;
            
            private string _chooseDeviceWindow_listview_DeviceType;
            
            private string _chooseDeviceWindow_listview_Firmware;
            
            private string _ConnectionInterface;
            
            private string __msg_ConfigurationWasSuccessfullyWriten;
            
            private string __msg_DeviceNotSupportConfiguration;
            
            private string __msg_DeviceNotSupportFirmwareUpdating;
            
            private string __msg_DirectoryNotFound;
            
            private string __msg_FailedToReadConfiguration;
            
            private string __msg_FailedToUpdateFirmware;
            
            private string __msg_FailedToWriteConfiguration;
            
            private string __msg_FileCanNotBeOpened;
            
            private string __msg_FileNotFound;
            
            private string __msg_FirmwareWasSuccessfullyUpdated;
            
            private string __msg_InvalidSymbolsInFilePath;
            
            private string __msg_NoConnectedDevices;
            
            private string __msg_NoFirmwareForChosenDevice;
            
            private string __msg_NoPermissionsToDirectoryWriting;
            
            private string __msg_PathTooLong;
            
            private string __msg_PluginException;
            
            private string __msg_SaveChangesInConfuguration;
            
            private string __msg_Title_Error;
            
            private string __msg_Title_Information;
            
            private string __msg_Title_Warning;
            
            private string __validation_OnTelephoneNumberError;
            
            private string __validation_OnDeviceIdError;
            
            private string __validation_OnIpAddrError;
            
            private string _aboutProgram_Description;
            
            private string _aboutProgram_DescriptionContent;
            
            private string _mi_AboutProgram_Header;
            
            private string __validation_OnServerPortError;
            
            private string _text_Update;
            
            private string _updateFirmwareWindow_ConnectionInterface;
            
            private string _updateFirmwareWindow_UpdateImageTooltip;
            
            private string __msg_FirmwareUpdatingOn;
            
            private string _Firmware;
            
            private string _text_InfoAboutDevice;
            
            private string _WillBeUpdated;
            
            private string __msg_FirmwareOnDeviceWasSuccessfullyUpdated;
            
            private string __msg_Clean_Memory_After_Fw_Updation_Warning;
            
            private string __msg_Proposal_To_Select_Version_Of_Firmware;
            
            private string __msg_Proposal_To_Update_GSMTracker_Fw_From_V1;
            
            private string __msg_MemoryErasingOn;
            
            private string __msg_RebootingDevice;
            
            private string _mi_ReadMemory;
            
            private string _mi_ReadMemory_ToolTip;
            
            private string _ReadExternalMemory;
            
            private string __msg_ReadingMemory;
            
            private string __msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder;
            
            private string __msg_device_FailedToConnect;
            
            private string __msg_FailedToReadExternalMemory;
            
            private string __msg_InitializingDevice;
            
            private string _updateFirmwaresWindow_Title;
            
            private string _updateFirmwareWindow_UpdateButtonToolTip;
            
            private string _text_Logic;
            
            private string _mi_WriteEventLogicFileToDevice;
            
            private string __msg_DeviceNotSupportEventLogicConfiguration;
            
            private string __msg_EventLogicConfigurationRenderError;
            
            private string _tvi_Device_Header;
            
            private string _tvi_Logic_Regions_Header;
            
            private string _tvi_Logic_Rules_Header;
            
            private string _mi_SaveEventLogicToFile;
            
            private string _mi_SaveEventLogicToFile_ToolTip;
            
            private string _mi_ReadEventLogicFileToDevice;
            
            private string _mi_Logic_Open;
            
            private string _mi_Logic_Save;
            
            private string _Window_result;
            
            private string _GPSTracker_AddDataReport;
            
            private string _GPSTracker_AddDataSec;
            
            private string _GPSTracker_Label_SaveGPSdata;
            
            private string _GPSTracker_MinimalDirectionAngle;
            
            private string _GPSTracker_PassedDistance;
            
            private string _GPSTracker_ReportPeriod;
            
            private string _GPSTracker_SpeedDirection;
            
            private string _GPS_Header;
            
            private string _NewWizard_Label_AutomaticallySwitchRevertChannel;
            
            private string _NewWizard_Label_NetworkRadioID;
            
            private string _NewWizard_Label_NumberRetries;
            
            private string _NewWizard_Label_Port;
            
            private string _NewWizard_Label_RetryDelay;
            
            private string _NewWizard_Label_TargetRadioID;
            
            private string _Abour_License;
            
            private string _Error_Region;
            
            private string _Error_AnyActiveRules;
            
            private string _Save_XML;
            
            private string _GNSSRecordHeader;
            
            private string _txtReportProfile;
            
            private string _ReportTransmitCondit;
            
            private string _GPSNoSend;
            
            private string _GPSSend;
            
            private string _GPSSendRevert;
            
            private string _CanLog;
            
            private string _RawData;
            
            private string _RFID;
            
            private string _GPSName;
            
            private string _CanLogNone;
            
            private string _DeleteGPS;
            
            private string _txtAdd;
            
            private string _GPSGridDefault;
            
            private string _txtDelete;
            
            private string _GPSGridName;
            
            private string _DeleteGPSLast;
            
            private string _Error_FileIncorrect;
            
            private string _mi_AboutProgram_HeaderWindow;
            
            private string _nrfSettings_tb_Notyfication;
            
            private string _gprsSettings_t_Notyfication;
            
            private string _GPS_Notification;
            
            private string _GPS__Settings_Notification;
            
            private string _gsmSettings_tb_Notification;
            
            private string _RadioNetworkSettings;
            
            private string _Report_Setting_RS323_Notyfication;
            
            private string _rs232Settings_tb_Notification;
            
            private string _WriteLogic;
            
            private string _ReportSettings_Creation;
            
            private string _Apply;
            
            private string _Close;
            
            private string _Available;
            
            private string _NotAvailable;
            
            private string _Purchased;
            
            private string _txtSelectDeviceTitle;
            
            private string _EvenParity;
            
            private string _MarkParity;
            
            private string _NoParity;
            
            private string _OddParity;
            
            private string _SpaceParity;
            
            private string _Test;
            
            private string _menu_File;
            
            private string _menu_Help;
            
            private string _menu_Tools;
            
            private string _menu_Document;
            
            private string _menu_Samples;
            
            private string _menu_Exit;
            
            private string _menu_Test;
            
            private string _GPS_UsedRules;
            
            private string _CanLogDataSendingMetho;
            
            private string _CanLogDebug;
            
            private string _CanLogMainTimerPeriod;
            
            private string _CanLogMaxDataBufferSize;
            
            private string _CanLogPowerSource;
            
            private string _CanLogRequestSupported;
            
            private string _CanLogCustomMessage;
            
            private string _CanLogReportBuffer;
            
            private string _CanLogReportParams;
            
            private string _Greater;
            
            private string _NullCondition;
            
            private string _tvi_Device_NetworkSettings_Header;
            
            private string _Gateway;
            
            private string _IpAdress;
            
            private string _MacAddress;
            
            private string _MaskNet;
            
            private string _TCP_Settings;
            
            private string _CanLogTitle;
            
            private string _CanLogConditionAnd;
            
            private string _CanLogConditionEqual;
            
            private string _CanLogConditionGreater;
            
            private string _CanLogConditionGreaterEquel;
            
            private string _CanLogConditionLess;
            
            private string _CanLogConditionLessEquel;
            
            private string _CanLogConditionNotAnd;
            
            private string _CanLogConditionNotEquel;
            
            private string _CanLogConditionNotOr;
            
            private string _CanLogConditionNotXor;
            
            private string _CanLogConditionNull;
            
            private string _CanLogConditionOr;
            
            private string _CanLogConditionXor;
            
            private string _AccumulatorChargerError;
            
            private string _EmergencyEngineOilPressure;
            
            private string _CrashControlCanLogValue;
            
            private string _FuelExpenceCanLogValue;
            
            private string _FuelLevelCanLogValue;
            
            private string _MotorHoursCanLogValue;
            
            private string _OdometerCanLogValue;
            
            private string _RpmCanLogValue;
            
            private string _SecurityCanLogValue;
            
            private string _SpecialMachineryMainStateCanLogValue;
            
            private string _SpeedCanLogValue;
            
            private string _TachoStateCanLogValue;
            
            private string _TemperatureCanLogValue;
            
            private string _TimeHarvestingCanLogValue;
            
            private string _AirConditioningIncluded;
            
            private string _BeamHeadLigths;
            
            private string _BrakesError;
            
            private string _CarAlarm;
            
            private string _CarAlarmOn;
            
            private string _CarAlarmReinit;
            
            private string _CheckAbs;
            
            private string _CheckAirFilter;
            
            private string _CheckBrakes;
            
            private string _CheckEngine;
            
            private string _CheckLamps;
            
            private string _CheckWeels;
            
            private string _CruiseControl;
            
            private string _DriverDoorOpen;
            
            private string _EngineKey;
            
            private string _EngineOn;
            
            private string _EngineOverheat;
            
            private string _EngineStart;
            
            private string _EngineWork;
            
            private string _EpcWarning;
            
            private string _Error;
            
            private string _FootBrake;
            
            private string _FrontPassengerDoorOpen;
            
            private string _GlowPlugsOn;
            
            private string _HandBrake;
            
            private string _HeadLigths;
            
            private string _HeaterWork;
            
            private string _HoodOpen;
            
            private string _LeftSeatBelt;
            
            private string _LockedRemote;
            
            private string _LowFuleLevel;
            
            private string _LowOilPressure;
            
            private string _ParkingLigths;
            
            private string _PassangerDoorsOpen;
            
            private string _ReadyToDrive;
            
            private string _RearPassengerDoorsOpen;
            
            private string _RetarderAutomatic;
            
            private string _RetarderManual;
            
            private string _RightSeatBelt;
            
            private string _Sleep;
            
            private string _TrunckUnlockedRemote;
            
            private string _TrunkOpen;
            
            private string _UnlockedRemote;
            
            private string _Warning;
            
            private string _BacklashThreshingDrum;
            
            private string _BrushTurnedOn;
            
            private string _CleaningFanRpms;
            
            private string _CloggedAirFilter;
            
            private string _CloggedEngineOilFilter;
            
            private string _CloggedFilterHydraulicBrakes;
            
            private string _CloggedFilterHydraulicOil;
            
            private string _CloggedFuelFilter;
            
            private string _CloggingStraw;
            
            private string _DispersionTurnedOn;
            
            private string _DrumRpms;
            
            private string _EmergencyCoolantLevel;
            
            private string _GrainHopper100;
            
            private string _GrainHopper70;
            
            private string _GrainTankOpen;
            
            private string _HighPressureWasher;
            
            private string _Hoover;
            
            private string _Joystickbackward;
            
            private string _JoystickForward;
            
            private string _JoystickLeft;
            
            private string _JoystickRight;
            
            private string _LowHydraulicOilLevel;
            
            private string _LowLevelsWaterTank;
            
            private string _LowOilPressureHydraulicSystem;
            
            private string _LowTankLevel;
            
            private string _OperatorAbsent;
            
            private string _OverflowSectionHydraulicUnit;
            
            private string _OverheatedHydraulicOilSuspension;
            
            private string _OverheatedOilHydraulicRams;
            
            private string _StandaloneEngineStarted;
            
            private string _ThreshingDrumTurnedOn;
            
            private string _TurningBackHydraulics;
            
            private string _UnloadingAugerError;
            
            private string _UnloadingHopper;
            
            private string _UnloadingPipeTurnedOn;
            
            private string _WaterInFuel;
            
            private string _WaterSupplyTurnedOn;
            
            private string _AirbagsError;
            
            private string _Axle1PayloadCanLogValue;
            
            private string _Axle2PayloadCanLogValue;
            
            private string _Axle3PayloadCanLogValue;
            
            private string _Axle4PayloadCanLogValue;
            
            private string _Axle5PayloadCanLogValue;
            
            private string _nrfSettings_tb_Address;
            
            private string _nrfSettings_tb_AddressFieldWidth;
            
            private string _networkSettings_Notyfication;
            
            private string _error_CanLog;
            
            private string _Connect_RemoteDevice;
            
            private string _Type_Connect;
            
            private string _TachoStateDriverCardPresentCanLogValue;
            
            private string _TachoStateTripMileageCanLogValue;
            
            private string _TachoStateVehicleMileageCanLogValue;
            
            private string _menu_Allow;
            
            private string _menu_Connection;
            
            private string _menu_Deny;
            
            private string _menu_Options;
            
            private string _ConnecionType;
            
            private string _ActivationProductPage_ActivateDemoButton;
            
            private string _ActivationProductPage_ActivateDemoButtonToolTip;
            
            private string _ActivationProductPage_ActivateProductButton;
            
            private string _ActivationProductPage_ActivateProductButtonToolTip;
            
            private string _ActivationProductPage_AlreadyActivatedProducts_Expander;
            
            private string _ActivationProductPage_CountOfAvailableForActivationDataGridColumn;
            
            private string _ActivationProductPage_DemoActivationBusyIndicatorTitle;
            
            private string _ActivationProductPage_DidNotActivatedOnDeviceProducts_Expander;
            
            private string _ActivationProductPage_Header;
            
            private string _ActivationProductPage_HeaderAnnotation;
            
            private string _ActivationProductPage_IsAlreadyActivatedDataGridColumn;
            
            private string _ActivationProductPage_PageName;
            
            private string _ActivationProductPage_ProductActivationBusyIndicatorTitle;
            
            private string _ActivationProductPage_ProductCodeDataGridColumn;
            
            private string _ActivationProductPage_ProductDataGridColumn;
            
            private string _ActivationProductPage_RestoreProductsBusyIndicatorTitle;
            
            private string _ActivationProductPage_RestoreProductsButton;
            
            private string _ActivationProductPage_RestoreProductsButtonToolTip;
            
            private string _btn_Back;
            
            private string _btn_BackToolTip;
            
            private string _btn_Cancel;
            
            private string _btn_CancelToolTip;
            
            private string _btn_Next;
            
            private string _ConnectToDevicePage_BusyIndicatorLegend;
            
            private string _ConnectToDevicePage_DeviceCardAlreadyActivatedProductsTextBlock;
            
            private string _ConnectToDevicePage_DeviceCardDeviceUid;
            
            private string _text_FirmwareVersion;
            
            private string _ConnectToDevicePage_DeviceCardIpAddress;
            
            private string _ConnectToDevicePage_DeviceTypeDataGridColumn;
            
            private string _ConnectToDevicePage_Header;
            
            private string _ConnectToDevicePage_HeaderAnnotation;
            
            private string _ConnectToDevicePage_PageName;
            
            private string _ConnectToDevicePage_SelectedDeviceTextBlock;
            
            private string _DeviceLicensesInfoPage_AlsoYouCanBuyTextBlock;
            
            private string _DeviceLicensesInfoPage_Header;
            
            private string _DeviceLicensesInfoPage_HeaderAnnotation;
            
            private string _DeviceLicensesInfoPage_LicenseKeyDataGridColumn;
            
            private string _DeviceLicensesInfoPage_PageName;
            
            private string _DeviceLicensesInfoPage_ProductCodeDataGridColumn;
            
            private string _DeviceLicensesInfoPage_ProductDataGridColumn;
            
            private string _DeviceLicensesInfoPage_RowDetailsDataGridAnnotation;
            
            private string _GPS_Use;
            
            private string _LicenseInfoPage_DateOfLicenseCreationTextBlock;
            
            private string _LicenseInfoPage_DateOfLicenseLastEditTextBlock;
            
            private string _LicenseInfoPage_Header;
            
            private string _txtEnabled;
            
            private string _txtEnable;
            
            private string _LicenseInfoPage_LicenseOwnerTextBlock;
            
            private string _LicenseInfoPage_PageName;
            
            private string _LicenseInfoPage_ProductCodeDataGridColumn;
            
            private string _LicenseInfoPage_ProductDataGridColumn;
            
            private string _LicenseInfoPage_ProductQuantityDataGridColumn;
            
            private string _LicenseInfoPage_ProductRemnantDataGridColumn;
            
            private string _mi_EnglishLanguage;
            
            private string _mi_RussianLanguage;
            
            private string _SelectScenarioPage_ActivateDemoResult_Failed;
            
            private string _SelectScenarioPage_ActivateDemoResult_Success;
            
            private string _SelectScenarioPage_ActivateScenarioAnnotation;
            
            private string _SelectScenarioPage_ActivateScenarioRadioButton;
            
            private string _SelectScenarioPage_ActivateScenarioSubmitLicenseKey;
            
            private string __msg_device_Error;
            
            private string _SelectScenarioPage_ActivationErrorReason_Hyperlink;
            
            private string _SelectScenarioPage_ActivationErrorReason_ServiceIsNotAvailable;
            
            private string _SelectScenarioPage_ActivationErrorReason_ServiceSideError;
            
            private string _SelectScenarioPage_ActivationError_FirmwareSolutionWay;
            
            private string _SelectScenarioPage_ActivationError_SupportSolutionWay;
            
            private string _SelectScenarioPage_ActivationProductResult_Failed;
            
            private string _SelectScenarioPage_ActivationProductResult_Success;
            
            private string _SelectScenarioPage_DeviceErrorCode_NotExistsErrorCode;
            
            private string _SelectScenarioPage_HeaderAnnotation;
            
            private string _SelectScenarioPage_LicenseKeyValidationResult_KeyFits;
            
            private string _SelectScenarioPage_LicenseKeyValidationResult_KeyNotFits;
            
            private string _SelectScenarioPage_LookProductsScenarioAnnotation;
            
            private string _SelectScenarioPage_LookProductsScenarioRadioButton;
            
            private string _SelectScenarioPage_PageName;
            
            private string _SelectScenarioPage_RestoreProductsResult_Failed;
            
            private string _SelectScenarioPage_RestoreProductsResult_Success;
            
            private string _SelectScenarioPage_WelcomeHeader;
            
            private string _SelectScenarioPage_YouCanAlso_TextBlock;
            
            private string _StatusBar_ServiceStatus_IsServiceAlive;
            
            private string _StatusBar_ServiceStatus_IsServiceDead;
            
            private string _CanLog_Info;
            
            private string _Licens_Info;
            
            private string _ReportSet_Info;
            
            private string _Ruke_Info;
            
            private string _RuleEditor_Info;
            
            private string _ReportSet_Editor;
            
            private string _CanLog_Filtre;
            
            private string _CanLog_Collapseall;
            
            private string _CanLog_Showall;
            
            private string _CanLog_Divider;
            
            private string _DeviceMode;
            
            private string _WriteOtherTypeDevice;
            
            private string _C;
            
            private string _Hour;
            
            private string _kg;
            
            private string _km;
            
            private string _km_h;
            
            private string _liter;
            
            private string _rpm;
            
            private string _CanLog_HeaderL;
            
            private string _CanLog_HeaderR;
            
            private string _CanLogCondition;
            
            private string _CanLogThrechold;
            
            private string _CanLogTimer;
            
            private string _CanLogTrigerr;
            
            private string _precents;
            
            private string _CanLog_AgriculturalMachinery;
            
            private string _CanLog_CommercialTransportation;
            
            private string _CanLog_Common;
            
            private string _UpdateCanNotSupport;
            
            private string _UpdateFirmawareNotSuccess;
            
            private string _UpdateFirmawareSuccess;
            
            private string _CanLog_CheckParames;
            
            private string _CanLog_Select;
            
            private string _QueryOpen;
            
            private string _QuerySettings;
            
            private string _SetDefault;
            
            private string __msg_device_NotFound;
            
            private string _CanNotReadToDevice;
            
            private string _LicenseDemo;
            
            private string _LicenseNotDemo;
            
            private string _LicenseNotRestore;
            
            private string _LicenseProductActivate;
            
            private string _LicenseProductNotActivate;
            
            private string _LicenseRestore;
            
            private string _AdditionalInfo;
            
            private string _Check;
            
            private string _Swift232;
            
            private string _SWIFTAGENT;
            
            private string _SWIFTANALOGAGENT;
            
            private string _SWIFTBEACON;
            
            private string _SwiftNrfObGate;
            
            private string _SWIFTOB;
            
            private string _SWIFTOBTEST;
            
            private string _SwiftUsbObGate;
            
            private string _SWIFT_6;
            
            private string _SWIFT_7;
            
            private string _SWIFT_Dt200;
            
            private string _SWIFT_GOB;
            
            private string _SWIFT_MicConn;
            
            private string _TRACKER;
            
            private string _USB_TRACKER;
            
            private string _Attention;
            
            private string _DataPort_ANyParam;
            
            private string _LicenseNot;
            
            private string _TestTool_anyDevice;
            
            private string _TestTool_canWorkDevice;
            
            private string _CanNotSave;
            
            private string _DeleteReportSettings;
            
            private string _DeletionNotAllowed;
            
            private string _Code;
            
            private string _FileLicense;
            
            private string _ST002_AGENT_NRF_TRANSFER_;
            
            private string _ST002_AGENT_USB_TRANSFER_;
            
            private string _ST002_TR001_NRF_TRANSFER_;
            
            private string _ReportSetting_Delete;
            
            private string _btn_HelpToolTip;
            
            private string _Clear;
            
            private string _FIleName;
            
            private string _ImportLogic;
            
            private string _LogicInfo;
            
            private string _SaveAsXml;
            
            private string _TypeLogic;
            
            private string _VersionLogic;
            
            private string _audioSettings;
            
            private string _audio_DacGain;
            
            private string _audio_Gain;
            
            private string _audio_PreampliferGain;
            
            private string _ActiveLevel;
            
            private string _Debounce;
            
            private string _DefaultState;
            
            private string _Hi;
            
            private string _Low;
            
            private string _PinSettings_Header;
            
            private string _PullUp;
            
            private string _SwiftAgentGate1;
            
            private string _SwiftAnalogGate;
            
            private string _Input;
            
            private string _IO_Help;
            
            private string _LogicLevel;
            
            private string _Output;
            
            private string _Pin;
            
            private string _ChannelSelectOut1;
            
            private string _ChannelSelectOut2;
            
            private string _ChannelSelectOut3;
            
            private string _ChannelSelectOut4;
            
            private string _CsqInput;
            
            private string _Disabled;
            
            private string _Input1;
            
            private string _Input2;
            
            private string _Input3;
            
            private string _Input4;
            
            private string _Input5;
            
            private string _Input6;
            
            private string _Input7;
            
            private string _Input8;
            
            private string _Last;
            
            private string _ms_100;
            
            private string _ms_150;
            
            private string _ms_200;
            
            private string _ms_250;
            
            private string _ms_300;
            
            private string _ms_350;
            
            private string _ms_400;
            
            private string _ms_450;
            
            private string _ms_500;
            
            private string _ms_700;
            
            private string _ms_900;
            
            private string _Off;
            
            private string _PttOutput;
            
            private string _Pull12V;
            
            private string _RadioStateIn;
            
            private string _RadioStateOut;
            
            private string _Unassigned;
            
            private string _U_12V;
            
            private string _U_1V8;
            
            private string _U_2V5;
            
            private string _U_3V3;
            
            private string _U_9V;
            
            private string _U_CMOS5V;
            
            private string _U_TTL5V;
            
            private string _Output1;
            
            private string _Output2;
            
            private string _Output3;
            
            private string _Output4;
            
            private string _Output5;
            
            private string _Output6;
            
            private string _Output7;
            
            private string _Output8;
            
            private string _Audio_off;
            
            private string _Audio_on;
            
            private string _Hidden_help;
            
            private string _Input_for_audio;
            
            private string _Type_connection;
            
            private string _Connections;
            
            private string __validation_NumbersOnly;
            
            private string __validation_Port;
            
            private string _Options_Group;
            
            private string _Options_Port;
            
            private string _DefaultLogic;
            
            private string _AudioInput;
            
            private string _CanLogMainTimer;
            
            private string _EspWarning;
            
            private string __validation_InvalidIpAddress;
            
            private string __msg_device_noResponse;
            
            private string _NoHaveInformationAboutDevice;
            
            private string __msg_updateFirmware_warn_device_connection_lost;
            
            private string __msg_unsupportedDevice;
            
            private string __validation_RadioId;
            
            private string __msg_Error_NoAwaitingReply;
            
            private string _device_Unsupported_Operation;
            
            private string _aboutProgram_Version;
            
            private string __validation_Cai;
            
            private string __validation_CheckConnectionOptions;
            
            private string __validation_WrongOTAP_Port_Setup;
            
            private string __validatio_RadioId_MustBe;
            
            private string __msg_device_UnsupportedOperation;
            
            private string __validation_IpAddres_Wrong;
            
            private string _Input10;
            
            private string _Input9;
            
            private string _Output10;
            
            private string _Output9;
            
            private string _WriteCfgToAnotherDevice;
            
            private string __msg_unsupportedDeviceConfiguration;
            
            private string __msg_deviceCfg_HasError;
            
            private string __msg_device_UnsupportedConnection;
            
            private string _mi_copyToClipboard;
            
            private string _txtSoftwareCompanyName;
            
            private string _txtSoftwareProductName;
            
            private string _txtMaximize;
            
            private string _txtMinimize;
            
            private string _txtRestoreDown;
            
            private string _txtClose;
            
            private string _txtYes;
            
            private string _txtOK;
            
            private string _txtNo;
            
            private string _txtCancel;
            
            private string _txtError;
            
            private string _txtInvalidIPAddress;
            
            private string _txtConnectionTypeColon;
            
            private string _txtGateTypeColon;
            
            private string _txtHideInformationPanel;
            
            private string _txtShowInformationPanel;
            
            private string _txtInvalidsubnetmask;
            
            private string _txtInvaliddefaultgateway;
            
            private string _txtInvalidMACaddress;
            
            private string _txtTestResult;
            
            private string _txtSuccessResult;
            
            private string _txtClearIPaddressesListForDropdownHelp;
            
            private string _txtThereAreNoRecordsToDelete;
            
            private string _txtTheIPaddresslisthasbeensuccessfullycleared;
            
            private string _txtActualNumberOfIPaddressesIntDropdownListsColon;
            
            private string _txtMapConfiguration;
            
            private string _AliasColon;
            
            private string _ConnectionDataColon;
            
            private string _DeviceColon;
            
            private string _RadioIdColon;
            
            private string _FilterEnabler;
            
            private string _AliasName;
            
            private string _CDataControlTitle;
            
            private string _DescriptionName;
            
            private string _IpAddressName;
            
            private string _PortName;
            
            private string _RadioIdName;
            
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
            
            private string _txtCanNotStartAppWhenItAlreadyRun;
            
            private string _tvi_TransportSettings;
            
            private string _RadioSettingEditorHdr;
            
            private string _iBeaconAddToReportColon;
            
            private string _iBeaconPriorityOfTheChangeEventColon;
            
            private string _iBeaconPriorityOfTheTimeoutEventColon;
            
            private string _iBeaconTimeoutSecColon;
            
            private string _AddToReport;
            
            private string _AddToReportAndImmediatelyTransmit;
            
            private string _AddToReportAndPriorityTransmit;
            
            private string _SaveToMemory;
            
            private string _txtReportProfiles;
            
            private string _txtReports;
            
            private string _txtSyncTime2RalnenexServer;
            
            private string _txtTransportNetworkProfile;
            
            private string _txtTransportProfiles;
            
            private string _txtTransportRadioProfile;
            
            private string _txtTransportRadioPlusBackupProfile;
            
            private string _txtEditReportSettings;
            
            private string _iBeaconRssiThresholdColon;
            
            private string _DebugEnable;
            
            private string _mi_Service_Header;
            
            private string _VoiceRecording;
            
            private string _AccelerometerCalibration;
            
            private string __msg_EventLogicObsoleteConfiguration;
            
            private string __msg_EventLogicUnsupportedVersionWarning;
            
            private string _InputRadioState;
            
            private string _OutputRadioState;
            
            private string _txtReadLan;
            
            private string _txtReadOtapGate;
            
            private string _txtReadOtapRalreNexServer;
            
            private string _txtWriteLan;
            
            private string _txtWriteOtapGate;
            
            private string _txtWriteOtapRalreNexServer;
            
            private string _txtOpenFilter;
            
            private string _txtCloseFilter;
            
            private string _txtReadingDots;
            
            private string _txtWritingDots;
            
            private string _A200;
            
            private string _Ob;
            
            private string _txtDt200;
            
            private string _A200Ob;
            
            private string _IpPerepherial;
            
            private string _NonIpPerepherial;
            
            private string _OptionalBoard;
            
            private string _CannotDeleteLastReportProfile;
            
            private string _CannotDeleteLastRadioNetworkProfile;
            
            private string _CannotDeleteLastRadioBackupProfile;
            
            private string _CannotDeleteLastWiFiNetworkProfile;
            
            private string _txtHistoryDots;
            
            private string _txtClearHistoryLanQuestion;
            
            private string _txtClearHistoryOTAPQuestion;
            
            private string _ClearHistoryButton;
            
            private string _txtHistoryCleared;
            
            private string _txtDeleteSelectedElementQuestion;
            
            private string _txtDeleteSelectedElementAcknowledgment;
            
            private string _txtDeleteSmth;
            
            private string _txtLanRecordPattern;
            
            private string _txtOtapRecordPattern;
            
            private string _txtLanOrOtapConntectionHistory;
            
            private string _txtApplyButton;
            
            private string _txtRalreNexServer;
            
            private string _txtSwiftIPGate;
            
            private string _txtRalrenexAudioPlayerPath;
            
            private string _LogFilesRead;
            
            private string _txtLAN;
            
            private string _txtOTAP;
            
            private string _txtUSB;
            
            private string _Feature;
            
            private string _Feature1;
            
            private string _Feature2;
            
            private string _Feature3;
            
            private string _Feature4;
            
            private string _Feature5;
            
            private string _Feature6;
            
            private string _iBeaconMajorIdColon;
            
            private string _iBeaconMinorColon;
            
            private string _iBeaconAllocation;
            
            private string _DataForwarding;
            
            private string _txtConnectingDots;
            
            private string _txtNoAnswer;
            
            private string _Button;
            
            private string _RadioCai;
            
            private string _Tone;
            
            private string _HiddenTransmission;
            
            private string _txtNoDataToDelete;
            
            private string _txtTargetType;
            
            private string _txtRadio;
            
            private string _txtRadioGroup;
            
            private string _txtRadioGroupID;
            
            private string _txtSerialPort_UART_Title;
            
            private string _txtUART;
            
            private string _txtRS232;
            
            private string _txtUseRalrenexForwarding;
            
            private string _txtUseRalrenexServerID;
            
            private string _txtUseRalrenexServerPort;
            
            private string _txtRadioButton;
            
            private string _txtTelemetry;
            
            private string _txtVibro;
            
            private string _txtInputType;
            
            private string _txtPlaybackType;
            
            private string _Pin1;
            
            private string _Pin2;
            
            private string _Pin3;
            
            private string _Pin4;
            
            private string _Pin5;
            
            private string _Pin6;
            
            private string _Pin7;
            
            private string _Pin8;
            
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
            
            private string _ToneSidetone;
            
            private string _txtGeoRoaming;
            
            private string _txtMap;
            
            private string _txtRegions;
            
            private string _txtPriority;
            
            private string _txtBeacon;
            
            private string _txtIBeacons;
            
            private string _txtRegion;
            
            private string _txtChannelWhenNoLocation;
            
            private string _txtZoneWhenNoLocation;
            
            private string _txtLockChannelSwitch;
            
            private string _txtSwitchChannelIfLocationLost;
            
            private string _txtBeaconMajor;
            
            private string _txtBeaconMinor;
            
            private string _txtRadioZone;
            
            private string _txtRadioChannel;
            
            private string _txtDoYouWantDeleteRecord;
            
            private string _txtDoYouWantDeleteXXXRecords;
            
            private string _txtShowBetaItems;
            
            private string _txtNotAssignedRegion;
            
            private string _txtiBeaconTracking;
            
            private string _txtiBeaconAllocation;
            
            private string _txtPriorityLocation;
            
            private string _txtSwitchChannelIfLocationLostDescription;
            
            private string _txtLockSelectedChannelDescription;
            
            private string _txtCancellingDots;
            
            private string _txtNeedRestartAfterMeasurementChanged;
            
            private string _Options_ChangeLanguage;
            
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
            
            private string _txtAcronymSecond;
            
            private string _txtAcronymMinute;
            
            private string _txtAcronymMetre;
            
            private string _txtAcronymDecimetre;
            
            private string _txtAcronymMillimetre;
            
            private string _txtAcronymCentimetre;
            
            private string _txtAcronymKilometre;
            
            private string _txtAcronymInch;
            
            private string _txtAcronymFoot;
            
            private string _txtAcronymYard;
            
            private string _txtAcronymStatuteMile;
            
            private string _txtAcronymNauticalMile;
            
            private string _txtAcronymNauticalCable;
            
            private string _txtAcronymMilliseconds;
            
            private string _txtCaiTimeout;
            
            private string _txtOtapConnectionTitle;
            
            private string _txtFile;
            
            private string _txtUploadingData;
            
            private string _txtRadioIDRange;
            
            private string _txtExpand;
            
            private string _txtCollapse;
            
            private string _txtFileNotFound;
            
            private string _txtUpload;
            
            private string _txtRetry;
            
            private string _txtTimes;
            
            private string _txtUploading;
            
            private string _txtStartUpload;
            
            private string _txtState;
            
            private string _txtTryCounter;
            
            private string _txtUploadResults;
            
            private string _txtMultiUploadMode;
            
            private string _txtToCloseNeedCancelUploadingFirst;
            
            private string _txtTooLargeRadioSet;
            
            private string _txtCANBusData;
            
            private string _txtIDRangeNotRecognized;
            
            private string _txtCANLOGProgramNumber;
            
            private string _txtSymbolSecondAbbreviation;
            
            private string _txtReadExternalMemory;
            
            private string _txtUpdateFirmware;
            
            private string __msg_EventLogicConfigurationContainsUnknownNodes;
            
            private string _txtScenarios;
            
            private string _OB_BootMode;
            
            private string _txtSearchUsbDevices;
            
            private string _txtPleaseChooseUsbDevice;
            
            private string _txtNoUsbDevices;
            
            private string _txtUsbDevicesTitle;
            
            private string _txtDoYouWantCancelOperationQuery;
            
            private string _txtCancelOperationTitle;
            
            private string _txtRadioIsInMultiuploadMode;
            
            private string _txtRS232Enable;
            
            private string _txtLocationSpecificChannelSelection;
            
            private string _txtPresenceDetectionDescriptionText;
            
            private string _txtSerialNumber;
            
            private string _txtCanNotUpdateFirmareByLanForOBDevice;
            
            private string _txtWarningMessaegForUpdateFirmware;
            
            private string _txtEraseExternalMemory;
            
            private string _txtWarningBeforeEraseExternalMemory;
            
            private string _txtCannotDeleteReportProfileDueUsingColon;
            
            private string _txtCannotDeleteNetworkProfileDueUsingColon;
            
            private string _txtDeleteReportProfileTitle;
            
            private string _txtDeleteNetworkProfileTitle;
            
            private string _txtLeft;
            
            private string _txtRight;
            
            private string _txtDb;
            
            private string _txtAdcChannelLeft;
            
            private string _txtAdcChannelRight;
            
            private string _txtInteractiveAdjustmentAudioLevel;
            
            private string _txtOverloading;
            
            private string _txtInvalidRadioIDRange;
            
            private string _txtFirstDisableRuleNNN;
            
            private string _txtModbus;
            
            private string _txtModbusTimeout;
            
            private string _txtPollingInterval;
            
            private string _txtModbusDevicesTitle;
            
            private string _txtModbusDeviceTitle;
            
            private string _txtEdit;
            
            private string _txtModbusCoil;
            
            private string _txtModbusDiscreteInput;
            
            private string _txtModbusHoldingRegister;
            
            private string _txtModbusInputRegister;
            
            private string _txtModbusId;
            
            private string _txtModbusConnection;
            
            private string _txtModbusAddress;
            
            private string _txtDataType;
            
            private string _txtModbusAddDevice;
            
            private string _txtModbusEditDevice;
            
            private string _txtSlaveDeviceDataDefinition;
            
            private string _SwiftElPlcDataErrorEventModule;
            
            private string _SwiftElPlcDataChangedEventModule;
            
            private string _txtModbusSettingsTitle;
            
            private string _txtAddSlaveDevice;
            
            private string _txtRemoveSlaveDevice;
            
            private string _txtReportAndTransportProfilesTitle;
            
            private string _txtProfileNameIsEmpty;
            
            private string _txtType;
            
            private string _txtCustomMenu;
            
            private string _txtMenu;
            
            private string _txtAddMenuItem;
            
            private string _txtDeleteItem;
            
            private string _txtClearAll;
            
            private string _SwiftElMenuEventModule;
            
            private string _txtAddStartScenario;
            
            private string _txtScenario;
            
            private string _txtMenuItemText;
            
            private string _txtAction;
            
            private string _txtAddMenuItemTitle;
            
            private string _txtEditMenuItemTitle;
            
            private string _txtAddScenarioActionTitle;
            
            private string _txtEditScenarioActionTitle;
            
            private string _txtUp;
            
            private string _txtDown;
            
            private string _txtUseCTRL_X_CTRL_C_CTRL_V;
            
            private string _txtNone;
            
            private string _txtStartScenario;
            
            private string _txtStopScenario;
            
            private string _txtMenuItemContacts;
            
            private string _txtMenuItemScan;
            
            private string _txtMenuItemZone;
            
            private string _txtLimitMenuItemsExceeded;
            
            private string _txtItemForReplace;
            
            private string _txtRedundantChannelSettings;
            
            private string _txtRedundantChannelBackupTimer;
            
            private string _txtRedundantChannelBackupDeviceID;
            
            private string _txtRedundantChannelBackupIP;
            
            private string _txtRedundantChannelBackupPort;
            
            private string _txtHHMMSS;
            
            private string _txtTimerValueMustBeAtLeastOneSecond;
            
            private string _txtDeviceID;
            
            private string __msg_License_Service_Time_Fault;
            
            private string _SwiftElSafeDrivingModule;
            
            private string _txtServiceMode;
            
            private string _txtTooMuchValue;
            
            private string _txtItShouldBeLessThanNNN;
            
            private string _txtShowPasswordTooltip;
            
            private string _txtHidePasswordTooltip;
            
            private string _txtDevicePasswordTitle;
            
            private string _txtDeviceSecurity;
            
            private string _txtPassword;
            
            private string _txtConnectionKey;
            
            private string _txtChangeDots;
            
            private string _txtSetDots;
            
            private string _txtPasswordConfirm;
            
            private string _txtPasswordsDontMatch;
            
            private string _txtDeviceKeyTitle;
            
            private string _txtConfigPassword;
            
            private string _txtDoYouWantChangeConfigurationPasswordQuestion;
            
            private string _txtDoYouWantChangeIPAuthenticationKeyQuestion;
            
            private string _txtDoYouWantAssignBlankPasswordQuestion;
            
            private string _txtDoYouWantAssignBlankIPAuthenticationKeyQuestion;
            
            private string _txtIPAuthenticationKey;
            
            private string _txtKey;
            
            private string _txtSetIPAuthenticationKey;
            
            private string _txtChangeIPAuthenticationKey;
            
            private string _txtUnkownErrorOccurred;
            
            private string _txtDeviceBusyAnotherApplication;
            
            private string _txtDeviceNotResponding;
            
            private string _txtAuthenticatioRequired;
            
            private string _txtUnknownErrorCode;
            
            private string _txtLicenseService;
            
            private string _txtCheckingLicenseService;
            
            private string _txtLicenseServiceIsAlive;
            
            private string _txtLicenseServiceIsNotAlive;
            
            private string _txtDisableDebugModeForAllModules;
            
            private string _txtDebugModeForAllModules;
            
            private string _txtNoModuleWithDebugModeFound;
            
            private string _txtCompletedSuccessfullyForNNNmodule;
            
            private string _txtCompletedSuccessfullyOffForNNNmodule;
            
            private string _txtModulesFoundNNN;
            
            private string _txtDebugModeDisableRequiredNNN;
            
            private string _txtCommandCompletedSuccessfully;
            
            private string _txtDebugModeAlreadyDisabledEverywhere;
            
            private string _txtCPSReleaseNotes;
            
            private string _txtCPSFirmwareList;
            
            private string _txtFWReleaseNotes;
            
            private string _txtFileNNNNotFound;
            
            private string _txtLicensesNotActivated_DemoModeAvailable2Hours;
            
            private string _txtLastLocation;
            
            private string _txtDistanceForSave;
            
            private string _txtTimePeriodForSave;
            
            private string _txtDeleteProfileNNN;
            
            private string _txtDeleteProfileTitle;
            
            private string _txtCurrentWorkModePort;
            
            private string _txtSerialPortModeEnabled;
            
            private string _txtSerialPortModeDisabled;
            
            private string _txtSerialPortModeModbus;
            
            private string _txtResetPassword;
            
            private string _txtPasswordNotSupported;
            
            private string _txt_1_DisconnectDevice;
            
            private string _txt_2_ConnectDevice;
            
            private string _txt_3_PressResetPasswordButtonWithin10seconds;
            
            private string _txtEnbleScenarioNNNforEnableMenuQuestionNNN;
            
            private string _txtDisabledScenarioFoundColon;
            
            private string _txtDoYouWantEnableTheseScenariosForEnableMenuQuestion;
            
            private string _txtEnableModuleCustomMenuTitle;
            
            private string _txtDoYouWantEnableDisabledScenarioNNNQ;
            
            private string __msgDeviceLockedException;
            
            private string __msgDeviceNotConnectedException;
            
            private string _txtPleaseEnterNonBlankPassword;
            
            private string _txtRestoreDevice;
            
            private string _txtCommunicatorModuleTitle;
            
            private string _txtCommunicatorSave;
            
            private string _txtCommunicatorForwardToIp;
            
            private string _txtCommunicatorForwardToNet;
            
            private string _txtCommunicatorIP;
            
            private string _txtCommunicatorPort;
            
            private string _txtCanNotConnectToDeviceException;
            
            private string _txtProfileNetworkSettings;
            
            private string _txtCanNotReadFile;
            
            private string _txtCanNotReadFile_FileNNNNotFound;
            
            private string _txtTimeoutValueIsIncorrect;
            
            private string _txtDebugModeWasSuccessfullyDisabled;
            
            private string _txtDebugModeIsDisabledInAllModules;
            
            private string _txtAddToReport_SendNormally_SelectedOrDataChannel;
            
            private string _txtAddToReport_ImmediatelySend_SelectedChannel;
            
            private string _txtAddToReport_ImmediatelyTransmitWithInterrupt_SelectedChannel;
            
            private string _txt_AddToReport;
        }
    }
}

#pragma warning restore 1591

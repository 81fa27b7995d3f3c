namespace GALVETIX.Swift.CPS.Properties {
    
    /// <summary>
    ///   Localization dictionary class.
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        ///  Материализация интерфейса IResources_DO.
        /// </summary>
        partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged
        {
            #region Реализация свойств стркутуры Resources_DO

            public string CloggedFilterHydraulicOil
            {
                get
                {
                    return _CloggedFilterHydraulicOil;
                }
                set
                {
                    _CloggedFilterHydraulicOil = value;
                    OnPropertyChanged(@"CloggedFilterHydraulicOil");
                }
            }

            public string CloggedFuelFilter
            {
                get
                {
                    return _CloggedFuelFilter;
                }
                set
                {
                    _CloggedFuelFilter = value;
                    OnPropertyChanged(@"CloggedFuelFilter");
                }
            }

            public string CloggingStraw
            {
                get
                {
                    return _CloggingStraw;
                }
                set
                {
                    _CloggingStraw = value;
                    OnPropertyChanged(@"CloggingStraw");
                }
            }

            public string DispersionTurnedOn
            {
                get
                {
                    return _DispersionTurnedOn;
                }
                set
                {
                    _DispersionTurnedOn = value;
                    OnPropertyChanged(@"DispersionTurnedOn");
                }
            }

            public string DrumRpms
            {
                get
                {
                    return _DrumRpms;
                }
                set
                {
                    _DrumRpms = value;
                    OnPropertyChanged(@"DrumRpms");
                }
            }

            public string EmergencyCoolantLevel
            {
                get
                {
                    return _EmergencyCoolantLevel;
                }
                set
                {
                    _EmergencyCoolantLevel = value;
                    OnPropertyChanged(@"EmergencyCoolantLevel");
                }
            }

            public string GrainHopper100
            {
                get
                {
                    return _GrainHopper100;
                }
                set
                {
                    _GrainHopper100 = value;
                    OnPropertyChanged(@"GrainHopper100");
                }
            }

            public string GrainHopper70
            {
                get
                {
                    return _GrainHopper70;
                }
                set
                {
                    _GrainHopper70 = value;
                    OnPropertyChanged(@"GrainHopper70");
                }
            }

            public string GrainTankOpen
            {
                get
                {
                    return _GrainTankOpen;
                }
                set
                {
                    _GrainTankOpen = value;
                    OnPropertyChanged(@"GrainTankOpen");
                }
            }

            public string HighPressureWasher
            {
                get
                {
                    return _HighPressureWasher;
                }
                set
                {
                    _HighPressureWasher = value;
                    OnPropertyChanged(@"HighPressureWasher");
                }
            }

            public string Hoover
            {
                get
                {
                    return _Hoover;
                }
                set
                {
                    _Hoover = value;
                    OnPropertyChanged(@"Hoover");
                }
            }

            public string Joystickbackward
            {
                get
                {
                    return _Joystickbackward;
                }
                set
                {
                    _Joystickbackward = value;
                    OnPropertyChanged(@"Joystickbackward");
                }
            }

            public string JoystickForward
            {
                get
                {
                    return _JoystickForward;
                }
                set
                {
                    _JoystickForward = value;
                    OnPropertyChanged(@"JoystickForward");
                }
            }

            public string JoystickLeft
            {
                get
                {
                    return _JoystickLeft;
                }
                set
                {
                    _JoystickLeft = value;
                    OnPropertyChanged(@"JoystickLeft");
                }
            }

            public string JoystickRight
            {
                get
                {
                    return _JoystickRight;
                }
                set
                {
                    _JoystickRight = value;
                    OnPropertyChanged(@"JoystickRight");
                }
            }

            public string LowHydraulicOilLevel
            {
                get
                {
                    return _LowHydraulicOilLevel;
                }
                set
                {
                    _LowHydraulicOilLevel = value;
                    OnPropertyChanged(@"LowHydraulicOilLevel");
                }
            }

            public string LowLevelsWaterTank
            {
                get
                {
                    return _LowLevelsWaterTank;
                }
                set
                {
                    _LowLevelsWaterTank = value;
                    OnPropertyChanged(@"LowLevelsWaterTank");
                }
            }

            public string LowOilPressureHydraulicSystem
            {
                get
                {
                    return _LowOilPressureHydraulicSystem;
                }
                set
                {
                    _LowOilPressureHydraulicSystem = value;
                    OnPropertyChanged(@"LowOilPressureHydraulicSystem");
                }
            }

            public string LowTankLevel
            {
                get
                {
                    return _LowTankLevel;
                }
                set
                {
                    _LowTankLevel = value;
                    OnPropertyChanged(@"LowTankLevel");
                }
            }

            public string OperatorAbsent
            {
                get
                {
                    return _OperatorAbsent;
                }
                set
                {
                    _OperatorAbsent = value;
                    OnPropertyChanged(@"OperatorAbsent");
                }
            }

            public string OverflowSectionHydraulicUnit
            {
                get
                {
                    return _OverflowSectionHydraulicUnit;
                }
                set
                {
                    _OverflowSectionHydraulicUnit = value;
                    OnPropertyChanged(@"OverflowSectionHydraulicUnit");
                }
            }

            public string OverheatedHydraulicOilSuspension
            {
                get
                {
                    return _OverheatedHydraulicOilSuspension;
                }
                set
                {
                    _OverheatedHydraulicOilSuspension = value;
                    OnPropertyChanged(@"OverheatedHydraulicOilSuspension");
                }
            }

            public string OverheatedOilHydraulicRams
            {
                get
                {
                    return _OverheatedOilHydraulicRams;
                }
                set
                {
                    _OverheatedOilHydraulicRams = value;
                    OnPropertyChanged(@"OverheatedOilHydraulicRams");
                }
            }

            public string StandaloneEngineStarted
            {
                get
                {
                    return _StandaloneEngineStarted;
                }
                set
                {
                    _StandaloneEngineStarted = value;
                    OnPropertyChanged(@"StandaloneEngineStarted");
                }
            }

            public string ThreshingDrumTurnedOn
            {
                get
                {
                    return _ThreshingDrumTurnedOn;
                }
                set
                {
                    _ThreshingDrumTurnedOn = value;
                    OnPropertyChanged(@"ThreshingDrumTurnedOn");
                }
            }

            public string TurningBackHydraulics
            {
                get
                {
                    return _TurningBackHydraulics;
                }
                set
                {
                    _TurningBackHydraulics = value;
                    OnPropertyChanged(@"TurningBackHydraulics");
                }
            }

            public string UnloadingAugerError
            {
                get
                {
                    return _UnloadingAugerError;
                }
                set
                {
                    _UnloadingAugerError = value;
                    OnPropertyChanged(@"UnloadingAugerError");
                }
            }

            public string UnloadingHopper
            {
                get
                {
                    return _UnloadingHopper;
                }
                set
                {
                    _UnloadingHopper = value;
                    OnPropertyChanged(@"UnloadingHopper");
                }
            }

            public string UnloadingPipeTurnedOn
            {
                get
                {
                    return _UnloadingPipeTurnedOn;
                }
                set
                {
                    _UnloadingPipeTurnedOn = value;
                    OnPropertyChanged(@"UnloadingPipeTurnedOn");
                }
            }

            public string WaterInFuel
            {
                get
                {
                    return _WaterInFuel;
                }
                set
                {
                    _WaterInFuel = value;
                    OnPropertyChanged(@"WaterInFuel");
                }
            }

            public string WaterSupplyTurnedOn
            {
                get
                {
                    return _WaterSupplyTurnedOn;
                }
                set
                {
                    _WaterSupplyTurnedOn = value;
                    OnPropertyChanged(@"WaterSupplyTurnedOn");
                }
            }

            public string AirbagsError
            {
                get
                {
                    return _AirbagsError;
                }
                set
                {
                    _AirbagsError = value;
                    OnPropertyChanged(@"AirbagsError");
                }
            }

            public string Axle1PayloadCanLogValue
            {
                get
                {
                    return _Axle1PayloadCanLogValue;
                }
                set
                {
                    _Axle1PayloadCanLogValue = value;
                    OnPropertyChanged(@"Axle1PayloadCanLogValue");
                }
            }

            public string Axle2PayloadCanLogValue
            {
                get
                {
                    return _Axle2PayloadCanLogValue;
                }
                set
                {
                    _Axle2PayloadCanLogValue = value;
                    OnPropertyChanged(@"Axle2PayloadCanLogValue");
                }
            }

            public string Axle3PayloadCanLogValue
            {
                get
                {
                    return _Axle3PayloadCanLogValue;
                }
                set
                {
                    _Axle3PayloadCanLogValue = value;
                    OnPropertyChanged(@"Axle3PayloadCanLogValue");
                }
            }

            public string Axle4PayloadCanLogValue
            {
                get
                {
                    return _Axle4PayloadCanLogValue;
                }
                set
                {
                    _Axle4PayloadCanLogValue = value;
                    OnPropertyChanged(@"Axle4PayloadCanLogValue");
                }
            }

            public string Axle5PayloadCanLogValue
            {
                get
                {
                    return _Axle5PayloadCanLogValue;
                }
                set
                {
                    _Axle5PayloadCanLogValue = value;
                    OnPropertyChanged(@"Axle5PayloadCanLogValue");
                }
            }

            public string nrfSettings_tb_Address
            {
                get
                {
                    return _nrfSettings_tb_Address;
                }
                set
                {
                    _nrfSettings_tb_Address = value;
                    OnPropertyChanged(@"nrfSettings_tb_Address");
                }
            }

            public string nrfSettings_tb_AddressFieldWidth
            {
                get
                {
                    return _nrfSettings_tb_AddressFieldWidth;
                }
                set
                {
                    _nrfSettings_tb_AddressFieldWidth = value;
                    OnPropertyChanged(@"nrfSettings_tb_AddressFieldWidth");
                }
            }

            public string networkSettings_Notyfication
            {
                get
                {
                    return _networkSettings_Notyfication;
                }
                set
                {
                    _networkSettings_Notyfication = value;
                    OnPropertyChanged(@"networkSettings_Notyfication");
                }
            }

            public string error_CanLog
            {
                get
                {
                    return _error_CanLog;
                }
                set
                {
                    _error_CanLog = value;
                    OnPropertyChanged(@"error_CanLog");
                }
            }

            public string Connect_RemoteDevice
            {
                get
                {
                    return _Connect_RemoteDevice;
                }
                set
                {
                    _Connect_RemoteDevice = value;
                    OnPropertyChanged(@"Connect_RemoteDevice");
                }
            }

            public string Type_Connect
            {
                get
                {
                    return _Type_Connect;
                }
                set
                {
                    _Type_Connect = value;
                    OnPropertyChanged(@"Type_Connect");
                }
            }

            public string TachoStateDriverCardPresentCanLogValue
            {
                get
                {
                    return _TachoStateDriverCardPresentCanLogValue;
                }
                set
                {
                    _TachoStateDriverCardPresentCanLogValue = value;
                    OnPropertyChanged(@"TachoStateDriverCardPresentCanLogValue");
                }
            }

            public string TachoStateTripMileageCanLogValue
            {
                get
                {
                    return _TachoStateTripMileageCanLogValue;
                }
                set
                {
                    _TachoStateTripMileageCanLogValue = value;
                    OnPropertyChanged(@"TachoStateTripMileageCanLogValue");
                }
            }

            public string TachoStateVehicleMileageCanLogValue
            {
                get
                {
                    return _TachoStateVehicleMileageCanLogValue;
                }
                set
                {
                    _TachoStateVehicleMileageCanLogValue = value;
                    OnPropertyChanged(@"TachoStateVehicleMileageCanLogValue");
                }
            }

            public string menu_Allow
            {
                get
                {
                    return _menu_Allow;
                }
                set
                {
                    _menu_Allow = value;
                    OnPropertyChanged(@"menu_Allow");
                }
            }

            public string menu_Connection
            {
                get
                {
                    return _menu_Connection;
                }
                set
                {
                    _menu_Connection = value;
                    OnPropertyChanged(@"menu_Connection");
                }
            }

            public string menu_Deny
            {
                get
                {
                    return _menu_Deny;
                }
                set
                {
                    _menu_Deny = value;
                    OnPropertyChanged(@"menu_Deny");
                }
            }

            public string menu_Options
            {
                get
                {
                    return _menu_Options;
                }
                set
                {
                    _menu_Options = value;
                    OnPropertyChanged(@"menu_Options");
                }
            }

            public string ConnecionType
            {
                get
                {
                    return _ConnecionType;
                }
                set
                {
                    _ConnecionType = value;
                    OnPropertyChanged(@"ConnecionType");
                }
            }

            public string ActivationProductPage_ActivateDemoButton
            {
                get
                {
                    return _ActivationProductPage_ActivateDemoButton;
                }
                set
                {
                    _ActivationProductPage_ActivateDemoButton = value;
                    OnPropertyChanged(@"ActivationProductPage_ActivateDemoButton");
                }
            }

            public string ActivationProductPage_ActivateDemoButtonToolTip
            {
                get
                {
                    return _ActivationProductPage_ActivateDemoButtonToolTip;
                }
                set
                {
                    _ActivationProductPage_ActivateDemoButtonToolTip = value;
                    OnPropertyChanged(@"ActivationProductPage_ActivateDemoButtonToolTip");
                }
            }

            public string ActivationProductPage_ActivateProductButton
            {
                get
                {
                    return _ActivationProductPage_ActivateProductButton;
                }
                set
                {
                    _ActivationProductPage_ActivateProductButton = value;
                    OnPropertyChanged(@"ActivationProductPage_ActivateProductButton");
                }
            }

            public string ActivationProductPage_ActivateProductButtonToolTip
            {
                get
                {
                    return _ActivationProductPage_ActivateProductButtonToolTip;
                }
                set
                {
                    _ActivationProductPage_ActivateProductButtonToolTip = value;
                    OnPropertyChanged(@"ActivationProductPage_ActivateProductButtonToolTip");
                }
            }

            public string ActivationProductPage_AlreadyActivatedProducts_Expander
            {
                get
                {
                    return _ActivationProductPage_AlreadyActivatedProducts_Expander;
                }
                set
                {
                    _ActivationProductPage_AlreadyActivatedProducts_Expander = value;
                    OnPropertyChanged(@"ActivationProductPage_AlreadyActivatedProducts_Expander");
                }
            }

            public string ActivationProductPage_CountOfAvailableForActivationDataGridColumn
            {
                get
                {
                    return _ActivationProductPage_CountOfAvailableForActivationDataGridColumn;
                }
                set
                {
                    _ActivationProductPage_CountOfAvailableForActivationDataGridColumn = value;
                    OnPropertyChanged(@"ActivationProductPage_CountOfAvailableForActivationDataGridColumn");
                }
            }

            public string ActivationProductPage_DemoActivationBusyIndicatorTitle
            {
                get
                {
                    return _ActivationProductPage_DemoActivationBusyIndicatorTitle;
                }
                set
                {
                    _ActivationProductPage_DemoActivationBusyIndicatorTitle = value;
                    OnPropertyChanged(@"ActivationProductPage_DemoActivationBusyIndicatorTitle");
                }
            }

            public string ActivationProductPage_DidNotActivatedOnDeviceProducts_Expander
            {
                get
                {
                    return _ActivationProductPage_DidNotActivatedOnDeviceProducts_Expander;
                }
                set
                {
                    _ActivationProductPage_DidNotActivatedOnDeviceProducts_Expander = value;
                    OnPropertyChanged(@"ActivationProductPage_DidNotActivatedOnDeviceProducts_Expander");
                }
            }

            public string ActivationProductPage_Header
            {
                get
                {
                    return _ActivationProductPage_Header;
                }
                set
                {
                    _ActivationProductPage_Header = value;
                    OnPropertyChanged(@"ActivationProductPage_Header");
                }
            }

            public string ActivationProductPage_HeaderAnnotation
            {
                get
                {
                    return _ActivationProductPage_HeaderAnnotation;
                }
                set
                {
                    _ActivationProductPage_HeaderAnnotation = value;
                    OnPropertyChanged(@"ActivationProductPage_HeaderAnnotation");
                }
            }

            public string ActivationProductPage_IsAlreadyActivatedDataGridColumn
            {
                get
                {
                    return _ActivationProductPage_IsAlreadyActivatedDataGridColumn;
                }
                set
                {
                    _ActivationProductPage_IsAlreadyActivatedDataGridColumn = value;
                    OnPropertyChanged(@"ActivationProductPage_IsAlreadyActivatedDataGridColumn");
                }
            }

            public string ActivationProductPage_PageName
            {
                get
                {
                    return _ActivationProductPage_PageName;
                }
                set
                {
                    _ActivationProductPage_PageName = value;
                    OnPropertyChanged(@"ActivationProductPage_PageName");
                }
            }

            public string ActivationProductPage_ProductActivationBusyIndicatorTitle
            {
                get
                {
                    return _ActivationProductPage_ProductActivationBusyIndicatorTitle;
                }
                set
                {
                    _ActivationProductPage_ProductActivationBusyIndicatorTitle = value;
                    OnPropertyChanged(@"ActivationProductPage_ProductActivationBusyIndicatorTitle");
                }
            }

            public string ActivationProductPage_ProductCodeDataGridColumn
            {
                get
                {
                    return _ActivationProductPage_ProductCodeDataGridColumn;
                }
                set
                {
                    _ActivationProductPage_ProductCodeDataGridColumn = value;
                    OnPropertyChanged(@"ActivationProductPage_ProductCodeDataGridColumn");
                }
            }

            public string ActivationProductPage_ProductDataGridColumn
            {
                get
                {
                    return _ActivationProductPage_ProductDataGridColumn;
                }
                set
                {
                    _ActivationProductPage_ProductDataGridColumn = value;
                    OnPropertyChanged(@"ActivationProductPage_ProductDataGridColumn");
                }
            }

            public string ActivationProductPage_RestoreProductsBusyIndicatorTitle
            {
                get
                {
                    return _ActivationProductPage_RestoreProductsBusyIndicatorTitle;
                }
                set
                {
                    _ActivationProductPage_RestoreProductsBusyIndicatorTitle = value;
                    OnPropertyChanged(@"ActivationProductPage_RestoreProductsBusyIndicatorTitle");
                }
            }

            public string ActivationProductPage_RestoreProductsButton
            {
                get
                {
                    return _ActivationProductPage_RestoreProductsButton;
                }
                set
                {
                    _ActivationProductPage_RestoreProductsButton = value;
                    OnPropertyChanged(@"ActivationProductPage_RestoreProductsButton");
                }
            }

            public string ActivationProductPage_RestoreProductsButtonToolTip
            {
                get
                {
                    return _ActivationProductPage_RestoreProductsButtonToolTip;
                }
                set
                {
                    _ActivationProductPage_RestoreProductsButtonToolTip = value;
                    OnPropertyChanged(@"ActivationProductPage_RestoreProductsButtonToolTip");
                }
            }

            public string btn_Back
            {
                get
                {
                    return _btn_Back;
                }
                set
                {
                    _btn_Back = value;
                    OnPropertyChanged(@"btn_Back");
                }
            }

            public string btn_BackToolTip
            {
                get
                {
                    return _btn_BackToolTip;
                }
                set
                {
                    _btn_BackToolTip = value;
                    OnPropertyChanged(@"btn_BackToolTip");
                }
            }

            public string btn_Cancel
            {
                get
                {
                    return _btn_Cancel;
                }
                set
                {
                    _btn_Cancel = value;
                    OnPropertyChanged(@"btn_Cancel");
                }
            }

            public string btn_CancelToolTip
            {
                get
                {
                    return _btn_CancelToolTip;
                }
                set
                {
                    _btn_CancelToolTip = value;
                    OnPropertyChanged(@"btn_CancelToolTip");
                }
            }

            public string btn_Next
            {
                get
                {
                    return _btn_Next;
                }
                set
                {
                    _btn_Next = value;
                    OnPropertyChanged(@"btn_Next");
                }
            }

            public string ConnectToDevicePage_BusyIndicatorLegend
            {
                get
                {
                    return _ConnectToDevicePage_BusyIndicatorLegend;
                }
                set
                {
                    _ConnectToDevicePage_BusyIndicatorLegend = value;
                    OnPropertyChanged(@"ConnectToDevicePage_BusyIndicatorLegend");
                }
            }

            public string ConnectToDevicePage_DeviceCardAlreadyActivatedProductsTextBlock
            {
                get
                {
                    return _ConnectToDevicePage_DeviceCardAlreadyActivatedProductsTextBlock;
                }
                set
                {
                    _ConnectToDevicePage_DeviceCardAlreadyActivatedProductsTextBlock = value;
                    OnPropertyChanged(@"ConnectToDevicePage_DeviceCardAlreadyActivatedProductsTextBlock");
                }
            }

            public string ConnectToDevicePage_DeviceCardDeviceUid
            {
                get
                {
                    return _ConnectToDevicePage_DeviceCardDeviceUid;
                }
                set
                {
                    _ConnectToDevicePage_DeviceCardDeviceUid = value;
                    OnPropertyChanged(@"ConnectToDevicePage_DeviceCardDeviceUid");
                }
            }

            public string text_FirmwareVersion
            {
                get
                {
                    return _text_FirmwareVersion;
                }
                set
                {
                    _text_FirmwareVersion = value;
                    OnPropertyChanged(@"text_FirmwareVersion");
                }
            }

            public string ConnectToDevicePage_DeviceCardIpAddress
            {
                get
                {
                    return _ConnectToDevicePage_DeviceCardIpAddress;
                }
                set
                {
                    _ConnectToDevicePage_DeviceCardIpAddress = value;
                    OnPropertyChanged(@"ConnectToDevicePage_DeviceCardIpAddress");
                }
            }

            public string ConnectToDevicePage_DeviceTypeDataGridColumn
            {
                get
                {
                    return _ConnectToDevicePage_DeviceTypeDataGridColumn;
                }
                set
                {
                    _ConnectToDevicePage_DeviceTypeDataGridColumn = value;
                    OnPropertyChanged(@"ConnectToDevicePage_DeviceTypeDataGridColumn");
                }
            }

            public string ConnectToDevicePage_Header
            {
                get
                {
                    return _ConnectToDevicePage_Header;
                }
                set
                {
                    _ConnectToDevicePage_Header = value;
                    OnPropertyChanged(@"ConnectToDevicePage_Header");
                }
            }

            public string ConnectToDevicePage_HeaderAnnotation
            {
                get
                {
                    return _ConnectToDevicePage_HeaderAnnotation;
                }
                set
                {
                    _ConnectToDevicePage_HeaderAnnotation = value;
                    OnPropertyChanged(@"ConnectToDevicePage_HeaderAnnotation");
                }
            }

            public string ConnectToDevicePage_PageName
            {
                get
                {
                    return _ConnectToDevicePage_PageName;
                }
                set
                {
                    _ConnectToDevicePage_PageName = value;
                    OnPropertyChanged(@"ConnectToDevicePage_PageName");
                }
            }

            public string ConnectToDevicePage_SelectedDeviceTextBlock
            {
                get
                {
                    return _ConnectToDevicePage_SelectedDeviceTextBlock;
                }
                set
                {
                    _ConnectToDevicePage_SelectedDeviceTextBlock = value;
                    OnPropertyChanged(@"ConnectToDevicePage_SelectedDeviceTextBlock");
                }
            }

            public string DeviceLicensesInfoPage_AlsoYouCanBuyTextBlock
            {
                get
                {
                    return _DeviceLicensesInfoPage_AlsoYouCanBuyTextBlock;
                }
                set
                {
                    _DeviceLicensesInfoPage_AlsoYouCanBuyTextBlock = value;
                    OnPropertyChanged(@"DeviceLicensesInfoPage_AlsoYouCanBuyTextBlock");
                }
            }

            public string DeviceLicensesInfoPage_Header
            {
                get
                {
                    return _DeviceLicensesInfoPage_Header;
                }
                set
                {
                    _DeviceLicensesInfoPage_Header = value;
                    OnPropertyChanged(@"DeviceLicensesInfoPage_Header");
                }
            }

            public string DeviceLicensesInfoPage_HeaderAnnotation
            {
                get
                {
                    return _DeviceLicensesInfoPage_HeaderAnnotation;
                }
                set
                {
                    _DeviceLicensesInfoPage_HeaderAnnotation = value;
                    OnPropertyChanged(@"DeviceLicensesInfoPage_HeaderAnnotation");
                }
            }

            public string DeviceLicensesInfoPage_LicenseKeyDataGridColumn
            {
                get
                {
                    return _DeviceLicensesInfoPage_LicenseKeyDataGridColumn;
                }
                set
                {
                    _DeviceLicensesInfoPage_LicenseKeyDataGridColumn = value;
                    OnPropertyChanged(@"DeviceLicensesInfoPage_LicenseKeyDataGridColumn");
                }
            }

            public string DeviceLicensesInfoPage_PageName
            {
                get
                {
                    return _DeviceLicensesInfoPage_PageName;
                }
                set
                {
                    _DeviceLicensesInfoPage_PageName = value;
                    OnPropertyChanged(@"DeviceLicensesInfoPage_PageName");
                }
            }

            public string DeviceLicensesInfoPage_ProductCodeDataGridColumn
            {
                get
                {
                    return _DeviceLicensesInfoPage_ProductCodeDataGridColumn;
                }
                set
                {
                    _DeviceLicensesInfoPage_ProductCodeDataGridColumn = value;
                    OnPropertyChanged(@"DeviceLicensesInfoPage_ProductCodeDataGridColumn");
                }
            }

            public string DeviceLicensesInfoPage_ProductDataGridColumn
            {
                get
                {
                    return _DeviceLicensesInfoPage_ProductDataGridColumn;
                }
                set
                {
                    _DeviceLicensesInfoPage_ProductDataGridColumn = value;
                    OnPropertyChanged(@"DeviceLicensesInfoPage_ProductDataGridColumn");
                }
            }

            public string DeviceLicensesInfoPage_RowDetailsDataGridAnnotation
            {
                get
                {
                    return _DeviceLicensesInfoPage_RowDetailsDataGridAnnotation;
                }
                set
                {
                    _DeviceLicensesInfoPage_RowDetailsDataGridAnnotation = value;
                    OnPropertyChanged(@"DeviceLicensesInfoPage_RowDetailsDataGridAnnotation");
                }
            }

            public string GPS_Use
            {
                get
                {
                    return _GPS_Use;
                }
                set
                {
                    _GPS_Use = value;
                    OnPropertyChanged(@"GPS_Use");
                }
            }

            public string LicenseInfoPage_DateOfLicenseCreationTextBlock
            {
                get
                {
                    return _LicenseInfoPage_DateOfLicenseCreationTextBlock;
                }
                set
                {
                    _LicenseInfoPage_DateOfLicenseCreationTextBlock = value;
                    OnPropertyChanged(@"LicenseInfoPage_DateOfLicenseCreationTextBlock");
                }
            }

            public string LicenseInfoPage_DateOfLicenseLastEditTextBlock
            {
                get
                {
                    return _LicenseInfoPage_DateOfLicenseLastEditTextBlock;
                }
                set
                {
                    _LicenseInfoPage_DateOfLicenseLastEditTextBlock = value;
                    OnPropertyChanged(@"LicenseInfoPage_DateOfLicenseLastEditTextBlock");
                }
            }

            public string LicenseInfoPage_Header
            {
                get
                {
                    return _LicenseInfoPage_Header;
                }
                set
                {
                    _LicenseInfoPage_Header = value;
                    OnPropertyChanged(@"LicenseInfoPage_Header");
                }
            }

            public string txtEnabled
            {
                get
                {
                    return _txtEnabled;
                }
                set
                {
                    _txtEnabled = value;
                    OnPropertyChanged(@"txtEnabled");
                }
            }

            public string txtEnable
            {
                get
                {
                    return _txtEnable;
                }
                set
                {
                    _txtEnable = value;
                    OnPropertyChanged(@"txtEnable");
                }
            }

            public string LicenseInfoPage_LicenseOwnerTextBlock
            {
                get
                {
                    return _LicenseInfoPage_LicenseOwnerTextBlock;
                }
                set
                {
                    _LicenseInfoPage_LicenseOwnerTextBlock = value;
                    OnPropertyChanged(@"LicenseInfoPage_LicenseOwnerTextBlock");
                }
            }

            public string LicenseInfoPage_PageName
            {
                get
                {
                    return _LicenseInfoPage_PageName;
                }
                set
                {
                    _LicenseInfoPage_PageName = value;
                    OnPropertyChanged(@"LicenseInfoPage_PageName");
                }
            }

            public string LicenseInfoPage_ProductCodeDataGridColumn
            {
                get
                {
                    return _LicenseInfoPage_ProductCodeDataGridColumn;
                }
                set
                {
                    _LicenseInfoPage_ProductCodeDataGridColumn = value;
                    OnPropertyChanged(@"LicenseInfoPage_ProductCodeDataGridColumn");
                }
            }

            public string LicenseInfoPage_ProductDataGridColumn
            {
                get
                {
                    return _LicenseInfoPage_ProductDataGridColumn;
                }
                set
                {
                    _LicenseInfoPage_ProductDataGridColumn = value;
                    OnPropertyChanged(@"LicenseInfoPage_ProductDataGridColumn");
                }
            }

            public string LicenseInfoPage_ProductQuantityDataGridColumn
            {
                get
                {
                    return _LicenseInfoPage_ProductQuantityDataGridColumn;
                }
                set
                {
                    _LicenseInfoPage_ProductQuantityDataGridColumn = value;
                    OnPropertyChanged(@"LicenseInfoPage_ProductQuantityDataGridColumn");
                }
            }

            public string LicenseInfoPage_ProductRemnantDataGridColumn
            {
                get
                {
                    return _LicenseInfoPage_ProductRemnantDataGridColumn;
                }
                set
                {
                    _LicenseInfoPage_ProductRemnantDataGridColumn = value;
                    OnPropertyChanged(@"LicenseInfoPage_ProductRemnantDataGridColumn");
                }
            }

            public string mi_EnglishLanguage
            {
                get
                {
                    return _mi_EnglishLanguage;
                }
                set
                {
                    _mi_EnglishLanguage = value;
                    OnPropertyChanged(@"mi_EnglishLanguage");
                }
            }

            public string mi_RussianLanguage
            {
                get
                {
                    return _mi_RussianLanguage;
                }
                set
                {
                    _mi_RussianLanguage = value;
                    OnPropertyChanged(@"mi_RussianLanguage");
                }
            }

            public string SelectScenarioPage_ActivateDemoResult_Failed
            {
                get
                {
                    return _SelectScenarioPage_ActivateDemoResult_Failed;
                }
                set
                {
                    _SelectScenarioPage_ActivateDemoResult_Failed = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivateDemoResult_Failed");
                }
            }

            public string SelectScenarioPage_ActivateDemoResult_Success
            {
                get
                {
                    return _SelectScenarioPage_ActivateDemoResult_Success;
                }
                set
                {
                    _SelectScenarioPage_ActivateDemoResult_Success = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivateDemoResult_Success");
                }
            }

            public string SelectScenarioPage_ActivateScenarioAnnotation
            {
                get
                {
                    return _SelectScenarioPage_ActivateScenarioAnnotation;
                }
                set
                {
                    _SelectScenarioPage_ActivateScenarioAnnotation = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivateScenarioAnnotation");
                }
            }

            public string SelectScenarioPage_ActivateScenarioRadioButton
            {
                get
                {
                    return _SelectScenarioPage_ActivateScenarioRadioButton;
                }
                set
                {
                    _SelectScenarioPage_ActivateScenarioRadioButton = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivateScenarioRadioButton");
                }
            }

            public string SelectScenarioPage_ActivateScenarioSubmitLicenseKey
            {
                get
                {
                    return _SelectScenarioPage_ActivateScenarioSubmitLicenseKey;
                }
                set
                {
                    _SelectScenarioPage_ActivateScenarioSubmitLicenseKey = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivateScenarioSubmitLicenseKey");
                }
            }

            public string _msg_device_Error
            {
                get
                {
                    return __msg_device_Error;
                }
                set
                {
                    __msg_device_Error = value;
                    OnPropertyChanged(@"_msg_device_Error");
                }
            }
            
            public string SelectScenarioPage_ActivationErrorReason_Hyperlink
            {
                get
                {
                    return _SelectScenarioPage_ActivationErrorReason_Hyperlink;
                }
                set
                {
                    _SelectScenarioPage_ActivationErrorReason_Hyperlink = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivationErrorReason_Hyperlink");
                }
            }

            public string SelectScenarioPage_ActivationErrorReason_ServiceIsNotAvailable
            {
                get
                {
                    return _SelectScenarioPage_ActivationErrorReason_ServiceIsNotAvailable;
                }
                set
                {
                    _SelectScenarioPage_ActivationErrorReason_ServiceIsNotAvailable = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivationErrorReason_ServiceIsNotAvailable");
                }
            }

            public string SelectScenarioPage_ActivationErrorReason_ServiceSideError
            {
                get
                {
                    return _SelectScenarioPage_ActivationErrorReason_ServiceSideError;
                }
                set
                {
                    _SelectScenarioPage_ActivationErrorReason_ServiceSideError = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivationErrorReason_ServiceSideError");
                }
            }

            public string SelectScenarioPage_ActivationError_FirmwareSolutionWay
            {
                get
                {
                    return _SelectScenarioPage_ActivationError_FirmwareSolutionWay;
                }
                set
                {
                    _SelectScenarioPage_ActivationError_FirmwareSolutionWay = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivationError_FirmwareSolutionWay");
                }
            }

            public string SelectScenarioPage_ActivationError_SupportSolutionWay
            {
                get
                {
                    return _SelectScenarioPage_ActivationError_SupportSolutionWay;
                }
                set
                {
                    _SelectScenarioPage_ActivationError_SupportSolutionWay = value;
                    OnPropertyChanged(@"SelectScenarioPage_ActivationError_SupportSolutionWay");
                }
            }

            #endregion

        }
    }
}

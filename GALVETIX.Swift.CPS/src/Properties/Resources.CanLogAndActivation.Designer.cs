namespace GALVETIX.Swift.CPS.Properties {
    public partial class Resources {
        
        public static string TCP_Settings {
            get {
                return ResourceManager.GetString("TCP_Settings", resourceCulture);
            }
        }
        
        public static string CanLogTitle {
            get {
                return ResourceManager.GetString("CanLogTitle", resourceCulture);
            }
        }
        
        public static string CanLogConditionAnd {
            get {
                return ResourceManager.GetString("CanLogConditionAnd", resourceCulture);
            }
        }
        
        public static string CanLogConditionEqual {
            get {
                return ResourceManager.GetString("CanLogConditionEqual", resourceCulture);
            }
        }
        
        public static string CanLogConditionGreater {
            get {
                return ResourceManager.GetString("CanLogConditionGreater", resourceCulture);
            }
        }
        
        public static string CanLogConditionGreaterEquel {
            get {
                return ResourceManager.GetString("CanLogConditionGreaterEquel", resourceCulture);
            }
        }
        
        public static string CanLogConditionLess {
            get {
                return ResourceManager.GetString("CanLogConditionLess", resourceCulture);
            }
        }
        
        public static string CanLogConditionLessEquel {
            get {
                return ResourceManager.GetString("CanLogConditionLessEquel", resourceCulture);
            }
        }
        
        public static string CanLogConditionNotAnd {
            get {
                return ResourceManager.GetString("CanLogConditionNotAnd", resourceCulture);
            }
        }
        
        public static string CanLogConditionNotEquel {
            get {
                return ResourceManager.GetString("CanLogConditionNotEquel", resourceCulture);
            }
        }
        
        public static string CanLogConditionNotOr {
            get {
                return ResourceManager.GetString("CanLogConditionNotOr", resourceCulture);
            }
        }
        
        public static string CanLogConditionNotXor {
            get {
                return ResourceManager.GetString("CanLogConditionNotXor", resourceCulture);
            }
        }
        
        public static string CanLogConditionNull {
            get {
                return ResourceManager.GetString("CanLogConditionNull", resourceCulture);
            }
        }
        
        public static string CanLogConditionOr {
            get {
                return ResourceManager.GetString("CanLogConditionOr", resourceCulture);
            }
        }
        
        public static string CanLogConditionXor {
            get {
                return ResourceManager.GetString("CanLogConditionXor", resourceCulture);
            }
        }
        
        public static string AccumulatorChargerError {
            get {
                return ResourceManager.GetString("AccumulatorChargerError", resourceCulture);
            }
        }
        
        public static string EmergencyEngineOilPressure {
            get {
                return ResourceManager.GetString("EmergencyEngineOilPressure", resourceCulture);
            }
        }
        
        public static string CrashControlCanLogValue {
            get {
                return ResourceManager.GetString("CrashControlCanLogValue", resourceCulture);
            }
        }
        
        public static string FuelExpenceCanLogValue {
            get {
                return ResourceManager.GetString("FuelExpenceCanLogValue", resourceCulture);
            }
        }
        
        public static string FuelLevelCanLogValue {
            get {
                return ResourceManager.GetString("FuelLevelCanLogValue", resourceCulture);
            }
        }
        
        public static string MotorHoursCanLogValue {
            get {
                return ResourceManager.GetString("MotorHoursCanLogValue", resourceCulture);
            }
        }
        
        public static string OdometerCanLogValue {
            get {
                return ResourceManager.GetString("OdometerCanLogValue", resourceCulture);
            }
        }
        
        public static string RpmCanLogValue {
            get {
                return ResourceManager.GetString("RpmCanLogValue", resourceCulture);
            }
        }
        
        public static string SecurityCanLogValue {
            get {
                return ResourceManager.GetString("SecurityCanLogValue", resourceCulture);
            }
        }
        
        public static string SpecialMachineryMainStateCanLogValue {
            get {
                return ResourceManager.GetString("SpecialMachineryMainStateCanLogValue", resourceCulture);
            }
        }
        
        public static string SpeedCanLogValue {
            get {
                return ResourceManager.GetString("SpeedCanLogValue", resourceCulture);
            }
        }
        
        public static string TachoStateCanLogValue {
            get {
                return ResourceManager.GetString("TachoStateCanLogValue", resourceCulture);
            }
        }
        
        public static string TemperatureCanLogValue {
            get {
                return ResourceManager.GetString("TemperatureCanLogValue", resourceCulture);
            }
        }
        
        public static string TimeHarvestingCanLogValue {
            get {
                return ResourceManager.GetString("TimeHarvestingCanLogValue", resourceCulture);
            }
        }
        
        public static string AirConditioningIncluded {
            get {
                return ResourceManager.GetString("AirConditioningIncluded", resourceCulture);
            }
        }
        
        public static string BeamHeadLigths {
            get {
                return ResourceManager.GetString("BeamHeadLigths", resourceCulture);
            }
        }
        
        public static string BrakesError {
            get {
                return ResourceManager.GetString("BrakesError", resourceCulture);
            }
        }
        
        public static string CarAlarm {
            get {
                return ResourceManager.GetString("CarAlarm", resourceCulture);
            }
        }
        
        public static string CarAlarmOn {
            get {
                return ResourceManager.GetString("CarAlarmOn", resourceCulture);
            }
        }
        
        public static string CarAlarmReinit {
            get {
                return ResourceManager.GetString("CarAlarmReinit", resourceCulture);
            }
        }
        
        public static string CheckAbs {
            get {
                return ResourceManager.GetString("CheckAbs", resourceCulture);
            }
        }
        
        public static string CheckAirFilter {
            get {
                return ResourceManager.GetString("CheckAirFilter", resourceCulture);
            }
        }
        
        public static string CheckBrakes {
            get {
                return ResourceManager.GetString("CheckBrakes", resourceCulture);
            }
        }
        
        public static string CheckEngine {
            get {
                return ResourceManager.GetString("CheckEngine", resourceCulture);
            }
        }
        
        public static string CheckLamps {
            get {
                return ResourceManager.GetString("CheckLamps", resourceCulture);
            }
        }
        
        public static string CheckWeels {
            get {
                return ResourceManager.GetString("CheckWeels", resourceCulture);
            }
        }
        
        public static string CruiseControl {
            get {
                return ResourceManager.GetString("CruiseControl", resourceCulture);
            }
        }
        
        public static string DriverDoorOpen {
            get {
                return ResourceManager.GetString("DriverDoorOpen", resourceCulture);
            }
        }
        
        public static string EngineKey {
            get {
                return ResourceManager.GetString("EngineKey", resourceCulture);
            }
        }
        
        public static string EngineOn {
            get {
                return ResourceManager.GetString("EngineOn", resourceCulture);
            }
        }
        
        public static string EngineOverheat {
            get {
                return ResourceManager.GetString("EngineOverheat", resourceCulture);
            }
        }
        
        public static string EngineStart {
            get {
                return ResourceManager.GetString("EngineStart", resourceCulture);
            }
        }
        
        public static string EngineWork {
            get {
                return ResourceManager.GetString("EngineWork", resourceCulture);
            }
        }
        
        public static string EpcWarning {
            get {
                return ResourceManager.GetString("EpcWarning", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string FootBrake {
            get {
                return ResourceManager.GetString("FootBrake", resourceCulture);
            }
        }
        
        public static string FrontPassengerDoorOpen {
            get {
                return ResourceManager.GetString("FrontPassengerDoorOpen", resourceCulture);
            }
        }
        
        public static string GlowPlugsOn {
            get {
                return ResourceManager.GetString("GlowPlugsOn", resourceCulture);
            }
        }
        
        public static string HandBrake {
            get {
                return ResourceManager.GetString("HandBrake", resourceCulture);
            }
        }
        
        public static string HeadLigths {
            get {
                return ResourceManager.GetString("HeadLigths", resourceCulture);
            }
        }
        
        public static string HeaterWork {
            get {
                return ResourceManager.GetString("HeaterWork", resourceCulture);
            }
        }
        
        public static string HoodOpen {
            get {
                return ResourceManager.GetString("HoodOpen", resourceCulture);
            }
        }
        
        public static string LeftSeatBelt {
            get {
                return ResourceManager.GetString("LeftSeatBelt", resourceCulture);
            }
        }
        
        public static string LockedRemote {
            get {
                return ResourceManager.GetString("LockedRemote", resourceCulture);
            }
        }
        
        public static string LowFuleLevel {
            get {
                return ResourceManager.GetString("LowFuleLevel", resourceCulture);
            }
        }
        
        public static string LowOilPressure {
            get {
                return ResourceManager.GetString("LowOilPressure", resourceCulture);
            }
        }
        
        public static string ParkingLigths {
            get {
                return ResourceManager.GetString("ParkingLigths", resourceCulture);
            }
        }
        
        public static string PassangerDoorsOpen {
            get {
                return ResourceManager.GetString("PassangerDoorsOpen", resourceCulture);
            }
        }
        
        public static string ReadyToDrive {
            get {
                return ResourceManager.GetString("ReadyToDrive", resourceCulture);
            }
        }
        
        public static string RearPassengerDoorsOpen {
            get {
                return ResourceManager.GetString("RearPassengerDoorsOpen", resourceCulture);
            }
        }
        
        public static string RetarderAutomatic {
            get {
                return ResourceManager.GetString("RetarderAutomatic", resourceCulture);
            }
        }
        
        public static string RetarderManual {
            get {
                return ResourceManager.GetString("RetarderManual", resourceCulture);
            }
        }
        
        public static string RightSeatBelt {
            get {
                return ResourceManager.GetString("RightSeatBelt", resourceCulture);
            }
        }
        
        public static string Sleep {
            get {
                return ResourceManager.GetString("Sleep", resourceCulture);
            }
        }
        
        public static string TrunckUnlockedRemote {
            get {
                return ResourceManager.GetString("TrunckUnlockedRemote", resourceCulture);
            }
        }
        
        public static string TrunkOpen {
            get {
                return ResourceManager.GetString("TrunkOpen", resourceCulture);
            }
        }
        
        public static string UnlockedRemote {
            get {
                return ResourceManager.GetString("UnlockedRemote", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string BacklashThreshingDrum {
            get {
                return ResourceManager.GetString("BacklashThreshingDrum", resourceCulture);
            }
        }
        
        public static string BrushTurnedOn {
            get {
                return ResourceManager.GetString("BrushTurnedOn", resourceCulture);
            }
        }
        
        public static string CleaningFanRpms {
            get {
                return ResourceManager.GetString("CleaningFanRpms", resourceCulture);
            }
        }
        
        public static string CloggedAirFilter {
            get {
                return ResourceManager.GetString("CloggedAirFilter", resourceCulture);
            }
        }
        
        public static string CloggedEngineOilFilter {
            get {
                return ResourceManager.GetString("CloggedEngineOilFilter", resourceCulture);
            }
        }
        
        public static string CloggedFilterHydraulicBrakes {
            get {
                return ResourceManager.GetString("CloggedFilterHydraulicBrakes", resourceCulture);
            }
        }
        
        public static string CloggedFilterHydraulicOil {
            get {
                return ResourceManager.GetString("CloggedFilterHydraulicOil", resourceCulture);
            }
        }
        
        public static string CloggedFuelFilter {
            get {
                return ResourceManager.GetString("CloggedFuelFilter", resourceCulture);
            }
        }
        
        public static string CloggingStraw {
            get {
                return ResourceManager.GetString("CloggingStraw", resourceCulture);
            }
        }
        
        public static string DispersionTurnedOn {
            get {
                return ResourceManager.GetString("DispersionTurnedOn", resourceCulture);
            }
        }
        
        public static string DrumRpms {
            get {
                return ResourceManager.GetString("DrumRpms", resourceCulture);
            }
        }
        
        public static string EmergencyCoolantLevel {
            get {
                return ResourceManager.GetString("EmergencyCoolantLevel", resourceCulture);
            }
        }
        
        public static string GrainHopper100 {
            get {
                return ResourceManager.GetString("GrainHopper100", resourceCulture);
            }
        }
        
        public static string GrainHopper70 {
            get {
                return ResourceManager.GetString("GrainHopper70", resourceCulture);
            }
        }
        
        public static string GrainTankOpen {
            get {
                return ResourceManager.GetString("GrainTankOpen", resourceCulture);
            }
        }
        
        public static string HighPressureWasher {
            get {
                return ResourceManager.GetString("HighPressureWasher", resourceCulture);
            }
        }
        
        public static string Hoover {
            get {
                return ResourceManager.GetString("Hoover", resourceCulture);
            }
        }
        
        public static string Joystickbackward {
            get {
                return ResourceManager.GetString("Joystickbackward", resourceCulture);
            }
        }
        
        public static string JoystickForward {
            get {
                return ResourceManager.GetString("JoystickForward", resourceCulture);
            }
        }
        
        public static string JoystickLeft {
            get {
                return ResourceManager.GetString("JoystickLeft", resourceCulture);
            }
        }
        
        public static string JoystickRight {
            get {
                return ResourceManager.GetString("JoystickRight", resourceCulture);
            }
        }
        
        public static string LowHydraulicOilLevel {
            get {
                return ResourceManager.GetString("LowHydraulicOilLevel", resourceCulture);
            }
        }
        
        public static string LowLevelsWaterTank {
            get {
                return ResourceManager.GetString("LowLevelsWaterTank", resourceCulture);
            }
        }
        
        public static string LowOilPressureHydraulicSystem {
            get {
                return ResourceManager.GetString("LowOilPressureHydraulicSystem", resourceCulture);
            }
        }
        
        public static string LowTankLevel {
            get {
                return ResourceManager.GetString("LowTankLevel", resourceCulture);
            }
        }
        
        public static string OperatorAbsent {
            get {
                return ResourceManager.GetString("OperatorAbsent", resourceCulture);
            }
        }
        
        public static string OverflowSectionHydraulicUnit {
            get {
                return ResourceManager.GetString("OverflowSectionHydraulicUnit", resourceCulture);
            }
        }
        
        public static string OverheatedHydraulicOilSuspension {
            get {
                return ResourceManager.GetString("OverheatedHydraulicOilSuspension", resourceCulture);
            }
        }
        
        public static string OverheatedOilHydraulicRams {
            get {
                return ResourceManager.GetString("OverheatedOilHydraulicRams", resourceCulture);
            }
        }
        
        public static string StandaloneEngineStarted {
            get {
                return ResourceManager.GetString("StandaloneEngineStarted", resourceCulture);
            }
        }
        
        public static string ThreshingDrumTurnedOn {
            get {
                return ResourceManager.GetString("ThreshingDrumTurnedOn", resourceCulture);
            }
        }
        
        public static string TurningBackHydraulics {
            get {
                return ResourceManager.GetString("TurningBackHydraulics", resourceCulture);
            }
        }
        
        public static string UnloadingAugerError {
            get {
                return ResourceManager.GetString("UnloadingAugerError", resourceCulture);
            }
        }
        
        public static string UnloadingHopper {
            get {
                return ResourceManager.GetString("UnloadingHopper", resourceCulture);
            }
        }
        
        public static string UnloadingPipeTurnedOn {
            get {
                return ResourceManager.GetString("UnloadingPipeTurnedOn", resourceCulture);
            }
        }
        
        public static string WaterInFuel {
            get {
                return ResourceManager.GetString("WaterInFuel", resourceCulture);
            }
        }
        
        public static string WaterSupplyTurnedOn {
            get {
                return ResourceManager.GetString("WaterSupplyTurnedOn", resourceCulture);
            }
        }
        
        public static string AirbagsError {
            get {
                return ResourceManager.GetString("AirbagsError", resourceCulture);
            }
        }
        
        public static string Axle1PayloadCanLogValue {
            get {
                return ResourceManager.GetString("Axle1PayloadCanLogValue", resourceCulture);
            }
        }
        
        public static string Axle2PayloadCanLogValue {
            get {
                return ResourceManager.GetString("Axle2PayloadCanLogValue", resourceCulture);
            }
        }
        
        public static string Axle3PayloadCanLogValue {
            get {
                return ResourceManager.GetString("Axle3PayloadCanLogValue", resourceCulture);
            }
        }
        
        public static string Axle4PayloadCanLogValue {
            get {
                return ResourceManager.GetString("Axle4PayloadCanLogValue", resourceCulture);
            }
        }
        
        public static string Axle5PayloadCanLogValue {
            get {
                return ResourceManager.GetString("Axle5PayloadCanLogValue", resourceCulture);
            }
        }
        
        public static string nrfSettings_tb_Address {
            get {
                return ResourceManager.GetString("nrfSettings_tb_Address", resourceCulture);
            }
        }
        
        public static string nrfSettings_tb_AddressFieldWidth {
            get {
                return ResourceManager.GetString("nrfSettings_tb_AddressFieldWidth", resourceCulture);
            }
        }
        
        public static string networkSettings_Notyfication {
            get {
                return ResourceManager.GetString("networkSettings_Notyfication", resourceCulture);
            }
        }
        
        public static string error_CanLog {
            get {
                return ResourceManager.GetString("error_CanLog", resourceCulture);
            }
        }
        
        public static string Connect_RemoteDevice {
            get {
                return ResourceManager.GetString("Connect_RemoteDevice", resourceCulture);
            }
        }
        
        public static string Type_Connect {
            get {
                return ResourceManager.GetString("Type_Connect", resourceCulture);
            }
        }
        
        public static string TachoStateDriverCardPresentCanLogValue {
            get {
                return ResourceManager.GetString("TachoStateDriverCardPresentCanLogValue", resourceCulture);
            }
        }
        
        public static string TachoStateTripMileageCanLogValue {
            get {
                return ResourceManager.GetString("TachoStateTripMileageCanLogValue", resourceCulture);
            }
        }
        
        public static string TachoStateVehicleMileageCanLogValue {
            get {
                return ResourceManager.GetString("TachoStateVehicleMileageCanLogValue", resourceCulture);
            }
        }
        
        public static string menu_Allow {
            get {
                return ResourceManager.GetString("menu_Allow", resourceCulture);
            }
        }
        
        public static string menu_Connection {
            get {
                return ResourceManager.GetString("menu_Connection", resourceCulture);
            }
        }
        
        public static string menu_Deny {
            get {
                return ResourceManager.GetString("menu_Deny", resourceCulture);
            }
        }
        
        public static string menu_Options {
            get {
                return ResourceManager.GetString("menu_Options", resourceCulture);
            }
        }
        
        public static string ConnecionType {
            get {
                return ResourceManager.GetString("ConnecionType", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_ActivateDemoButton {
            get {
                return ResourceManager.GetString("ActivationProductPage_ActivateDemoButton", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_ActivateDemoButtonToolTip {
            get {
                return ResourceManager.GetString("ActivationProductPage_ActivateDemoButtonToolTip", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_ActivateProductButton {
            get {
                return ResourceManager.GetString("ActivationProductPage_ActivateProductButton", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_ActivateProductButtonToolTip {
            get {
                return ResourceManager.GetString("ActivationProductPage_ActivateProductButtonToolTip", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_AlreadyActivatedProducts_Expander {
            get {
                return ResourceManager.GetString("ActivationProductPage_AlreadyActivatedProducts_Expander", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_CountOfAvailableForActivationDataGridColumn {
            get {
                return ResourceManager.GetString("ActivationProductPage_CountOfAvailableForActivationDataGridColumn", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_DemoActivationBusyIndicatorTitle {
            get {
                return ResourceManager.GetString("ActivationProductPage_DemoActivationBusyIndicatorTitle", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_DidNotActivatedOnDeviceProducts_Expander {
            get {
                return ResourceManager.GetString("ActivationProductPage_DidNotActivatedOnDeviceProducts_Expander", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_Header {
            get {
                return ResourceManager.GetString("ActivationProductPage_Header", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_HeaderAnnotation {
            get {
                return ResourceManager.GetString("ActivationProductPage_HeaderAnnotation", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_IsAlreadyActivatedDataGridColumn {
            get {
                return ResourceManager.GetString("ActivationProductPage_IsAlreadyActivatedDataGridColumn", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_PageName {
            get {
                return ResourceManager.GetString("ActivationProductPage_PageName", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_ProductActivationBusyIndicatorTitle {
            get {
                return ResourceManager.GetString("ActivationProductPage_ProductActivationBusyIndicatorTitle", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_ProductCodeDataGridColumn {
            get {
                return ResourceManager.GetString("ActivationProductPage_ProductCodeDataGridColumn", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_ProductDataGridColumn {
            get {
                return ResourceManager.GetString("ActivationProductPage_ProductDataGridColumn", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_RestoreProductsBusyIndicatorTitle {
            get {
                return ResourceManager.GetString("ActivationProductPage_RestoreProductsBusyIndicatorTitle", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_RestoreProductsButton {
            get {
                return ResourceManager.GetString("ActivationProductPage_RestoreProductsButton", resourceCulture);
            }
        }
        
        public static string ActivationProductPage_RestoreProductsButtonToolTip {
            get {
                return ResourceManager.GetString("ActivationProductPage_RestoreProductsButtonToolTip", resourceCulture);
            }
        }
        
        public static string btn_Back {
            get {
                return ResourceManager.GetString("btn_Back", resourceCulture);
            }
        }
        
        public static string btn_BackToolTip {
            get {
                return ResourceManager.GetString("btn_BackToolTip", resourceCulture);
            }
        }
        
        public static string btn_Cancel {
            get {
                return ResourceManager.GetString("btn_Cancel", resourceCulture);
            }
        }
        
        public static string btn_CancelToolTip {
            get {
                return ResourceManager.GetString("btn_CancelToolTip", resourceCulture);
            }
        }
        
        public static string btn_Next {
            get {
                return ResourceManager.GetString("btn_Next", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_BusyIndicatorLegend {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_BusyIndicatorLegend", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_DeviceCardAlreadyActivatedProductsTextBlock {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_DeviceCardAlreadyActivatedProductsTextBlock", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_DeviceCardDeviceUid {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_DeviceCardDeviceUid", resourceCulture);
            }
        }
        
        public static string text_FirmwareVersion {
            get {
                return ResourceManager.GetString("text_FirmwareVersion", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_DeviceCardIpAddress {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_DeviceCardIpAddress", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_DeviceTypeDataGridColumn {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_DeviceTypeDataGridColumn", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_Header {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_Header", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_HeaderAnnotation {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_HeaderAnnotation", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_PageName {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_PageName", resourceCulture);
            }
        }
        
        public static string ConnectToDevicePage_SelectedDeviceTextBlock {
            get {
                return ResourceManager.GetString("ConnectToDevicePage_SelectedDeviceTextBlock", resourceCulture);
            }
        }
        
        public static string DeviceLicensesInfoPage_AlsoYouCanBuyTextBlock {
            get {
                return ResourceManager.GetString("DeviceLicensesInfoPage_AlsoYouCanBuyTextBlock", resourceCulture);
            }
        }
        
        public static string DeviceLicensesInfoPage_Header {
            get {
                return ResourceManager.GetString("DeviceLicensesInfoPage_Header", resourceCulture);
            }
        }
        
        public static string DeviceLicensesInfoPage_HeaderAnnotation {
            get {
                return ResourceManager.GetString("DeviceLicensesInfoPage_HeaderAnnotation", resourceCulture);
            }
        }
        
        public static string DeviceLicensesInfoPage_LicenseKeyDataGridColumn {
            get {
                return ResourceManager.GetString("DeviceLicensesInfoPage_LicenseKeyDataGridColumn", resourceCulture);
            }
        }
        
        public static string DeviceLicensesInfoPage_PageName {
            get {
                return ResourceManager.GetString("DeviceLicensesInfoPage_PageName", resourceCulture);
            }
        }
        
        public static string DeviceLicensesInfoPage_ProductCodeDataGridColumn {
            get {
                return ResourceManager.GetString("DeviceLicensesInfoPage_ProductCodeDataGridColumn", resourceCulture);
            }
        }
        
        public static string DeviceLicensesInfoPage_ProductDataGridColumn {
            get {
                return ResourceManager.GetString("DeviceLicensesInfoPage_ProductDataGridColumn", resourceCulture);
            }
        }
        
        public static string DeviceLicensesInfoPage_RowDetailsDataGridAnnotation {
            get {
                return ResourceManager.GetString("DeviceLicensesInfoPage_RowDetailsDataGridAnnotation", resourceCulture);
            }
        }
        
        public static string GPS_Use {
            get {
                return ResourceManager.GetString("GPS_Use", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_DateOfLicenseCreationTextBlock {
            get {
                return ResourceManager.GetString("LicenseInfoPage_DateOfLicenseCreationTextBlock", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_DateOfLicenseLastEditTextBlock {
            get {
                return ResourceManager.GetString("LicenseInfoPage_DateOfLicenseLastEditTextBlock", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_Header {
            get {
                return ResourceManager.GetString("LicenseInfoPage_Header", resourceCulture);
            }
        }
        
        public static string txtEnabled {
            get {
                return ResourceManager.GetString("txtEnabled", resourceCulture);
            }
        }
        
        public static string txtEnable {
            get {
                return ResourceManager.GetString("txtEnable", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_LicenseOwnerTextBlock {
            get {
                return ResourceManager.GetString("LicenseInfoPage_LicenseOwnerTextBlock", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_PageName {
            get {
                return ResourceManager.GetString("LicenseInfoPage_PageName", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_ProductCodeDataGridColumn {
            get {
                return ResourceManager.GetString("LicenseInfoPage_ProductCodeDataGridColumn", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_ProductDataGridColumn {
            get {
                return ResourceManager.GetString("LicenseInfoPage_ProductDataGridColumn", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_ProductQuantityDataGridColumn {
            get {
                return ResourceManager.GetString("LicenseInfoPage_ProductQuantityDataGridColumn", resourceCulture);
            }
        }
        
        public static string LicenseInfoPage_ProductRemnantDataGridColumn {
            get {
                return ResourceManager.GetString("LicenseInfoPage_ProductRemnantDataGridColumn", resourceCulture);
            }
        }
        
        public static string mi_EnglishLanguage {
            get {
                return ResourceManager.GetString("mi_EnglishLanguage", resourceCulture);
            }
        }
        
        public static string mi_RussianLanguage {
            get {
                return ResourceManager.GetString("mi_RussianLanguage", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivateDemoResult_Failed {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivateDemoResult_Failed", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivateDemoResult_Success {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivateDemoResult_Success", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivateScenarioAnnotation {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivateScenarioAnnotation", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivateScenarioRadioButton {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivateScenarioRadioButton", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivateScenarioSubmitLicenseKey {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivateScenarioSubmitLicenseKey", resourceCulture);
            }
        }
        
        public static string _msg_device_Error {
            get {
                return ResourceManager.GetString("_msg_device_Error", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivationErrorReason_Hyperlink {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivationErrorReason_Hyperlink", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivationErrorReason_ServiceIsNotAvailable {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivationErrorReason_ServiceIsNotAvailable", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivationErrorReason_ServiceSideError {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivationErrorReason_ServiceSideError", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivationError_FirmwareSolutionWay {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivationError_FirmwareSolutionWay", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivationError_SupportSolutionWay {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivationError_SupportSolutionWay", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivationProductResult_Failed {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivationProductResult_Failed", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_ActivationProductResult_Success {
            get {
                return ResourceManager.GetString("SelectScenarioPage_ActivationProductResult_Success", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_DeviceErrorCode_NotExistsErrorCode {
            get {
                return ResourceManager.GetString("SelectScenarioPage_DeviceErrorCode_NotExistsErrorCode", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_HeaderAnnotation {
            get {
                return ResourceManager.GetString("SelectScenarioPage_HeaderAnnotation", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_LicenseKeyValidationResult_KeyFits {
            get {
                return ResourceManager.GetString("SelectScenarioPage_LicenseKeyValidationResult_KeyFits", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_LicenseKeyValidationResult_KeyNotFits {
            get {
                return ResourceManager.GetString("SelectScenarioPage_LicenseKeyValidationResult_KeyNotFits", resourceCulture);
            }
        }
        
        public static string SelectScenarioPage_LookProductsScenarioAnnotation {
            get {
                return ResourceManager.GetString("SelectScenarioPage_LookProductsScenarioAnnotation", resourceCulture);
            }
        }
    }
}

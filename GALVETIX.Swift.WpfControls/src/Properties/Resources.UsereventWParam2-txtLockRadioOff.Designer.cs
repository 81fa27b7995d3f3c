namespace GALVETIX.Swift.WpfControls.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string UsereventWParam2 {
            get {
                return ResourceManager.GetString("UsereventWParam2", resourceCulture);
            }
        }
        
        public static string UsereventWParam3 {
            get {
                return ResourceManager.GetString("UsereventWParam3", resourceCulture);
            }
        }
        
        public static string UsereventWParam4 {
            get {
                return ResourceManager.GetString("UsereventWParam4", resourceCulture);
            }
        }
        
        public static string iBeaconEventColon {
            get {
                return ResourceManager.GetString("iBeaconEventColon", resourceCulture);
            }
        }
        
        public static string iBeaconFound {
            get {
                return ResourceManager.GetString("iBeaconFound", resourceCulture);
            }
        }
        
        public static string iBeaconLost {
            get {
                return ResourceManager.GetString("iBeaconLost", resourceCulture);
            }
        }
        
        public static string iBeaconMajorIdColon {
            get {
                return ResourceManager.GetString("iBeaconMajorIdColon", resourceCulture);
            }
        }
        
        public static string iBeaconMinorColon {
            get {
                return ResourceManager.GetString("iBeaconMinorColon", resourceCulture);
            }
        }
        
        public static string SwiftElBconEventModule {
            get {
                return ResourceManager.GetString("SwiftElBconEventModule", resourceCulture);
            }
        }
        
        public static string txtSendCommandFun {
            get {
                return ResourceManager.GetString("txtSendCommandFun", resourceCulture);
            }
        }
        
        public static string Pin1 {
            get {
                return ResourceManager.GetString("Pin1", resourceCulture);
            }
        }
        
        public static string Pin2 {
            get {
                return ResourceManager.GetString("Pin2", resourceCulture);
            }
        }
        
        public static string Pin3 {
            get {
                return ResourceManager.GetString("Pin3", resourceCulture);
            }
        }
        
        public static string Pin4 {
            get {
                return ResourceManager.GetString("Pin4", resourceCulture);
            }
        }
        
        public static string Pin5 {
            get {
                return ResourceManager.GetString("Pin5", resourceCulture);
            }
        }
        
        public static string Pin6 {
            get {
                return ResourceManager.GetString("Pin6", resourceCulture);
            }
        }
        
        public static string Pin7 {
            get {
                return ResourceManager.GetString("Pin7", resourceCulture);
            }
        }
        
        public static string Pin8 {
            get {
                return ResourceManager.GetString("Pin8", resourceCulture);
            }
        }
        
        public static string PinsSwitchCondition {
            get {
                return ResourceManager.GetString("PinsSwitchCondition", resourceCulture);
            }
        }
        
        public static string PinsTurnOffCondition {
            get {
                return ResourceManager.GetString("PinsTurnOffCondition", resourceCulture);
            }
        }
        
        public static string PinsTurnOnCondition {
            get {
                return ResourceManager.GetString("PinsTurnOnCondition", resourceCulture);
            }
        }
        
        public static string PoutColon {
            get {
                return ResourceManager.GetString("PoutColon", resourceCulture);
            }
        }
        
        public static string SwiftElTelemetryEventModule {
            get {
                return ResourceManager.GetString("SwiftElTelemetryEventModule", resourceCulture);
            }
        }
        
        public static string PinOutputClear {
            get {
                return ResourceManager.GetString("PinOutputClear", resourceCulture);
            }
        }
        
        public static string PinOutputSet {
            get {
                return ResourceManager.GetString("PinOutputSet", resourceCulture);
            }
        }
        
        public static string PinOutputSetFun {
            get {
                return ResourceManager.GetString("PinOutputSetFun", resourceCulture);
            }
        }
        
        public static string PinOutputToggle {
            get {
                return ResourceManager.GetString("PinOutputToggle", resourceCulture);
            }
        }
        
        public static string TextAlignmentCenter {
            get {
                return ResourceManager.GetString("TextAlignmentCenter", resourceCulture);
            }
        }
        
        public static string TextAlignmentFull {
            get {
                return ResourceManager.GetString("TextAlignmentFull", resourceCulture);
            }
        }
        
        public static string TextAlignmentLeft {
            get {
                return ResourceManager.GetString("TextAlignmentLeft", resourceCulture);
            }
        }
        
        public static string TextAlignmentRigth {
            get {
                return ResourceManager.GetString("TextAlignmentRigth", resourceCulture);
            }
        }
        
        public static string TextAlignmentScroll {
            get {
                return ResourceManager.GetString("TextAlignmentScroll", resourceCulture);
            }
        }
        
        public static string TextFontBold {
            get {
                return ResourceManager.GetString("TextFontBold", resourceCulture);
            }
        }
        
        public static string TextFontNormal {
            get {
                return ResourceManager.GetString("TextFontNormal", resourceCulture);
            }
        }
        
        public static string TextAlignmentColon {
            get {
                return ResourceManager.GetString("TextAlignmentColon", resourceCulture);
            }
        }
        
        public static string TextFontColon {
            get {
                return ResourceManager.GetString("TextFontColon", resourceCulture);
            }
        }
        
        public static string txtInput {
            get {
                return ResourceManager.GetString("txtInput", resourceCulture);
            }
        }
        
        public static string BrightnessDecrease {
            get {
                return ResourceManager.GetString("BrightnessDecrease", resourceCulture);
            }
        }
        
        public static string BrightnessGoToMax {
            get {
                return ResourceManager.GetString("BrightnessGoToMax", resourceCulture);
            }
        }
        
        public static string BrightnessGoToMin {
            get {
                return ResourceManager.GetString("BrightnessGoToMin", resourceCulture);
            }
        }
        
        public static string BrightnessIncrease {
            get {
                return ResourceManager.GetString("BrightnessIncrease", resourceCulture);
            }
        }
        
        public static string BrightnessReset {
            get {
                return ResourceManager.GetString("BrightnessReset", resourceCulture);
            }
        }
        
        public static string BrightnessSetFun {
            get {
                return ResourceManager.GetString("BrightnessSetFun", resourceCulture);
            }
        }
        
        public static string CallEnded {
            get {
                return ResourceManager.GetString("CallEnded", resourceCulture);
            }
        }
        
        public static string CallInProgress {
            get {
                return ResourceManager.GetString("CallInProgress", resourceCulture);
            }
        }
        
        public static string SwiftElCallStatusModule {
            get {
                return ResourceManager.GetString("SwiftElCallStatusModule", resourceCulture);
            }
        }
        
        public static string SwiftElChannelSatusModule {
            get {
                return ResourceManager.GetString("SwiftElChannelSatusModule", resourceCulture);
            }
        }
        
        public static string TxPowerSetFun {
            get {
                return ResourceManager.GetString("TxPowerSetFun", resourceCulture);
            }
        }
        
        public static string DebugEnable {
            get {
                return ResourceManager.GetString("DebugEnable", resourceCulture);
            }
        }

        public static string txtDetails
        {
            get
            {
                return ResourceManager.GetString("txtDetails", resourceCulture);
            }
        }

        public static string txtStep
        {
            get
            {
                return ResourceManager.GetString("txtStep", resourceCulture);
            }
        }

        public static string txtduration
        {
            get
            {
                return ResourceManager.GetString("txtduration", resourceCulture);
            }
        }

        public static string Pout1
        {
            get
            {
                return ResourceManager.GetString("Pout1", resourceCulture);
            }
        }

        public static string Pout2
        {
            get
            {
                return ResourceManager.GetString("Pout2", resourceCulture);
            }
        }

        public static string Pout3
        {
            get
            {
                return ResourceManager.GetString("Pout3", resourceCulture);
            }
        }

        public static string Pout4
        {
            get
            {
                return ResourceManager.GetString("Pout4", resourceCulture);
            }
        }

        public static string Pout5
        {
            get
            {
                return ResourceManager.GetString("Pout5", resourceCulture);
            }
        }

        public static string Pout6
        {
            get
            {
                return ResourceManager.GetString("Pout6", resourceCulture);
            }
        }

        public static string Pout7
        {
            get
            {
                return ResourceManager.GetString("Pout7", resourceCulture);
            }
        }

        public static string SwiftElFuncIncreaseReportPriority
        {
            get
            {
                return ResourceManager.GetString("SwiftElFuncIncreaseReportPriority", resourceCulture);
            }
        }

        public static string txtSendReportRalreNex
        {
            get
            {
                return ResourceManager.GetString("txtSendReportRalreNex", resourceCulture);
            }
        }

        public static string txtYouCanNotDeleteSingleStep
        {
            get
            {
                return ResourceManager.GetString("txtYouCanNotDeleteSingleStep", resourceCulture);
            }
        }

        public static string txtTypeColon
        {
            get
            {
                return ResourceManager.GetString("txtTypeColon", resourceCulture);
            }
        }

        public static string txtAction_DisplayText_Template
        {
            get
            {
                return ResourceManager.GetString("txtAction_DisplayText_Template", resourceCulture);
            }
        }

        public static string Tone1
        {
            get
            {
                return ResourceManager.GetString("Tone1", resourceCulture);
            }
        }

        public static string Tone10
        {
            get
            {
                return ResourceManager.GetString("Tone10", resourceCulture);
            }
        }

        public static string Tone2
        {
            get
            {
                return ResourceManager.GetString("Tone2", resourceCulture);
            }
        }

        public static string Tone3
        {
            get
            {
                return ResourceManager.GetString("Tone3", resourceCulture);
            }
        }

        public static string Tone4
        {
            get
            {
                return ResourceManager.GetString("Tone4", resourceCulture);
            }
        }

        public static string Tone5
        {
            get
            {
                return ResourceManager.GetString("Tone5", resourceCulture);
            }
        }

        public static string Tone6
        {
            get
            {
                return ResourceManager.GetString("Tone6", resourceCulture);
            }
        }

        public static string Tone7
        {
            get
            {
                return ResourceManager.GetString("Tone7", resourceCulture);
            }
        }

        public static string Tone8
        {
            get
            {
                return ResourceManager.GetString("Tone8", resourceCulture);
            }
        }

        public static string Tone9
        {
            get
            {
                return ResourceManager.GetString("Tone9", resourceCulture);
            }
        }

        public static string ToneTest1
        {
            get
            {
                return ResourceManager.GetString("ToneTest1", resourceCulture);
            }
        }

        public static string ToneTest2
        {
            get
            {
                return ResourceManager.GetString("ToneTest2", resourceCulture);
            }
        }

        public static string ToneTest3
        {
            get
            {
                return ResourceManager.GetString("ToneTest3", resourceCulture);
            }
        }

        public static string ToneTest4
        {
            get
            {
                return ResourceManager.GetString("ToneTest4", resourceCulture);
            }
        }

        public static string txtOnTheLine
        {
            get
            {
                return ResourceManager.GetString("txtOnTheLine", resourceCulture);
            }
        }

        public static string txtOfTheScreen {
            get {
                return ResourceManager.GetString("txtOfTheScreen", resourceCulture);
            }
        }
        
        public static string LoneWorkerPause {
            get {
                return ResourceManager.GetString("LoneWorkerPause", resourceCulture);
            }
        }
        
        public static string ManDownPause {
            get {
                return ResourceManager.GetString("ManDownPause", resourceCulture);
            }
        }
        
        public static string RegionBorderCrossedPause {
            get {
                return ResourceManager.GetString("RegionBorderCrossedPause", resourceCulture);
            }
        }
        
        public static string WiFiStatusPause {
            get {
                return ResourceManager.GetString("WiFiStatusPause", resourceCulture);
            }
        }
        
        public static string txtOnLine {
            get {
                return ResourceManager.GetString("txtOnLine", resourceCulture);
            }
        }
        
        public static string txtPlayCapital {
            get {
                return ResourceManager.GetString("txtPlayCapital", resourceCulture);
            }
        }
        
        public static string txtToneXCapital {
            get {
                return ResourceManager.GetString("txtToneXCapital", resourceCulture);
            }
        }
        
        public static string txtThroughSpeaker {
            get {
                return ResourceManager.GetString("txtThroughSpeaker", resourceCulture);
            }
        }
        
        public static string txtSendAlarm {
            get {
                return ResourceManager.GetString("txtSendAlarm", resourceCulture);
            }
        }
        
        public static string txtAlarmToRalreNexServer {
            get {
                return ResourceManager.GetString("txtAlarmToRalreNexServer", resourceCulture);
            }
        }
        
        public static string txtSendTextMsgCapital {
            get {
                return ResourceManager.GetString("txtSendTextMsgCapital", resourceCulture);
            }
        }
        
        public static string txtToRadioX {
            get {
                return ResourceManager.GetString("txtToRadioX", resourceCulture);
            }
        }
        
        public static string txtToRadioGroupX {
            get {
                return ResourceManager.GetString("txtToRadioGroupX", resourceCulture);
            }
        }
        
        public static string txtSetRadioScreenBrightnessCapital {
            get {
                return ResourceManager.GetString("txtSetRadioScreenBrightnessCapital", resourceCulture);
            }
        }
        
        public static string txtSetRadioScreenBrightness {
            get {
                return ResourceManager.GetString("txtSetRadioScreenBrightness", resourceCulture);
            }
        }
        
        public static string txtSwitchRadioToZoneChannel {
            get {
                return ResourceManager.GetString("txtSwitchRadioToZoneChannel", resourceCulture);
            }
        }
        
        public static string txt_channel {
            get {
                return ResourceManager.GetString("txt_channel", resourceCulture);
            }
        }
        
        public static string txtActivateReportProfileCapital {
            get {
                return ResourceManager.GetString("txtActivateReportProfileCapital", resourceCulture);
            }
        }
        
        public static string txtSetRadioTransmissionPowerCapital {
            get {
                return ResourceManager.GetString("txtSetRadioTransmissionPowerCapital", resourceCulture);
            }
        }
        
        public static string txtLowCapital {
            get {
                return ResourceManager.GetString("txtLowCapital", resourceCulture);
            }
        }
        
        public static string txtHighCapital {
            get {
                return ResourceManager.GetString("txtHighCapital", resourceCulture);
            }
        }
        
        public static string txtActivateNetworkProfile {
            get {
                return ResourceManager.GetString("txtActivateNetworkProfile", resourceCulture);
            }
        }
        
        public static string txtSendReportCapital {
            get {
                return ResourceManager.GetString("txtSendReportCapital", resourceCulture);
            }
        }
        
        public static string txtWithInterrupt {
            get {
                return ResourceManager.GetString("txtWithInterrupt", resourceCulture);
            }
        }
        
        public static string txtSendCapital {
            get {
                return ResourceManager.GetString("txtSendCapital", resourceCulture);
            }
        }
        
        public static string txtWithParameter {
            get {
                return ResourceManager.GetString("txtWithParameter", resourceCulture);
            }
        }
        
        public static string txtWithParameters {
            get {
                return ResourceManager.GetString("txtWithParameters", resourceCulture);
            }
        }
        
        public static string txtOutputParam {
            get {
                return ResourceManager.GetString("txtOutputParam", resourceCulture);
            }
        }
        
        public static string txtOfTelemetry {
            get {
                return ResourceManager.GetString("txtOfTelemetry", resourceCulture);
            }
        }
        
        public static string Brightness {
            get {
                return ResourceManager.GetString("Brightness", resourceCulture);
            }
        }
        
        public static string PinAction {
            get {
                return ResourceManager.GetString("PinAction", resourceCulture);
            }
        }
        
        public static string Power {
            get {
                return ResourceManager.GetString("Power", resourceCulture);
            }
        }
        
        public static string WiFiConnected {
            get {
                return ResourceManager.GetString("WiFiConnected", resourceCulture);
            }
        }
        
        public static string WiFiDisconnected {
            get {
                return ResourceManager.GetString("WiFiDisconnected", resourceCulture);
            }
        }
        
        public static string txtPlayToneColon {
            get {
                return ResourceManager.GetString("txtPlayToneColon", resourceCulture);
            }
        }
        
        public static string txtToneTypeColon {
            get {
                return ResourceManager.GetString("txtToneTypeColon", resourceCulture);
            }
        }
        
        public static string txtMomentary {
            get {
                return ResourceManager.GetString("txtMomentary", resourceCulture);
            }
        }
        
        public static string txtRepetitive {
            get {
                return ResourceManager.GetString("txtRepetitive", resourceCulture);
            }
        }
        
        public static string txtVolumeShiftColon {
            get {
                return ResourceManager.GetString("txtVolumeShiftColon", resourceCulture);
            }
        }
        
        public static string txtInRadiostation {
            get {
                return ResourceManager.GetString("txtInRadiostation", resourceCulture);
            }
        }
        
        public static string txtActivateCapital {
            get {
                return ResourceManager.GetString("txtActivateCapital", resourceCulture);
            }
        }
        
        public static string txtImmidiatelyWithParams {
            get {
                return ResourceManager.GetString("txtImmidiatelyWithParams", resourceCulture);
            }
        }
        
        public static string txtSendReport {
            get {
                return ResourceManager.GetString("txtSendReport", resourceCulture);
            }
        }
        
        public static string txtToRalreNex {
            get {
                return ResourceManager.GetString("txtToRalreNex", resourceCulture);
            }
        }
        
        public static string txtEventType {
            get {
                return ResourceManager.GetString("txtEventType", resourceCulture);
            }
        }
        
        public static string txtCondition1 {
            get {
                return ResourceManager.GetString("txtCondition1", resourceCulture);
            }
        }
        
        public static string txtTrigger {
            get {
                return ResourceManager.GetString("txtTrigger", resourceCulture);
            }
        }
        
        public static string txtCondition3 {
            get {
                return ResourceManager.GetString("txtCondition3", resourceCulture);
            }
        }
        
        public static string txtDisable {
            get {
                return ResourceManager.GetString("txtDisable", resourceCulture);
            }
        }
        
        public static string ButtonShortPress {
            get {
                return ResourceManager.GetString("ButtonShortPress", resourceCulture);
            }
        }
        
        public static string txtDeActivateAlarmOnRadio {
            get {
                return ResourceManager.GetString("txtDeActivateAlarmOnRadio", resourceCulture);
            }
        }
        
        public static string txtDeactivateCapital {
            get {
                return ResourceManager.GetString("txtDeactivateCapital", resourceCulture);
            }
        }
        
        public static string txtInfoManDownEvent {
            get {
                return ResourceManager.GetString("txtInfoManDownEvent", resourceCulture);
            }
        }
        
        public static string txtInfoLoneWorkerEvent {
            get {
                return ResourceManager.GetString("txtInfoLoneWorkerEvent", resourceCulture);
            }
        }
        
        public static string txtInfoNoMovementEvent {
            get {
                return ResourceManager.GetString("txtInfoNoMovementEvent", resourceCulture);
            }
        }
        
        public static string txtInfoCrashDetectEvent {
            get {
                return ResourceManager.GetString("txtInfoCrashDetectEvent", resourceCulture);
            }
        }
        
        public static string txtInfoWiFiNetworkEvent {
            get {
                return ResourceManager.GetString("txtInfoWiFiNetworkEvent", resourceCulture);
            }
        }
        
        public static string txtInfoTelemetryEvent {
            get {
                return ResourceManager.GetString("txtInfoTelemetryEvent", resourceCulture);
            }
        }
        
        public static string txtInfoGeofencingEvent {
            get {
                return ResourceManager.GetString("txtInfoGeofencingEvent", resourceCulture);
            }
        }
        
        public static string txtInfoChannelChangeEvent {
            get {
                return ResourceManager.GetString("txtInfoChannelChangeEvent", resourceCulture);
            }
        }
        
        public static string txtInfoRadioButtonEvent {
            get {
                return ResourceManager.GetString("txtInfoRadioButtonEvent", resourceCulture);
            }
        }
        
        public static string txtInfoIncomingCallEvent {
            get {
                return ResourceManager.GetString("txtInfoIncomingCallEvent", resourceCulture);
            }
        }
        
        public static string txtInfoiBeaconEvent {
            get {
                return ResourceManager.GetString("txtInfoiBeaconEvent", resourceCulture);
            }
        }
        
        public static string txtInfoSwiftEvent {
            get {
                return ResourceManager.GetString("txtInfoSwiftEvent", resourceCulture);
            }
        }
        
        public static string txtInfoRadioOnEvent {
            get {
                return ResourceManager.GetString("txtInfoRadioOnEvent", resourceCulture);
            }
        }
        
        public static string txtInfoCallStatusModule {
            get {
                return ResourceManager.GetString("txtInfoCallStatusModule", resourceCulture);
            }
        }
        
        public static string txtInfoChannelSatusModule {
            get {
                return ResourceManager.GetString("txtInfoChannelSatusModule", resourceCulture);
            }
        }
        
        public static string txtInfoStartOfDevice {
            get {
                return ResourceManager.GetString("txtInfoStartOfDevice", resourceCulture);
            }
        }
        
        public static string txtInfoUserEventModule {
            get {
                return ResourceManager.GetString("txtInfoUserEventModule", resourceCulture);
            }
        }
        
        public static string SwiftElRolloverdetectModule {
            get {
                return ResourceManager.GetString("SwiftElRolloverdetectModule", resourceCulture);
            }
        }
        
        public static string txtEvenParity {
            get {
                return ResourceManager.GetString("txtEvenParity", resourceCulture);
            }
        }
        
        public static string txtOddParity {
            get {
                return ResourceManager.GetString("txtOddParity", resourceCulture);
            }
        }
        
        public static string txtSpaceParity {
            get {
                return ResourceManager.GetString("txtSpaceParity", resourceCulture);
            }
        }
        
        public static string txtMarkParity {
            get {
                return ResourceManager.GetString("txtMarkParity", resourceCulture);
            }
        }
        
        public static string txtNoParity {
            get {
                return ResourceManager.GetString("txtNoParity", resourceCulture);
            }
        }
        
        public static string txtGeofencingConditionTitle {
            get {
                return ResourceManager.GetString("txtGeofencingConditionTitle", resourceCulture);
            }
        }
        
        public static string txtCondition4 {
            get {
                return ResourceManager.GetString("txtCondition4", resourceCulture);
            }
        }
        
        public static string txtIn {
            get {
                return ResourceManager.GetString("txtIn", resourceCulture);
            }
        }
        
        public static string txtOut {
            get {
                return ResourceManager.GetString("txtOut", resourceCulture);
            }
        }
        
        public static string txtNotAssigned {
            get {
                return ResourceManager.GetString("txtNotAssigned", resourceCulture);
            }
        }
        
        public static string txtInRegion {
            get {
                return ResourceManager.GetString("txtInRegion", resourceCulture);
            }
        }
        
        public static string txtOutOfRegion {
            get {
                return ResourceManager.GetString("txtOutOfRegion", resourceCulture);
            }
        }
        
        public static string txtInfoRolloverDetection {
            get {
                return ResourceManager.GetString("txtInfoRolloverDetection", resourceCulture);
            }
        }
        
        public static string txtInsufficientQuantityPoints {
            get {
                return ResourceManager.GetString("txtInsufficientQuantityPoints", resourceCulture);
            }
        }
        
        public static string txtRegionIsTooLarge65 {
            get {
                return ResourceManager.GetString("txtRegionIsTooLarge65", resourceCulture);
            }
        }
        
        public static string A200 {
            get {
                return ResourceManager.GetString("A200", resourceCulture);
            }
        }
        
        public static string Ob {
            get {
                return ResourceManager.GetString("Ob", resourceCulture);
            }
        }
        
        public static string txtDt200 {
            get {
                return ResourceManager.GetString("txtDt200", resourceCulture);
            }
        }
        
        public static string A200Ob {
            get {
                return ResourceManager.GetString("A200Ob", resourceCulture);
            }
        }
        
        public static string IpPerepherial {
            get {
                return ResourceManager.GetString("IpPerepherial", resourceCulture);
            }
        }
        
        public static string NonIpPerepherial {
            get {
                return ResourceManager.GetString("NonIpPerepherial", resourceCulture);
            }
        }
        
        public static string OptionalBoard {
            get {
                return ResourceManager.GetString("OptionalBoard", resourceCulture);
            }
        }
        
        public static string txtNoCallFeature {
            get {
                return ResourceManager.GetString("txtNoCallFeature", resourceCulture);
            }
        }
        
        public static string txtSelectiveCall {
            get {
                return ResourceManager.GetString("txtSelectiveCall", resourceCulture);
            }
        }
        
        public static string txtCallAlert {
            get {
                return ResourceManager.GetString("txtCallAlert", resourceCulture);
            }
        }
        
        public static string txtPrivateCall {
            get {
                return ResourceManager.GetString("txtPrivateCall", resourceCulture);
            }
        }
        
        public static string txtPrivatePhoneCall {
            get {
                return ResourceManager.GetString("txtPrivatePhoneCall", resourceCulture);
            }
        }
        
        public static string txtGroupCall {
            get {
                return ResourceManager.GetString("txtGroupCall", resourceCulture);
            }
        }
        
        public static string txtDispatchCall {
            get {
                return ResourceManager.GetString("txtDispatchCall", resourceCulture);
            }
        }
        
        public static string txtCallAlertWithVoice {
            get {
                return ResourceManager.GetString("txtCallAlertWithVoice", resourceCulture);
            }
        }
        
        public static string txtTelegramCall {
            get {
                return ResourceManager.GetString("txtTelegramCall", resourceCulture);
            }
        }
        
        public static string txtGroupPhoneCall {
            get {
                return ResourceManager.GetString("txtGroupPhoneCall", resourceCulture);
            }
        }
        
        public static string txtBroadcastCall {
            get {
                return ResourceManager.GetString("txtBroadcastCall", resourceCulture);
            }
        }
        
        public static string txtReadMemory {
            get {
                return ResourceManager.GetString("txtReadMemory", resourceCulture);
            }
        }
        
        public static string txtOutOfRangeValue {
            get {
                return ResourceManager.GetString("txtOutOfRangeValue", resourceCulture);
            }
        }
        
        public static string txtReadSessionsList {
            get {
                return ResourceManager.GetString("txtReadSessionsList", resourceCulture);
            }
        }
        
        public static string txtFrom {
            get {
                return ResourceManager.GetString("txtFrom", resourceCulture);
            }
        }
        
        public static string txtTo {
            get {
                return ResourceManager.GetString("txtTo", resourceCulture);
            }
        }
        
        public static string txtSessionsList {
            get {
                return ResourceManager.GetString("txtSessionsList", resourceCulture);
            }
        }
        
        public static string txtCalls {
            get {
                return ResourceManager.GetString("txtCalls", resourceCulture);
            }
        }
        
        public static string txtSessions {
            get {
                return ResourceManager.GetString("txtSessions", resourceCulture);
            }
        }
        
        public static string txtCallDateTime {
            get {
                return ResourceManager.GetString("txtCallDateTime", resourceCulture);
            }
        }
        
        public static string txtCallType {
            get {
                return ResourceManager.GetString("txtCallType", resourceCulture);
            }
        }
        
        public static string txtCallingSubscriber {
            get {
                return ResourceManager.GetString("txtCallingSubscriber", resourceCulture);
            }
        }
        
        public static string txtCalledSubscriber {
            get {
                return ResourceManager.GetString("txtCalledSubscriber", resourceCulture);
            }
        }
        
        public static string txtDurationD {
            get {
                return ResourceManager.GetString("txtDurationD", resourceCulture);
            }
        }
        
        public static string VoiceRecording {
            get {
                return ResourceManager.GetString("VoiceRecording", resourceCulture);
            }
        }
        
        public static string txtNoSessionsFound {
            get {
                return ResourceManager.GetString("txtNoSessionsFound", resourceCulture);
            }
        }
        
        public static string txtSaveDots {
            get {
                return ResourceManager.GetString("txtSaveDots", resourceCulture);
            }
        }
        
        public static string txtLoadingDots {
            get {
                return ResourceManager.GetString("txtLoadingDots", resourceCulture);
            }
        }
        
        public static string txtLastDay {
            get {
                return ResourceManager.GetString("txtLastDay", resourceCulture);
            }
        }
        
        public static string txtLastWeek {
            get {
                return ResourceManager.GetString("txtLastWeek", resourceCulture);
            }
        }
        
        public static string txtLastMonth {
            get {
                return ResourceManager.GetString("txtLastMonth", resourceCulture);
            }
        }
        
        public static string txtByPeriod {
            get {
                return ResourceManager.GetString("txtByPeriod", resourceCulture);
            }
        }
        
        public static string txtCancelDownloading {
            get {
                return ResourceManager.GetString("txtCancelDownloading", resourceCulture);
            }
        }
        
        public static string txtCancellingDots {
            get {
                return ResourceManager.GetString("txtCancellingDots", resourceCulture);
            }
        }
        
        public static string txtDownload {
            get {
                return ResourceManager.GetString("txtDownload", resourceCulture);
            }
        }
        
        public static string txtState {
            get {
                return ResourceManager.GetString("txtState", resourceCulture);
            }
        }
        
        public static string txtCall {
            get {
                return ResourceManager.GetString("txtCall", resourceCulture);
            }
        }
        
        public static string txtStartDate {
            get {
                return ResourceManager.GetString("txtStartDate", resourceCulture);
            }
        }
        
        public static string txtGroupBySession {
            get {
                return ResourceManager.GetString("txtGroupBySession", resourceCulture);
            }
        }
        
        public static string SwiftElTiedBeaconModule {
            get {
                return ResourceManager.GetString("SwiftElTiedBeaconModule", resourceCulture);
            }
        }
        
        public static string txtId {
            get {
                return ResourceManager.GetString("txtId", resourceCulture);
            }
        }
        
        public static string SwiftElExtFuncLockPui {
            get {
                return ResourceManager.GetString("SwiftElExtFuncLockPui", resourceCulture);
            }
        }
        
        public static string SwiftElExtFuncLockPuiActiveText {
            get {
                return ResourceManager.GetString("SwiftElExtFuncLockPuiActiveText", resourceCulture);
            }
        }
        
        public static string SwiftElExtFuncLockPuiInactiveText {
            get {
                return ResourceManager.GetString("SwiftElExtFuncLockPuiInactiveText", resourceCulture);
            }
        }
        
        public static string ToneSidetone {
            get {
                return ResourceManager.GetString("ToneSidetone", resourceCulture);
            }
        }
        
        public static string ReadingDots {
            get {
                return ResourceManager.GetString("ReadingDots", resourceCulture);
            }
        }
        
        public static string txtCanceled {
            get {
                return ResourceManager.GetString("txtCanceled", resourceCulture);
            }
        }
        
        public static string txtClickToCollapse {
            get {
                return ResourceManager.GetString("txtClickToCollapse", resourceCulture);
            }
        }
        
        public static string txtClickToExpand {
            get {
                return ResourceManager.GetString("txtClickToExpand", resourceCulture);
            }
        }
        
        public static string txtClickToCollapseAll {
            get {
                return ResourceManager.GetString("txtClickToCollapseAll", resourceCulture);
            }
        }
        
        public static string txtClickToExpandAll {
            get {
                return ResourceManager.GetString("txtClickToExpandAll", resourceCulture);
            }
        }
        
        public static string txtInvalidValue {
            get {
                return ResourceManager.GetString("txtInvalidValue", resourceCulture);
            }
        }
        
        public static string SwiftElConditionGlobalLogical {
            get {
                return ResourceManager.GetString("SwiftElConditionGlobalLogical", resourceCulture);
            }
        }
        
        public static string UserFlagNumber {
            get {
                return ResourceManager.GetString("UserFlagNumber", resourceCulture);
            }
        }
        
        public static string SwiftElFuncUdBitControl {
            get {
                return ResourceManager.GetString("SwiftElFuncUdBitControl", resourceCulture);
            }
        }
        
        public static string txtFlagCondition {
            get {
                return ResourceManager.GetString("txtFlagCondition", resourceCulture);
            }
        }
        
        public static string txtBeaconPresentCondition {
            get {
                return ResourceManager.GetString("txtBeaconPresentCondition", resourceCulture);
            }
        }
        
        public static string txtBeaconMajor {
            get {
                return ResourceManager.GetString("txtBeaconMajor", resourceCulture);
            }
        }
        
        public static string txtBeaconMinor {
            get {
                return ResourceManager.GetString("txtBeaconMinor", resourceCulture);
            }
        }
        
        public static string txtOn {
            get {
                return ResourceManager.GetString("txtOn", resourceCulture);
            }
        }
        
        public static string txtOff {
            get {
                return ResourceManager.GetString("txtOff", resourceCulture);
            }
        }
        
        public static string txtPins {
            get {
                return ResourceManager.GetString("txtPins", resourceCulture);
            }
        }
        
        public static string txtPin {
            get {
                return ResourceManager.GetString("txtPin", resourceCulture);
            }
        }
        
        public static string txtPinAmount {
            get {
                return ResourceManager.GetString("txtPinAmount", resourceCulture);
            }
        }
        
        public static string txtEnableRegions {
            get {
                return ResourceManager.GetString("txtEnableRegions", resourceCulture);
            }
        }
        
        public static string txtGuardInterval {
            get {
                return ResourceManager.GetString("txtGuardInterval", resourceCulture);
            }
        }
        
        public static string txtLockRadioOn {
            get {
                return ResourceManager.GetString("txtLockRadioOn", resourceCulture);
            }
        }
        
        public static string txtLockRadioOff {
            get {
                return ResourceManager.GetString("txtLockRadioOff", resourceCulture);
            }
        }
    }
}

/*
 * Supplies the localized texts for the controls as static string properties. Each property looks
 * up one fixed key through ResourceManager in resourceCulture at the moment it is read. Nothing is
 * kept between reads, so the culture set on the class decides what the next read returns.
 * GetInstalledCultures passes localizationFileTemplate, alone or joined to a folder, to
 * LocalizationStorage and returns the culture list it gets back. UpdateProperties runs
 * UpdatePropertyiesSync either inline or through a dispatcher queue, depending on the thread check
 * it makes.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Resources;
using System.Text;
using System.IO;
using System.Windows.Threading;
using System.Threading;

namespace GALVETIX.Swift.WpfControls.Properties {
    using GALVETIX.Localization;

    public partial class Resources {

		#region public static string Properties 
        /// <summary>
        /// Every property below reads its text through ResourceManager with resourceCulture rather
        /// than the thread's UI culture, so all texts follow the culture chosen for this class.
        /// ResourceManager falls back to the neutral resources when a key is missing for that
        /// culture. It returns null only when the key exists in no culture. Each property reads
        /// afresh on every call, so a later change of resourceCulture shows up on the next read
        /// without any cached copy to clear.
        /// </summary>
        public static string txtMustSpecifyRegion {
            // Besides returning null for a key found in no culture, GetString throws
            // MissingManifestResourceException when no resource set can be found even for the
            // neutral culture. It throws InvalidOperationException when the entry under the key is
            // not a string. Every getter below shares both cases.
            get {
                // The key string must match the property name and the entry in every resource
                // file. Renaming one without the other makes the property return the fallback text
                // or null.
                return ResourceManager.GetString("txtMustSpecifyRegion", resourceCulture);
            }
        }
        /// <summary>
        /// If resourceCulture is null, GetString uses the calling thread's CurrentUICulture. The
        /// texts then follow each thread's UI culture instead of one class-wide choice.
        /// </summary>
        public static string txtPort {
            get {
                // GetString matches keys case-sensitively by default, so "txtPort" and "txtport"
                // would be two different entries. The same holds for every key in this class.
                return ResourceManager.GetString("txtPort", resourceCulture);
            }
        }
        public static string txtTargetDevice {
            get {
                // An empty string stored under a key comes back as an empty string and is not
                // replaced by fallback text. Only a key that is missing from the culture's
                // resource set makes the lookup move on to the parent culture.
                return ResourceManager.GetString("txtTargetDevice", resourceCulture);
            }
        }
        public static string txtActionAct {
            get {
                return ResourceManager.GetString("txtActionAct", resourceCulture);
            }
        }
        public static string txtBeaconPresentConditionTitle {
            get {
                // A caller that keeps the returned string, for example a window title set once,
                // keeps the old language after resourceCulture changes. Only a fresh read of the
                // property gives the new text.
                return ResourceManager.GetString("txtBeaconPresentConditionTitle", resourceCulture);
            }
        }
        public static string txtFlagConditionTitle {
            get {
                return ResourceManager.GetString("txtFlagConditionTitle", resourceCulture);
            }
        }
        public static string txtInputConditionWindowTitle {
            get {
                return ResourceManager.GetString("txtInputConditionWindowTitle", resourceCulture);
            }
        }
        /// <summary>
        /// The five speed unit keys and the four measurement system keys below are separate
        /// entries. A new unit or system needs its own key in each installed language file.
        /// </summary>
        public static string txtSpeedUnit_meter_sec {
            get {
                // These getters return display text only. No conversion between units happens
                // here.
                return ResourceManager.GetString("txtSpeedUnit_meter_sec", resourceCulture);
            }
        }
        public static string txtSpeedUnit_km_hour {
            get {
                return ResourceManager.GetString("txtSpeedUnit_km_hour", resourceCulture);
            }
        }
        public static string txtSpeedUnit_MPH {
            get {
                return ResourceManager.GetString("txtSpeedUnit_MPH", resourceCulture);
            }
        }
        public static string txtSpeedUnit_foot_sec {
            get {
                return ResourceManager.GetString("txtSpeedUnit_foot_sec", resourceCulture);
            }
        }
        public static string txtSpeedUnit_knot {
            get {
                return ResourceManager.GetString("txtSpeedUnit_knot", resourceCulture);
            }
        }
        public static string txtMeasurementSystem {
            get {
                // The label and each system name are separate lookups, and fallback works key by
                // key. A language file that lacks one of them shows that one text in the fallback
                // language while the others stay translated.
                return ResourceManager.GetString("txtMeasurementSystem", resourceCulture);
            }
        }
        public static string txtSystemMetric {
            get {
                return ResourceManager.GetString("txtSystemMetric", resourceCulture);
            }
        }
        public static string txtSystemUS {
            get {
                return ResourceManager.GetString("txtSystemUS", resourceCulture);
            }
        }
        public static string txtSystemNautical_Metric {
            get {
                // txtSystemNautical_Metric and txtSystemNautical_US are complete literal keys. No
                // part of either name is put together at run time, so each needs its own entry.
                return ResourceManager.GetString("txtSystemNautical_Metric", resourceCulture);
            }
        }
        public static string txtSystemNautical_US {
            get {
                return ResourceManager.GetString("txtSystemNautical_US", resourceCulture);
            }
        }
        /// <summary>
        /// The unit acronyms are looked up one key per unit, so each language file can use its own
        /// abbreviation for the same unit.
        /// </summary>
        public static string txtAcronymMetre {
            get {
                return ResourceManager.GetString("txtAcronymMetre", resourceCulture);
            }
        }
        public static string txtAcronymMinute {
            get {
                return ResourceManager.GetString("txtAcronymMinute", resourceCulture);
            }
        }
        public static string txtAcronymMillimetre {
            get {
                return ResourceManager.GetString("txtAcronymMillimetre", resourceCulture);
            }
        }
        public static string txtAcronymDecimetre {
            get {
                return ResourceManager.GetString("txtAcronymDecimetre", resourceCulture);
            }
        }
        public static string txtAcronymCentimetre {
            get {
                return ResourceManager.GetString("txtAcronymCentimetre", resourceCulture);
            }
        }
        public static string txtAcronymKilometre {
            get {
                return ResourceManager.GetString("txtAcronymKilometre", resourceCulture);
            }
        }
        public static string txtAcronymInch {
            get {
                return ResourceManager.GetString("txtAcronymInch", resourceCulture);
            }
        }
        public static string txtAcronymFoot {
            get {
                return ResourceManager.GetString("txtAcronymFoot", resourceCulture);
            }
        }
        public static string txtAcronymYard {
            get {
                return ResourceManager.GetString("txtAcronymYard", resourceCulture);
            }
        }
        public static string txtAcronymStatuteMile {
            get {
                return ResourceManager.GetString("txtAcronymStatuteMile", resourceCulture);
            }
        }
        public static string txtAcronymNauticalMile {
            get {
                return ResourceManager.GetString("txtAcronymNauticalMile", resourceCulture);
            }
        }
        public static string txtAcronymNauticalCable {
            get {
                return ResourceManager.GetString("txtAcronymNauticalCable", resourceCulture);
            }
        }
        public static string txtImport {
            get {
                return ResourceManager.GetString("txtImport", resourceCulture);
            }
        }
        public static string txtExport {
            get {
                return ResourceManager.GetString("txtExport", resourceCulture);
            }
        }
        public static string txtReplaceRegionFromKMLQuestion {
            get {
                return ResourceManager.GetString("txtReplaceRegionFromKMLQuestion", resourceCulture);
            }
        }
        public static string txtFileNotExist {
            get {
                return ResourceManager.GetString("txtFileNotExist", resourceCulture);
            }
        }
        public static string txtRegionsNotFound {
            get {
                return ResourceManager.GetString("txtRegionsNotFound", resourceCulture);
            }
        }
        public static string txtSetFlag {
            get {
                return ResourceManager.GetString("txtSetFlag", resourceCulture);
            }
        }
        public static string txtToggleFlag {
            get {
                return ResourceManager.GetString("txtToggleFlag", resourceCulture);
            }
        }
        /// <summary>
        /// This is a separate key from txtSetFlag, not a case conversion of it. Both entries have
        /// to be kept in every language file.
        /// </summary>
        public static string txtSetFlagUppercase {
            get {
                return ResourceManager.GetString("txtSetFlagUppercase", resourceCulture);
            }
        }
        /// <summary>
        /// This is a separate key from txtToggleFlag and has to be kept alongside it in every
        /// language file.
        /// </summary>
        public static string txtToggleFlagUppercase {
            get {
                return ResourceManager.GetString("txtToggleFlagUppercase", resourceCulture);
            }
        }
        public static string txtToSmallLetter {
            get {
                return ResourceManager.GetString("txtToSmallLetter", resourceCulture);
            }
        }
        /// <summary>
        /// The key name is used as it stands. Changing it means changing the matching entry in
        /// every resource file as well.
        /// </summary>
        public static string txtTo_Russian_Bo {
            get {
                return ResourceManager.GetString("txtTo_Russian_Bo", resourceCulture);
            }
        }
        public static string txtPinOn {
            get {
                return ResourceManager.GetString("txtPinOn", resourceCulture);
            }
        }
        public static string txtPinOff {
            get {
                return ResourceManager.GetString("txtPinOff", resourceCulture);
            }
        }
        public static string iBeaconAssigned {
            get {
                // Keys without the txt prefix are looked up the same way. The prefix means nothing
                // to ResourceManager and is only part of the string that has to match.
                return ResourceManager.GetString("iBeaconAssigned", resourceCulture);
            }
        }
        public static string iBeaconUnassigned {
            get {
                return ResourceManager.GetString("iBeaconUnassigned", resourceCulture);
            }
        }
        public static string txtNewStepRestart {
            get {
                // txtNewStepRestart and txtStepRestart are independent entries, and the lookup
                // never derives one from the other.
                return ResourceManager.GetString("txtNewStepRestart", resourceCulture);
            }
        }
        public static string txtStepRestart {
            get {
                return ResourceManager.GetString("txtStepRestart", resourceCulture);
            }
        }
        public static string txtAddConditionBtn {
            get {
                return ResourceManager.GetString("txtAddConditionBtn", resourceCulture);
            }
        }
        public static string txtSendPueKeyAction {
            get {
                return ResourceManager.GetString("txtSendPueKeyAction", resourceCulture);
            }
        }
        public static string txtPressKey {
            get {
                return ResourceManager.GetString("txtPressKey", resourceCulture);
            }
        }
        public static string txtBttnAccyNoDot {
            get {
                // Each of the three button keys is a literal name. No dot is appended to a base
                // text in code, so each variant needs its own translated entry.
                return ResourceManager.GetString("txtBttnAccyNoDot", resourceCulture);
            }
        }
        public static string txtBttnAccy1Dot {
            get {
                return ResourceManager.GetString("txtBttnAccy1Dot", resourceCulture);
            }
        }
        public static string txtBttnAccy2Dot {
            get {
                return ResourceManager.GetString("txtBttnAccy2Dot", resourceCulture);
            }
        }
        public static string txtTelemetryInput {
            get {
                return ResourceManager.GetString("txtTelemetryInput", resourceCulture);
            }
        }
        public static string txtCheckConditionsToDelete {
            get {
                return ResourceManager.GetString("txtCheckConditionsToDelete", resourceCulture);
            }
        }
        public static string txtDeleteConditionsTitle {
            get {
                return ResourceManager.GetString("txtDeleteConditionsTitle", resourceCulture);
            }
        }
        public static string txtSelectConditionForEditTitle {
            get {
                return ResourceManager.GetString("txtSelectConditionForEditTitle", resourceCulture);
            }
        }
        public static string txtCheckConditionForEdit {
            get {
                return ResourceManager.GetString("txtCheckConditionForEdit", resourceCulture);
            }
        }
        public static string txtiBeaconInRange {
            get {
                return ResourceManager.GetString("txtiBeaconInRange", resourceCulture);
            }
        }
        public static string txtMajor {
            get {
                return ResourceManager.GetString("txtMajor", resourceCulture);
            }
        }
        public static string txtMinor {
            get {
                return ResourceManager.GetString("txtMinor", resourceCulture);
            }
        }
        public static string txtFlagIsOn {
            // The four flag texts use distinct keys, so each language can word "is on" and "on"
            // differently without any change to code.
            get {
                return ResourceManager.GetString("txtFlagIsOn", resourceCulture);
            }
        }
        public static string txtFlagIsOff {
            get {
                return ResourceManager.GetString("txtFlagIsOff", resourceCulture);
            }
        }
        public static string txtFlagOn {
            get {
                return ResourceManager.GetString("txtFlagOn", resourceCulture);
            }
        }
        public static string txtFlagOff {
            get {
                return ResourceManager.GetString("txtFlagOff", resourceCulture);
            }
        }
        public static string txtRegionsIntersectionErrorText {
            get {
                // The error text and its title are two separate reads. Each read uses
                // resourceCulture as it stands at that moment, so a culture change between the two
                // reads would mix languages.
                return ResourceManager.GetString("txtRegionsIntersectionErrorText", resourceCulture);
            }
        }
        public static string txtRegionsIntersectionErrorTitle {
            get {
                return ResourceManager.GetString("txtRegionsIntersectionErrorTitle", resourceCulture);
            }
        }
        /// <summary>
        /// The name marks a placeholder inside the text. Callers fill it in after reading, so
        /// translations must keep that placeholder.
        /// </summary>
        public static string txtRuleNNNisDisabled_EnableRuleQuestion {
            get {
                return ResourceManager.GetString("txtRuleNNNisDisabled_EnableRuleQuestion", resourceCulture);
            }
        }
        /// <summary>
        /// A translation has to keep the same placeholder that callers replace.
        /// </summary>
        public static string txtDoYouWantEnableRuleNNN {
            get {
                return ResourceManager.GetString("txtDoYouWantEnableRuleNNN", resourceCulture);
            }
        }
        /// <summary>
        /// A translation has to keep the same placeholder that callers replace.
        /// </summary>
        public static string txtDoYouWantEnableScenarioNNN {
            get {
                return ResourceManager.GetString("txtDoYouWantEnableScenarioNNN", resourceCulture);
            }
        }
        public static string txtIs {
            get {
                // Short fragments such as txtIs, txtEnabled and txtDisabled are fetched one by
                // one. Any sentence built from them takes its word order from the caller and not
                // from the resource file.
                return ResourceManager.GetString("txtIs", resourceCulture);
            }
        }
        public static string txtEnabled {
            get {
                return ResourceManager.GetString("txtEnabled", resourceCulture);
            }
        }
        public static string txtDisabled {
            get {
                return ResourceManager.GetString("txtDisabled", resourceCulture);
            }
        }
        public static string txtRuleColon {
            get {
                return ResourceManager.GetString("txtRuleColon", resourceCulture);
            }
        }
        public static string txtStateColon {
            get {
                return ResourceManager.GetString("txtStateColon", resourceCulture);
            }
        }
        /// <summary>
        /// This key and the other SwiftEl keys carry module and function texts. They come from the
        /// same resource set and culture as the txt keys.
        /// </summary>
        public static string SwiftElUserModule {
            get {
                return ResourceManager.GetString("SwiftElUserModule", resourceCulture);
            }
        }
        public static string txtDeallocateRadio {
            get {
                return ResourceManager.GetString("txtDeallocateRadio", resourceCulture);
            }
        }
        public static string txtStartStopScenarioAction {
            get {
                return ResourceManager.GetString("txtStartStopScenarioAction", resourceCulture);
            }
        }
        public static string txtStartRule {
            get {
                return ResourceManager.GetString("txtStartRule", resourceCulture);
            }
        }
        public static string txtExecuteUserRuleLowercase {
            get {
                return ResourceManager.GetString("txtExecuteUserRuleLowercase", resourceCulture);
            }
        }
        public static string txtSetTelemetry {
            get {
                return ResourceManager.GetString("txtSetTelemetry", resourceCulture);
            }
        }
        public static string txtToggleTelemetry {
            get {
                return ResourceManager.GetString("txtToggleTelemetry", resourceCulture);
            }
        }
        public static string txtToOn {
            get {
                return ResourceManager.GetString("txtToOn", resourceCulture);
            }
        }
        public static string txtToOff {
            get {
                return ResourceManager.GetString("txtToOff", resourceCulture);
            }
        }
        public static string txtMJ {
            get {
                return ResourceManager.GetString("txtMJ", resourceCulture);
            }
        }
        public static string txtMI {
            get {
                return ResourceManager.GetString("txtMI", resourceCulture);
            }
        }
        public static string txtIf {
            // txtIf, txtInRange, txtiBeacon and the other fragments up to txtAnd each come back as
            // a standalone piece. Any leading or trailing spaces come back exactly as stored,
            // because GetString trims nothing.
            get {
                return ResourceManager.GetString("txtIf", resourceCulture);
            }
        }
        public static string txtInRange {
            get {
                return ResourceManager.GetString("txtInRange", resourceCulture);
            }
        }
        public static string txtiBeacon {
            get {
                return ResourceManager.GetString("txtiBeacon", resourceCulture);
            }
        }
        public static string txtLocatedInside {
            get {
                return ResourceManager.GetString("txtLocatedInside", resourceCulture);
            }
        }
        public static string txtLocatedOutside {
            get {
                return ResourceManager.GetString("txtLocatedOutside", resourceCulture);
            }
        }
        public static string txtStateIsOn {
            get {
                return ResourceManager.GetString("txtStateIsOn", resourceCulture);
            }
        }
        public static string txtStateIsOff {
            get {
                return ResourceManager.GetString("txtStateIsOff", resourceCulture);
            }
        }
        public static string txtPressButton {
            get {
                return ResourceManager.GetString("txtPressButton", resourceCulture);
            }
        }
        public static string txtAnd {
            get {
                return ResourceManager.GetString("txtAnd", resourceCulture);
            }
        }
        public static string txtScenarios {
            get {
                return ResourceManager.GetString("txtScenarios", resourceCulture);
            }
        }
        public static string txtScenario_Info {
            get {
                return ResourceManager.GetString("txtScenario_Info", resourceCulture);
            }
        }
        public static string txtAddScenario {
            get {
                return ResourceManager.GetString("txtAddScenario", resourceCulture);
            }
        }
        public static string txtEditScenario {
            get {
                return ResourceManager.GetString("txtEditScenario", resourceCulture);
            }
        }
        public static string txtStart {
            // txtStart and txtStop are separate from txtStartScenario and txtStopScenario further
            // down. Changing the wording of one pair leaves the other pair untouched.
            get {
                return ResourceManager.GetString("txtStart", resourceCulture);
            }
        }
        public static string txtStop {
            get {
                return ResourceManager.GetString("txtStop", resourceCulture);
            }
        }
        public static string txtScenarioActionFunction {
            get {
                return ResourceManager.GetString("txtScenarioActionFunction", resourceCulture);
            }
        }
        public static string txtScenario {
            // txtScenario and txtScenarios are different keys, and code never forms the plural by
            // adding a letter.
            get {
                return ResourceManager.GetString("txtScenario", resourceCulture);
            }
        }
        public static string txtStartScenario {
            get {
                return ResourceManager.GetString("txtStartScenario", resourceCulture);
            }
        }
        public static string txtStopScenario {
            get {
                return ResourceManager.GetString("txtStopScenario", resourceCulture);
            }
        }
        public static string txtDisplayTextOnRadio {
            get {
                return ResourceManager.GetString("txtDisplayTextOnRadio", resourceCulture);
            }
        }
        /// <summary>
        /// This is a separate lowercase entry beside txtDisplayTextOnRadio. Each language file
        /// needs both entries.
        /// </summary>
        public static string txtDisplayTextLowercase {
            get {
                return ResourceManager.GetString("txtDisplayTextLowercase", resourceCulture);
            }
        }
        public static string txtChannelAndZoneCondition {
            get {
                return ResourceManager.GetString("txtChannelAndZoneCondition", resourceCulture);
            }
        }
        public static string txtChannelAndZoneConditionTitle {
            get {
                return ResourceManager.GetString("txtChannelAndZoneConditionTitle", resourceCulture);
            }
        }
        public static string txtSelectedChannel {
            get {
                return ResourceManager.GetString("txtSelectedChannel", resourceCulture);
            }
        }
        public static string txtTelemetry {
            get {
                return ResourceManager.GetString("txtTelemetry", resourceCulture);
            }
        }
        public static string txtTelemetryii {
            // txtTelemetryii is a separate key from txtTelemetry. The suffix is part of the
            // literal name, so the two entries are translated independently.
            get {
                return ResourceManager.GetString("txtTelemetryii", resourceCulture);
            }
        }
        public static string txtFileNameIsInvalid {
            get {
                return ResourceManager.GetString("txtFileNameIsInvalid", resourceCulture);
            }
        }
        public static string txtEmptyVoiceData {
            get {
                return ResourceManager.GetString("txtEmptyVoiceData", resourceCulture);
            }
        }
        public static string txtNoAnswerFromDevice {
            get {
                return ResourceManager.GetString("txtNoAnswerFromDevice", resourceCulture);
            }
        }
        public static string txtParameter {
            get {
                return ResourceManager.GetString("txtParameter", resourceCulture);
            }
        }
        /// <summary>
        /// The singular and plural forms are separate keys, so each language can word them
        /// independently. Callers choose one of them.
        /// </summary>
        public static string txtCanNotDeleteScenarioDueItsUsed {
            get {
                return ResourceManager.GetString("txtCanNotDeleteScenarioDueItsUsed", resourceCulture);
            }
        }
        public static string txtCanNotDeleteScenariosDueTheyUsed {
            get {
                return ResourceManager.GetString("txtCanNotDeleteScenariosDueTheyUsed", resourceCulture);
            }
        }
        public static string txtDeleteScenarioTitle {
            get {
                return ResourceManager.GetString("txtDeleteScenarioTitle", resourceCulture);
            }
        }
        public static string txtCanNotDisableScenarioDueItsUsed {
            get {
                return ResourceManager.GetString("txtCanNotDisableScenarioDueItsUsed", resourceCulture);
            }
        }
        public static string txtCanNotDisableScenariosDueTheyUsed {
            get {
                return ResourceManager.GetString("txtCanNotDisableScenariosDueTheyUsed", resourceCulture);
            }
        }
        public static string txtDisableScenarioTitle {
            get {
                return ResourceManager.GetString("txtDisableScenarioTitle", resourceCulture);
            }
        }
        public static string txtCanNotDeleteRegionDueItsUsed {
            get {
                return ResourceManager.GetString("txtCanNotDeleteRegionDueItsUsed", resourceCulture);
            }
        }
        public static string txtCanNotDeleteRegionsDueTheyUsed {
            get {
                return ResourceManager.GetString("txtCanNotDeleteRegionsDueTheyUsed", resourceCulture);
            }
        }
        public static string txtTokenNotInRange {
            get {
                return ResourceManager.GetString("txtTokenNotInRange", resourceCulture);
            }
        }
        public static string txtInvalidPeriod {
            get {
                return ResourceManager.GetString("txtInvalidPeriod", resourceCulture);
            }
        }
        public static string txtConditionAsIs {
            get {
                return ResourceManager.GetString("txtConditionAsIs", resourceCulture);
            }
        }
        public static string txtGeoRoaming {
            get {
                return ResourceManager.GetString("txtGeoRoaming", resourceCulture);
            }
        }
        public static string txtModule {
            get {
                return ResourceManager.GetString("txtModule", resourceCulture);
            }
        }
        public static string txtChangeVolume {
            // Each volume action has its own key. Another action therefore needs a new entry in
            // every language file and a new property here to reach it.
            get {
                return ResourceManager.GetString("txtChangeVolume", resourceCulture);
            }
        }
        public static string txtIncreaseVolume {
            get {
                return ResourceManager.GetString("txtIncreaseVolume", resourceCulture);
            }
        }
        public static string txtDecreaseVolume {
            get {
                return ResourceManager.GetString("txtDecreaseVolume", resourceCulture);
            }
        }
        public static string txtSetMaxVolume {
            get {
                return ResourceManager.GetString("txtSetMaxVolume", resourceCulture);
            }
        }
        public static string txtSetMinVolume {
            get {
                return ResourceManager.GetString("txtSetMinVolume", resourceCulture);
            }
        }
        public static string txtChangeRadioChannel {
            get {
                return ResourceManager.GetString("txtChangeRadioChannel", resourceCulture);
            }
        }
        public static string txtIncrementChannel {
            get {
                return ResourceManager.GetString("txtIncrementChannel", resourceCulture);
            }
        }
        public static string txtDecrementChannel {
            get {
                return ResourceManager.GetString("txtDecrementChannel", resourceCulture);
            }
        }
        public static string SwiftElPlcDataErrorEventModule {
            get {
                return ResourceManager.GetString("SwiftElPlcDataErrorEventModule", resourceCulture);
            }
        }
        public static string SwiftElPlcDataChangedEventModule {
            get {
                return ResourceManager.GetString("SwiftElPlcDataChangedEventModule", resourceCulture);
            }
        }
        public static string SwiftElDistanceMonitorModule {
            get {
                return ResourceManager.GetString("SwiftElDistanceMonitorModule", resourceCulture);
            }
        }
        public static string txtDistanceMonitorEvent {
            get {
                return ResourceManager.GetString("txtDistanceMonitorEvent", resourceCulture);
            }
        }
        public static string txtPlcDataErrorEvent {
            get {
                return ResourceManager.GetString("txtPlcDataErrorEvent", resourceCulture);
            }
        }
        public static string txtPlcDataChangedEvent {
            get {
                return ResourceManager.GetString("txtPlcDataChangedEvent", resourceCulture);
            }
        }
        public static string txtModbus {
            get {
                return ResourceManager.GetString("txtModbus", resourceCulture);
            }
        }
        public static string txtModbusCoil {
            get {
                return ResourceManager.GetString("txtModbusCoil", resourceCulture);
            }
        }
        public static string txtModbusDiscreteInput {
            get {
                return ResourceManager.GetString("txtModbusDiscreteInput", resourceCulture);
            }
        }
        public static string txtModbusHoldingRegister {
            get {
                return ResourceManager.GetString("txtModbusHoldingRegister", resourceCulture);
            }
        }
        public static string txtModbusInputRegister {
            get {
                return ResourceManager.GetString("txtModbusInputRegister", resourceCulture);
            }
        }
        public static string txtModbusId {
            get {
                return ResourceManager.GetString("txtModbusId", resourceCulture);
            }
        }
        public static string txtModbusConnection {
            get {
                return ResourceManager.GetString("txtModbusConnection", resourceCulture);
            }
        }
        public static string txtModbusAddress {
            get {
                return ResourceManager.GetString("txtModbusAddress", resourceCulture);
            }
        }
        public static string txtDataType {
            get {
                return ResourceManager.GetString("txtDataType", resourceCulture);
            }
        }
        public static string txtModbusCondition {
            get {
                return ResourceManager.GetString("txtModbusCondition", resourceCulture);
            }
        }
        public static string txtModbusValue {
            get {
                return ResourceManager.GetString("txtModbusValue", resourceCulture);
            }
        }
        /// <summary>
        /// The twelve logical operator keys below are each looked up on their own. Adding an
        /// operator means adding a key to every language file.
        /// </summary>
        public static string txtLogical_Equal {
            get {
                return ResourceManager.GetString("txtLogical_Equal", resourceCulture);
            }
        }
        public static string txtLogical_NotEqual {
            get {
                return ResourceManager.GetString("txtLogical_NotEqual", resourceCulture);
            }
        }
        public static string txtLogical_GreaterOrEqual {
            get {
                return ResourceManager.GetString("txtLogical_GreaterOrEqual", resourceCulture);
            }
        }
        public static string txtLogical_LessOrEqual {
            get {
                return ResourceManager.GetString("txtLogical_LessOrEqual", resourceCulture);
            }
        }
        public static string txtLogical_Greater {
            get {
                return ResourceManager.GetString("txtLogical_Greater", resourceCulture);
            }
        }
        public static string txtLogical_Less {
            get {
                return ResourceManager.GetString("txtLogical_Less", resourceCulture);
            }
        }
        public static string txtLogical_And {
            get {
                return ResourceManager.GetString("txtLogical_And", resourceCulture);
            }
        }
        public static string txtLogical_NotAnd {
            get {
                return ResourceManager.GetString("txtLogical_NotAnd", resourceCulture);
            }
        }
        public static string txtLogical_Or {
            get {
                return ResourceManager.GetString("txtLogical_Or", resourceCulture);
            }
        }
        public static string txtLogical_NotOr {
            get {
                return ResourceManager.GetString("txtLogical_NotOr", resourceCulture);
            }
        }
        public static string txtLogical_Xor {
            get {
                return ResourceManager.GetString("txtLogical_Xor", resourceCulture);
            }
        }
        public static string txtLogical_NotXor {
            get {
                return ResourceManager.GetString("txtLogical_NotXor", resourceCulture);
            }
        }
        public static string iBeaconMajID {
            get {
                return ResourceManager.GetString("iBeaconMajID", resourceCulture);
            }
        }
        public static string iBeaconMinID {
            get {
                return ResourceManager.GetString("iBeaconMinID", resourceCulture);
            }
        }
        public static string iBeaconRssiThresholdColon {
            // The getter adds no punctuation to labels whose key ends in Colon, such as this one
            // and txtRuleColon. Any colon in the displayed label comes from the stored text.
            get {
                return ResourceManager.GetString("iBeaconRssiThresholdColon", resourceCulture);
            }
        }
        public static string SwiftElMenuEventModule {
            get {
                return ResourceManager.GetString("SwiftElMenuEventModule", resourceCulture);
            }
        }
        public static string txtCustomMenuItemDescription {
            get {
                return ResourceManager.GetString("txtCustomMenuItemDescription", resourceCulture);
            }
        }
        public static string txtMenuItem {
            get {
                return ResourceManager.GetString("txtMenuItem", resourceCulture);
            }
        }
        public static string SwiftElFuncSendDtfm {
            get {
                return ResourceManager.GetString("SwiftElFuncSendDtfm", resourceCulture);
            }
        }
        public static string txtPreamble {
            get {
                return ResourceManager.GetString("txtPreamble", resourceCulture);
            }
        }
        public static string txtTransmit {
            get {
                return ResourceManager.GetString("txtTransmit", resourceCulture);
            }
        }
        public static string txtDelay {
            get {
                return ResourceManager.GetString("txtDelay", resourceCulture);
            }
        }
        public static string txtSequence {
            get {
                return ResourceManager.GetString("txtSequence", resourceCulture);
            }
        }
        public static string txtRuleOrMenu {
            get {
                return ResourceManager.GetString("txtRuleOrMenu", resourceCulture);
            }
        }
        public static string SwiftElSafeDrivingModule {
            get {
                return ResourceManager.GetString("SwiftElSafeDrivingModule", resourceCulture);
            }
        }
        public static string txtSwiftElSafeDrivingModuleDescription {
            get {
                return ResourceManager.GetString("txtSwiftElSafeDrivingModuleDescription", resourceCulture);
            }
        }
        public static string txtThresholdAccelerationG_10 {
            get {
                return ResourceManager.GetString("txtThresholdAccelerationG_10", resourceCulture);
            }
        }
        public static string txtAxis {
            get {
                return ResourceManager.GetString("txtAxis", resourceCulture);
            }
        }
        /// <summary>
        /// A translation has to keep the same placeholder that callers replace.
        /// </summary>
        public static string txtScenarioNNNIsDisabled_DoYouWantEnable {
            get {
                return ResourceManager.GetString("txtScenarioNNNIsDisabled_DoYouWantEnable", resourceCulture);
            }
        }
        public static string txtmenu_item {
            get {
                // txtmenu_item and txtMenuItem are different keys, because the default lookup is
                // case-sensitive and the underscore is part of the name. Both need their own
                // entries.
                return ResourceManager.GetString("txtmenu_item", resourceCulture);
            }
        }
        public static string txtLongTransferToComputer_DoYouWantContinueQ {
            get {
                return ResourceManager.GetString("txtLongTransferToComputer_DoYouWantContinueQ", resourceCulture);
            }
        }
        public static string txtDownloadVoiceSessionsTitle {
            get {
                return ResourceManager.GetString("txtDownloadVoiceSessionsTitle", resourceCulture);
            }
        }
        public static string SwiftElFunSaveModuleEvent {
            get {
                return ResourceManager.GetString("SwiftElFunSaveModuleEvent", resourceCulture);
            }
        }
        public static string txtSwiftCallStates_Ended {
            // There is one lookup per call state. A state without a matching property here gets no
            // localized text from this class.
            get {
                return ResourceManager.GetString("txtSwiftCallStates_Ended", resourceCulture);
            }
        }
        public static string txtSwiftCallStates_StartedIncoming {
            get {
                return ResourceManager.GetString("txtSwiftCallStates_StartedIncoming", resourceCulture);
            }
        }
        public static string txtSwiftCallStates_StartedOutgoing {
            get {
                return ResourceManager.GetString("txtSwiftCallStates_StartedOutgoing", resourceCulture);
            }
        }
        /// <summary>
        /// The limit appears in the key name. Keep this text consistent with the value the code
        /// checks.
        /// </summary>
        public static string txtMaxValueForRadioGroupIs65535 {
            get {
                return ResourceManager.GetString("txtMaxValueForRadioGroupIs65535", resourceCulture);
            }
        }
        /// <summary>
        /// A translation has to keep the placeholder, so the limit can be filled in from code.
        /// </summary>
        public static string txtMaxValueForRadioGroupIsNNN {
            get {
                return ResourceManager.GetString("txtMaxValueForRadioGroupIsNNN", resourceCulture);
            }
        }
        public static string txtReplace {
            get {
                return ResourceManager.GetString("txtReplace", resourceCulture);
            }
        }
        public static string txtImportRegionsTitle {
            get {
                return ResourceManager.GetString("txtImportRegionsTitle", resourceCulture);
            }
        }
        public static string txtAny {
            get {
                return ResourceManager.GetString("txtAny", resourceCulture);
            }
        }
        public static string txtAllCall {
            get {
                return ResourceManager.GetString("txtAllCall", resourceCulture);
            }
        }
        public static string txtRadio {
            get {
                return ResourceManager.GetString("txtRadio", resourceCulture);
            }
        }
        public static string txtPhone {
            get {
                return ResourceManager.GetString("txtPhone", resourceCulture);
            }
        }
        public static string txtGroup {
            get {
                return ResourceManager.GetString("txtGroup", resourceCulture);
            }
        }
        public static string txtiBeaconTracking {
            get {
                return ResourceManager.GetString("txtiBeaconTracking", resourceCulture);
            }
        }
        public static string txtiBeaconAllocation {
            get {
                return ResourceManager.GetString("txtiBeaconAllocation", resourceCulture);
            }
        }
        public static string txtCANBusData {
            get {
                return ResourceManager.GetString("txtCANBusData", resourceCulture);
            }
        }
        public static string txtCommunicatorModuleTitle {
            get {
                return ResourceManager.GetString("txtCommunicatorModuleTitle", resourceCulture);
            }
        }
        public static string txtLastLocation {
            get {
                return ResourceManager.GetString("txtLastLocation", resourceCulture);
            }
        }
        /// <summary>
        /// The "_ms" suffix in the key name marks a label for a value given in milliseconds. The
        /// same holds for the two tone keys below.
        /// </summary>
        public static string txtPretime_ms {
            get {
                return ResourceManager.GetString("txtPretime_ms", resourceCulture);
            }
        }
        public static string txtTxToneDuration_ms {
            get {
                return ResourceManager.GetString("txtTxToneDuration_ms", resourceCulture);
            }
        }
        public static string txtTxToneInterval_ms {
            get {
                return ResourceManager.GetString("txtTxToneInterval_ms", resourceCulture);
            }
        }
        #endregion


        /// <summary>
        /// Lists the cultures for which a localization file matching localizationFileTemplate is
        /// found. No folder is prepended, so the template is resolved as LocalizationStorage takes
        /// it.
        /// </summary>
        internal static List<CultureInfo> GetInstalledCultures() {
            // The list comes back exactly as LocalizationStorage builds it. Nothing here copies,
            // filters, sorts or stores it, so its order is the one LocalizationStorage produces.
            return LocalizationStorage.GetInstalledCultures(localizationFileTemplate);
        }


        /// <summary>
        /// Looks for localization files under folderPath. Path.Combine throws when folderPath is
        /// null. If the template is itself a rooted path, Combine returns the template and
        /// folderPath is ignored.
        /// </summary>
        internal static List<CultureInfo> GetInstalledCultures(String folderPath) {
            // Path.Combine inserts a separator only when folderPath does not end with one, so
            // "Lang" and "Lang\" yield the same combined path. An empty folderPath yields the
            // template alone, which makes the call behave like the parameterless overload.
            return LocalizationStorage.GetInstalledCultures(Path.Combine(folderPath, localizationFileTemplate));
        }


        /// <summary>
        /// Runs UpdatePropertyiesSync right away when the current thread owns
        /// Dispatcher.CurrentDispatcher. Otherwise it queues the call on that dispatcher with
        /// BeginInvoke, which returns before the update has run.
        /// </summary>
        private static void UpdateProperties() {
            if (Dispatcher.CurrentDispatcher.Thread == Thread.CurrentThread) {
                // On this branch UpdatePropertyiesSync has finished by the time UpdateProperties
                // returns, so the caller sees its effects at once.
                UpdatePropertyiesSync();
            } else {
                // BeginInvoke with no priority argument queues the work at
                // DispatcherPriority.Normal. The returned DispatcherOperation is not kept, so
                // nothing here can wait for, cancel or observe the queued update.
                Dispatcher.CurrentDispatcher.BeginInvoke(
                        new ThreadStart(() => {
                            // The lambda is wrapped in ThreadStart because BeginInvoke takes a
                            // Delegate, and a lambda cannot convert to that without a concrete
                            // delegate type. ThreadStart takes no parameters, which matches the
                            // null argument list passed after it.
                            UpdatePropertyiesSync();
                        }), null);
            }
        }


    }
}

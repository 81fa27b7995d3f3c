namespace GALVETIX.Swift.CPS.Rules.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool.LocalizationCore", "1.0.0.0")]
    internal interface IResources_DO {
        
        string AccelerometrEvent {
            get;
        }
        
        string Actions {
            get;
        }
        
        string Add {
            get;
        }
        
        string AddActions {
            get;
        }
        
        string AddConditions {
            get;
        }
        
        string AddEvent {
            get;
        }
        
        string AngleStationMore {
            get;
        }
        
        string Apply {
            get;
        }
        
        string Channel {
            get;
        }
        
        string ChoseRegion {
            get;
        }
        
        string Close {
            get;
        }
        
        string Condition {
            get;
        }
        
        string Conditions {
            get;
        }
        
        string Delete {
            get;
        }
        
        string During {
            get;
        }
        
        string Enabled {
            get;
        }
        
        string Event {
            get;
        }
        
        string Greater {
            get;
        }
        
        string input {
            get;
        }
        
        string Less {
            get;
        }
        
        string NameAction {
            get;
        }
        
        string NameCondition {
            get;
        }
        
        string NameEvent {
            get;
        }
        
        string output {
            get;
        }
        
        string Pause {
            get;
        }
        
        string PlayTone {
            get;
        }
        
        string RadioGroup {
            get;
        }
        
        string RadioID {
            get;
        }
        
        string Radios {
            get;
        }
        
        string RegionCondition {
            get;
        }
        
        string RegionEvent {
            get;
        }
        
        string Rule {
            get;
        }
        
        string RuleName {
            get;
        }
        
        string SendTextMessage {
            get;
        }
        
        string SendTextOn {
            get;
        }
        
        string SetRadioChannel {
            get;
        }
        
        string Speed {
            get;
        }
        
        string SpeedEvent {
            get;
        }

        string SpeedValue {
            get;
        }
        
        string String1 {
            get;
        }
        
        string String2 {
            get;
        }
        
        string String3 {
            get;
        }
        
        string String4 {
            get;
        }
        
        string Text {
            get;
        }
        
        string TextDisplay {
            get;
        }
        
        string Volume {
            get;
        }
        
        string WriteTextOn {
            get;
        }
        
        string Zone {
            get;
        }
        
        string Edit {
            get;
        }
        
        string Number {
            get;
        }
        
        string headerRules {
            get;
        }
        
        string EventRalreNex {
            get;
        }
        
        string ActivationProductPage_ProductDataGridColumn {
            get;
        }
        
        string ActivationProductPage_RestoreProductsBusyIndicatorTitle {
            get;
        }
        
        string Tasks_CrashDetect_Accelarat {
            get;
        }
        
        string Tasks_CrashDetect_Duration {
            get;
        }
        
        string Tasks_NoMovement_NotAccalerate {
            get;
        }
        
        string Telemetry_Action {
            get;
        }
        
        string Telemetry_AddReportSend {
            get;
        }
        
        string Telemetry_AddReport {
            get;
        }
        
        string RegionEnter {
            get;
        }
        
        string RegionLeav {
            get;
        }
        
        string Down {
            get;
        }
        
        string Up {
            get;
        }
        
        string Error_Region {
            get;
        }
        
        string GPSSelect {
            get;
        }
        
        string DeleteRule {
            get;
        }
        
        string Copy {
            get;
        }
        
        string Conditions_Condition {
            get;
        }
        
        string Condition_Ttitl {
            get;
        }
        
        string EventCrashDetect_Notyfication {
            get;
        }
        
        string EventLoneWorker_Notyfication {
            get;
        }
        
        string EventManDown_Notyfication {
            get;
        }
        
        string EventNoMovement_Notyfication {
            get;
        }
        
        string EventRegion_Notyfication {
            get;
        }
        
        string EventSpeed_Notyfication {
            get;
        }
        
        string EventTelemetry_Notyfication {
            get;
        }
        
        string RuleEditor {
            get;
        }
        
        string TypeEvent {
            get;
        }
        
        string ActionPauselTitl {
            get;
        }
        
        string ActionSendTextTitl {
            get;
        }
        
        string ActionSetRadioChanelTitl {
            get;
        }
        
        string ActionTextTitl {
            get;
        }
        
        string ActionToneTitl {
            get;
        }
        
        string CloseRuleMessage {
            get;
        }
        
        string DuringText {
            get;
        }
        
        string SetReportSettingsTitle {
            get;
        }
        
        string Action_Error {
            get;
        }
        
        string Error_Region_Condition {
            get;
        }
        
        string GroupID {
            get;
        }
        
        string String5 {
            get;
        }
        
        string CheckCondition_Notyfication {
            get;
        }
        
        string Rule_Info {
            get;
        }
        
        string Rule_Editor {
            get;
        }
        
        string MultyTaskLimit {
            get;
        }
        
        string QuerySettings {
            get;
        }
        
        string Disable {
            get;
        }
        
        string Enable {
            get;
        }
        
        string ActionRalreNexlTitl {
            get;
        }
        
        string EventRalreNexЗPrama {
            get;
        }
        
        string CanNotSave {
            get;
        }
        
        string InvalidAction {
            get;
        }
        
        string ActionAddToReport1 {
            get;
        }
        
        string ActionAddToReport2 {
            get;
        }

        string ActionAddToReport3 {
            get;
        }

        string ActionAddToReport4 {
            get;
        }

        string ActionAddToReport5 {
            get;
        }
    }
}

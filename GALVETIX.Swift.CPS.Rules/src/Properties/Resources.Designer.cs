namespace GALVETIX.Swift.CPS.Rules.Properties {
    using System;
    using System.Collections.Generic;
    using System.IO;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool.LocalizationCore", "1.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        static Resources() {
            localizationReader = new LocalizationReader();
            Instance = new Resources_DO();
            UpdateProperties();
        }

        private Resources() {
        }

        internal const string localizationFileTemplate = @"Settings\lang.{0}.lxml";
        static LocalizationReader localizationReader;
        
        public static IResources_DO Instance {
            get;
            private set;
        }


        #region Implementation

        class RM : System.Resources.ResourceManager {
            public RM(LocalizationReader reader) : base("GALVETIX.Swift.CPS.Rules.Properties.Resources", typeof(Resources).Assembly) {
                Reader = reader;
            }

            public LocalizationReader Reader { get; private set; }

            public override object GetObject(string name, System.Globalization.CultureInfo culture) {
                if (Reader == null)
                    return base.GetObject(name, culture);

                var resource = Reader.GetLocalizationString("GALVETIX.Swift.CPS.Rules.Properties.Resources." + name);
                if (resource == null)
                    resource = base.GetString(name, culture);

                return resource;
            }

            //  For some reason ResourceManager doesn't call GetObject in GetString method
            //  So we have to implement both methods.
            public override string GetString(string name, System.Globalization.CultureInfo culture) {
                if (Reader == null)
                    return base.GetString(name, culture);

                var resource = Reader.GetLocalizationString("GALVETIX.Swift.CPS.Rules.Properties.Resources." + name);

                if (resource == null)
                    resource = base.GetString(name, culture);

                if (resource == null)
                    return "??? ?? ????";

                return resource;
            }
        }

        class LocalizationReader {
            internal LocalizationReader()
            {
                defaultLocalizationDictionary = LoadLocalizationInfo("Settings\\lang.en.lxml");
                currentLocalizationDictionary = defaultLocalizationDictionary;
            }

            internal void ChangeLocalizationSourceFile(String localizationFileName)
            {
                currentLocalizationDictionary = LoadLocalizationInfo(localizationFileName);
            }

            internal String GetLocalizationString(String resourceName)
            {
                String val;
                if(currentLocalizationDictionary.TryGetValue(resourceName, out val))
                    return val;

                if (defaultLocalizationDictionary.TryGetValue(resourceName, out val))
                    return val;

                return null;
            }
            internal List<System.Globalization.CultureInfo> GetInstalledCultures(string localizationFileTemplate)
            {
                var infos = new List<System.Globalization.CultureInfo>();
                if (string.IsNullOrWhiteSpace(localizationFileTemplate)) return infos;

                string folder = Path.GetDirectoryName(localizationFileTemplate);
                string partOfName = string.Format(Path.GetFileName(localizationFileTemplate), '*');

                if (!Directory.Exists(folder)) return infos;

                foreach (var info in Directory.GetFiles(folder, partOfName, SearchOption.TopDirectoryOnly))
                {
                    try
                    {
                        var filename = Path.GetExtension(Path.GetFileNameWithoutExtension(info)).Substring(1);
                        infos.Add(new System.Globalization.CultureInfo(filename));
                    }
                    catch
                    {

                    }
                }

                return infos;
            }

            Dictionary<string, string> LoadLocalizationInfo(String localizationFile)
            {
                localizationFile = Path.Combine(appPath, localizationFile);
                if (!File.Exists(localizationFile))
                    return defaultLocalizationDictionary;

                try
                {
                    var d = new Dictionary<string, string>();
                    var xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(localizationFile);
                    foreach (System.Xml.XmlElement node in xmlDoc["root"].ChildNodes)
                    {
                        var key = Decrypter.Decrypt(node.Attributes["key"].Value);
                        d[key] = node.InnerText;
                    }
                    return d;
                }
                catch(Exception ex)
                {
                    throw new Exception(localizationFile, ex);
                }
            }

            static readonly String appPath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

            static Dictionary<string, string> defaultLocalizationDictionary = new Dictionary<string, string>();
            static Dictionary<string, string> currentLocalizationDictionary = new Dictionary<string, string>();

            
            static class Decrypter
            {
                public static string Decrypt(string value)
                {
                    var tmp = Decrypt(HexToArray(value));
                    return System.Text.Encoding.UTF8.GetString(tmp).TrimEnd('\0');
                }
                public static byte[] Decrypt(byte[] data)
                {
                    var n = data.Length / 8 * 8;
                    if (n < data.Length) n += 8;
                    var mpint = new byte[n];

                    int k;
                    uint z,y;
                    uint sum = 0xC6EF3720;

                    for (int i = 0; i < n; i+=8)
		            {
                        z= readInt(data, i);
                        y= readInt(data,i+4);
                        sum = 0xC6EF3720;
                        uint DELTA = 0x9E3779B9;
                        uint MX1 = 0xED2578AC;
                        uint MX = 0xAF890564;
                        uint E1 = 0x7643FBC1;
                        uint E = 0x3DA079E2;
                        for (k = 0; k < 32; k++)
				        {
					        y -= (z<<4) + E1 ^ z + sum ^ (z>>5) + E;
					        z -= (y<<4) + MX ^ y + sum ^ (y>>5) + MX1;
					        sum -= DELTA;
				        }
				        writeInt(mpint, i, z);
				        writeInt(mpint, i+4, y);
			        }

                    return mpint;
                }

                static byte[] HexToArray(string value)
                {
                    var n = value.Length / 2;
                    byte[] arr = new byte[n];

                    var searchIndex = 0; int readIndex = 0;

                    while (searchIndex < n)
                    {
                        arr[searchIndex] = byte.Parse(value.Substring(readIndex, 2), System.Globalization.NumberStyles.HexNumber);

                        searchIndex++;
                        readIndex += 2;
                    }

                    return arr;
                }
                static uint readInt(byte[] data, int offset)
                {
                    uint value = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        value<<=8;
                        if (offset + i < data.Length)
                        {
                            value |= data[offset + i];
                        }
                    }
                    return value;
                }
                static void writeInt(byte[] data, int offset, uint value)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (offset + 3 - i < data.Length)
                        {
                            data[offset + 3 - i] = (byte)(value & 0xFF);
                        }
                        value >>= 8;
                    }
                }

            }
        }

        #endregion


        static System.Resources.ResourceManager resourceMan;
        static System.Globalization.CultureInfo resourceCulture;

        public delegate void LocalizationCultureChangedDelegate(System.Globalization.CultureInfo Culture);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new RM(localizationReader);
                }
                return resourceMan;
            }
        }
        public static event LocalizationCultureChangedDelegate LocalizationCultureChangedEvent;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                if (object.ReferenceEquals(resourceCulture, value)) {
                    return;
                }
                resourceCulture = value;
                if (resourceCulture == null)
                    resourceCulture = System.Globalization.CultureInfo.InvariantCulture;
                localizationReader.ChangeLocalizationSourceFile(String.Format(localizationFileTemplate, resourceCulture.TwoLetterISOLanguageName));
                
                if (LocalizationCultureChangedEvent != null)
                    LocalizationCultureChangedEvent(value);
                
                UpdateProperties();
            }
        }
        internal static string AccelerometrEvent {
            get {
                return ResourceManager.GetString("AccelerometrEvent", resourceCulture);
            }
        }

        internal static string Actions {
            get {
                return ResourceManager.GetString("Actions", resourceCulture);
            }
        }

        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }

        internal static string AddActions {
            get {
                return ResourceManager.GetString("AddActions", resourceCulture);
            }
        }

        internal static string AddConditions {
            get {
                return ResourceManager.GetString("AddConditions", resourceCulture);
            }
        }

        internal static string AddEvent {
            get {
                return ResourceManager.GetString("AddEvent", resourceCulture);
            }
        }

        internal static string AngleStationMore {
            get {
                return ResourceManager.GetString("AngleStationMore", resourceCulture);
            }
        }

        internal static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }

        internal static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }

        internal static string ChoseRegion {
            get {
                return ResourceManager.GetString("ChoseRegion", resourceCulture);
            }
        }

        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        internal static string Condition {
            get {
                return ResourceManager.GetString("Condition", resourceCulture);
            }
        }

        internal static string Conditions {
            get {
                return ResourceManager.GetString("Conditions", resourceCulture);
            }
        }

        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }

        internal static string During {
            get {
                return ResourceManager.GetString("During", resourceCulture);
            }
        }

        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }

        internal static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }

        internal static string Greater {
            get {
                return ResourceManager.GetString("Greater", resourceCulture);
            }
        }

        internal static string input {
            get {
                return ResourceManager.GetString("input", resourceCulture);
            }
        }

        internal static string Less {
            get {
                return ResourceManager.GetString("Less", resourceCulture);
            }
        }

        internal static string NameAction {
            get {
                return ResourceManager.GetString("NameAction", resourceCulture);
            }
        }

        internal static string NameCondition {
            get {
                return ResourceManager.GetString("NameCondition", resourceCulture);
            }
        }

        internal static string NameEvent {
            get {
                return ResourceManager.GetString("NameEvent", resourceCulture);
            }
        }

        internal static string output {
            get {
                return ResourceManager.GetString("output", resourceCulture);
            }
        }

        internal static string Pause {
            get {
                return ResourceManager.GetString("Pause", resourceCulture);
            }
        }

        internal static string PlayTone {
            get {
                return ResourceManager.GetString("PlayTone", resourceCulture);
            }
        }

        internal static string RadioGroup {
            get {
                return ResourceManager.GetString("RadioGroup", resourceCulture);
            }
        }

        internal static string RadioID {
            get {
                return ResourceManager.GetString("RadioID", resourceCulture);
            }
        }

        internal static string Radios {
            get {
                return ResourceManager.GetString("Radios", resourceCulture);
            }
        }

        internal static string RegionCondition {
            get {
                return ResourceManager.GetString("RegionCondition", resourceCulture);
            }
        }

        internal static string RegionEvent {
            get {
                return ResourceManager.GetString("RegionEvent", resourceCulture);
            }
        }

        internal static string Rule {
            get {
                return ResourceManager.GetString("Rule", resourceCulture);
            }
        }

        internal static string RuleName {
            get {
                return ResourceManager.GetString("RuleName", resourceCulture);
            }
        }

        internal static string SendTextMessage {
            get {
                return ResourceManager.GetString("SendTextMessage", resourceCulture);
            }
        }

        internal static string SendTextOn {
            get {
                return ResourceManager.GetString("SendTextOn", resourceCulture);
            }
        }

        internal static string SetRadioChannel {
            get {
                return ResourceManager.GetString("SetRadioChannel", resourceCulture);
            }
        }

        internal static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }

        internal static string SpeedEvent {
            get {
                return ResourceManager.GetString("SpeedEvent", resourceCulture);
            }
        }

        internal static string SpeedValue {
            get {
                return ResourceManager.GetString("SpeedValue", resourceCulture);
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string String2 {
            get {
                return ResourceManager.GetString("String2", resourceCulture);
            }
        }

        internal static string String3 {
            get {
                return ResourceManager.GetString("String3", resourceCulture);
            }
        }

        internal static string String4 {
            get {
                return ResourceManager.GetString("String4", resourceCulture);
            }
        }

        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }

        internal static string TextDisplay {
            get {
                return ResourceManager.GetString("TextDisplay", resourceCulture);
            }
        }

        internal static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }

        internal static string WriteTextOn {
            get {
                return ResourceManager.GetString("WriteTextOn", resourceCulture);
            }
        }

        internal static string Zone {
            get {
                return ResourceManager.GetString("Zone", resourceCulture);
            }
        }

        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }

        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }

        internal static string headerRules {
            get {
                return ResourceManager.GetString("headerRules", resourceCulture);
            }
        }

        internal static string EventRalreNex {
            get {
                return ResourceManager.GetString("EventRalreNex", resourceCulture);
            }
        }

        internal static string ActivationProductPage_ProductDataGridColumn {
            get {
                return ResourceManager.GetString("ActivationProductPage_ProductDataGridColumn", resourceCulture);
            }
        }

        internal static string ActivationProductPage_RestoreProductsBusyIndicatorTitle {
            get {
                return ResourceManager.GetString("ActivationProductPage_RestoreProductsBusyIndicatorTitle", resourceCulture);
            }
        }

        internal static string Tasks_CrashDetect_Accelarat {
            get {
                return ResourceManager.GetString("Tasks_CrashDetect_Accelarat", resourceCulture);
            }
        }

        internal static string Tasks_CrashDetect_Duration {
            get {
                return ResourceManager.GetString("Tasks_CrashDetect_Duration", resourceCulture);
            }
        }

        internal static string Tasks_NoMovement_NotAccalerate {
            get {
                return ResourceManager.GetString("Tasks_NoMovement_NotAccalerate", resourceCulture);
            }
        }

        internal static string Telemetry_Action {
            get {
                return ResourceManager.GetString("Telemetry_Action", resourceCulture);
            }
        }

        internal static string Telemetry_AddReportSend {
            get {
                return ResourceManager.GetString("Telemetry_AddReportSend", resourceCulture);
            }
        }

        internal static string Telemetry_AddReport {
            get {
                return ResourceManager.GetString("Telemetry_AddReport", resourceCulture);
            }
        }

        internal static string RegionEnter {
            get {
                return ResourceManager.GetString("RegionEnter", resourceCulture);
            }
        }

        internal static string RegionLeav {
            get {
                return ResourceManager.GetString("RegionLeav", resourceCulture);
            }
        }

        internal static string Down {
            get {
                return ResourceManager.GetString("Down", resourceCulture);
            }
        }

        internal static string Up {
            get {
                return ResourceManager.GetString("Up", resourceCulture);
            }
        }

        internal static string Error_Region {
            get {
                return ResourceManager.GetString("Error_Region", resourceCulture);
            }
        }

        internal static string GPSSelect {
            get {
                return ResourceManager.GetString("GPSSelect", resourceCulture);
            }
        }

        internal static string DeleteRule {
            get {
                return ResourceManager.GetString("DeleteRule", resourceCulture);
            }
        }

        internal static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }

        internal static string Conditions_Condition {
            get {
                return ResourceManager.GetString("Conditions_Condition", resourceCulture);
            }
        }

        internal static string Condition_Ttitl {
            get {
                return ResourceManager.GetString("Condition_Ttitl", resourceCulture);
            }
        }

        internal static string EventCrashDetect_Notyfication {
            get {
                return ResourceManager.GetString("EventCrashDetect_Notyfication", resourceCulture);
            }
        }

        internal static string EventLoneWorker_Notyfication {
            get {
                return ResourceManager.GetString("EventLoneWorker_Notyfication", resourceCulture);
            }
        }

        internal static string EventManDown_Notyfication {
            get {
                return ResourceManager.GetString("EventManDown_Notyfication", resourceCulture);
            }
        }

        internal static string EventNoMovement_Notyfication {
            get {
                return ResourceManager.GetString("EventNoMovement_Notyfication", resourceCulture);
            }
        }

        internal static string EventRegion_Notyfication {
            get {
                return ResourceManager.GetString("EventRegion_Notyfication", resourceCulture);
            }
        }

        internal static string EventSpeed_Notyfication {
            get {
                return ResourceManager.GetString("EventSpeed_Notyfication", resourceCulture);
            }
        }

        internal static string EventTelemetry_Notyfication {
            get {
                return ResourceManager.GetString("EventTelemetry_Notyfication", resourceCulture);
            }
        }

        internal static string RuleEditor {
            get {
                return ResourceManager.GetString("RuleEditor", resourceCulture);
            }
        }

        internal static string TypeEvent {
            get {
                return ResourceManager.GetString("TypeEvent", resourceCulture);
            }
        }

        internal static string ActionPauselTitl {
            get {
                return ResourceManager.GetString("ActionPauselTitl", resourceCulture);
            }
        }

        internal static string ActionSendTextTitl {
            get {
                return ResourceManager.GetString("ActionSendTextTitl", resourceCulture);
            }
        }

        internal static string ActionSetRadioChanelTitl {
            get {
                return ResourceManager.GetString("ActionSetRadioChanelTitl", resourceCulture);
            }
        }

        internal static string ActionTextTitl {
            get {
                return ResourceManager.GetString("ActionTextTitl", resourceCulture);
            }
        }

        internal static string ActionToneTitl {
            get {
                return ResourceManager.GetString("ActionToneTitl", resourceCulture);
            }
        }

        internal static string CloseRuleMessage {
            get {
                return ResourceManager.GetString("CloseRuleMessage", resourceCulture);
            }
        }

        internal static string DuringText {
            get {
                return ResourceManager.GetString("DuringText", resourceCulture);
            }
        }

        internal static string SetReportSettingsTitle {
            get {
                return ResourceManager.GetString("SetReportSettingsTitle", resourceCulture);
            }
        }

        internal static string Action_Error {
            get {
                return ResourceManager.GetString("Action_Error", resourceCulture);
            }
        }

        internal static string Error_Region_Condition {
            get {
                return ResourceManager.GetString("Error_Region_Condition", resourceCulture);
            }
        }

        internal static string GroupID {
            get {
                return ResourceManager.GetString("GroupID", resourceCulture);
            }
        }

        internal static string String5 {
            get {
                return ResourceManager.GetString("String5", resourceCulture);
            }
        }

        internal static string CheckCondition_Notyfication {
            get {
                return ResourceManager.GetString("CheckCondition_Notyfication", resourceCulture);
            }
        }

        internal static string Rule_Info {
            get {
                return ResourceManager.GetString("Rule_Info", resourceCulture);
            }
        }

        internal static string Rule_Editor {
            get {
                return ResourceManager.GetString("Rule_Editor", resourceCulture);
            }
        }

        internal static string MultyTaskLimit {
            get {
                return ResourceManager.GetString("MultyTaskLimit", resourceCulture);
            }
        }

        internal static string QuerySettings {
            get {
                return ResourceManager.GetString("QuerySettings", resourceCulture);
            }
        }

        internal static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }

        internal static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }

        internal static string ActionRalreNexlTitl {
            get {
                return ResourceManager.GetString("ActionRalreNexlTitl", resourceCulture);
            }
        }

        internal static string EventRalreNexЗPrama {
            get {
                return ResourceManager.GetString("EventRalreNexЗPrama", resourceCulture);
            }
        }

        internal static string CanNotSave {
            get {
                return ResourceManager.GetString("CanNotSave", resourceCulture);
            }
        }

        internal static string InvalidAction {
            get {
                return ResourceManager.GetString("InvalidAction", resourceCulture);
            }
        }

        internal static string ActionAddToReport1 {
            get {
                return ResourceManager.GetString("ActionAddToReport1", resourceCulture);
            }
        }

        internal static string ActionAddToReport2 {
            get {
                return ResourceManager.GetString("ActionAddToReport2", resourceCulture);
            }
        }

        internal static string ActionAddToReport3 {
            get {
                return ResourceManager.GetString("ActionAddToReport3", resourceCulture);
            }
        }

        internal static string ActionAddToReport4 {
            get {
                return ResourceManager.GetString("ActionAddToReport4", resourceCulture);
            }
        }

        internal static string ActionAddToReport5 {
            get {
                return ResourceManager.GetString("ActionAddToReport5", resourceCulture);
            }
        }

        // Texts the rule dialogs' XAML names; like the others, they come from the language files.
        internal static string AppId_Channel {
            get {
                return ResourceManager.GetString("AppId_Channel", resourceCulture);
            }
        }

        internal static string Beacons {
            get {
                return ResourceManager.GetString("Beacons", resourceCulture);
            }
        }

        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        internal static string DestinationAddress {
            get {
                return ResourceManager.GetString("DestinationAddress", resourceCulture);
            }
        }

        internal static string DestinationMapsLink {
            get {
                return ResourceManager.GetString("DestinationMapsLink", resourceCulture);
            }
        }

        internal static string EventName {
            get {
                return ResourceManager.GetString("EventName", resourceCulture);
            }
        }

        internal static string GPSMessage {
            get {
                return ResourceManager.GetString("GPSMessage", resourceCulture);
            }
        }

        internal static string HearYouSignalForTheSimedApp {
            get {
                return ResourceManager.GetString("HearYouSignalForTheSimedApp", resourceCulture);
            }
        }

        internal static string Message1 {
            get {
                return ResourceManager.GetString("Message1", resourceCulture);
            }
        }

        internal static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }

        internal static string TextReport {
            get {
                return ResourceManager.GetString("TextReport", resourceCulture);
            }
        }

        internal static string Trigger {
            get {
                return ResourceManager.GetString("Trigger", resourceCulture);
            }
        }

        internal static string YourLocation {
            get {
                return ResourceManager.GetString("YourLocation", resourceCulture);
            }
        }

        internal static string detectsBeacon {
            get {
                return ResourceManager.GetString("detectsBeacon", resourceCulture);
            }
        }

        internal static string entersBeacon {
            get {
                return ResourceManager.GetString("entersBeacon", resourceCulture);
            }
        }

        internal static string entersOrExitsRegion {
            get {
                return ResourceManager.GetString("entersOrExitsRegion", resourceCulture);
            }
        }

        internal static string entersRegion {
            get {
                return ResourceManager.GetString("entersRegion", resourceCulture);
            }
        }

        internal static string exitsBeacon {
            get {
                return ResourceManager.GetString("exitsBeacon", resourceCulture);
            }
        }

        internal static string exitsRegion {
            get {
                return ResourceManager.GetString("exitsRegion", resourceCulture);
            }
        }

        internal static string insideRegion {
            get {
                return ResourceManager.GetString("insideRegion", resourceCulture);
            }
        }

        internal static string outsideRegion {
            get {
                return ResourceManager.GetString("outsideRegion", resourceCulture);
            }
        }

        internal static string stopRegion {
            get {
                return ResourceManager.GetString("stopRegion", resourceCulture);
            }
        }
        
        
        
        internal static List<System.Globalization.CultureInfo> GetInstalledCultures()
        {
            return localizationReader.GetInstalledCultures(localizationFileTemplate);
        }
        internal static List<System.Globalization.CultureInfo> GetInstalledCultures(string folderPath)
        {
            return localizationReader.GetInstalledCultures(Path.Combine(folderPath, localizationFileTemplate));
        }
        
        
        
        static void UpdateProperties()
        {
            System.Windows.Threading.Dispatcher dispatcher = ((System.Windows.DependencyObject)Instance).Dispatcher;
            if (dispatcher.CheckAccess())
                UpdatePropertyiesSync();
            else
                dispatcher.BeginInvoke(
                    new System.Threading.ThreadStart(() =>
                    {
                        UpdatePropertyiesSync();
                    }));
        }
        static void UpdatePropertyiesSync()
        {
            Resources_DO resources_DO = (Instance as Resources_DO);
            if (resources_DO == null) return;
            resources_DO.AccelerometrEvent = AccelerometrEvent;
            resources_DO.Actions = Actions;
            resources_DO.Add = Add;
            resources_DO.AddActions = AddActions;
            resources_DO.AddConditions = AddConditions;
            resources_DO.AddEvent = AddEvent;
            resources_DO.AngleStationMore = AngleStationMore;
            resources_DO.Apply = Apply;
            resources_DO.Channel = Channel;
            resources_DO.ChoseRegion = ChoseRegion;
            resources_DO.Close = Close;
            resources_DO.Condition = Condition;
            resources_DO.Conditions = Conditions;
            resources_DO.Delete = Delete;
            resources_DO.During = During;
            resources_DO.Enabled = Enabled;
            resources_DO.Event = Event;
            resources_DO.Greater = Greater;
            resources_DO.input = input;
            resources_DO.Less = Less;
            resources_DO.NameAction = NameAction;
            resources_DO.NameCondition = NameCondition;
            resources_DO.NameEvent = NameEvent;
            resources_DO.output = output;
            resources_DO.Pause = Pause;
            resources_DO.PlayTone = PlayTone;
            resources_DO.RadioGroup = RadioGroup;
            resources_DO.RadioID = RadioID;
            resources_DO.Radios = Radios;
            resources_DO.RegionCondition = RegionCondition;
            resources_DO.RegionEvent = RegionEvent;
            resources_DO.Rule = Rule;
            resources_DO.RuleName = RuleName;
            resources_DO.SendTextMessage = SendTextMessage;
            resources_DO.SendTextOn = SendTextOn;
            resources_DO.SetRadioChannel = SetRadioChannel;
            resources_DO.Speed = Speed;
            resources_DO.SpeedEvent = SpeedEvent;
            resources_DO.SpeedValue = SpeedValue;
            resources_DO.String1 = String1;
            resources_DO.String2 = String2;
            resources_DO.String3 = String3;
            resources_DO.String4 = String4;
            resources_DO.Text = Text;
            resources_DO.TextDisplay = TextDisplay;
            resources_DO.Volume = Volume;
            resources_DO.WriteTextOn = WriteTextOn;
            resources_DO.Zone = Zone;
            resources_DO.Edit = Edit;
            resources_DO.Number = Number;
            resources_DO.headerRules = headerRules;
            resources_DO.EventRalreNex = EventRalreNex;
            resources_DO.ActivationProductPage_ProductDataGridColumn = ActivationProductPage_ProductDataGridColumn;
            resources_DO.ActivationProductPage_RestoreProductsBusyIndicatorTitle = ActivationProductPage_RestoreProductsBusyIndicatorTitle;
            resources_DO.Tasks_CrashDetect_Accelarat = Tasks_CrashDetect_Accelarat;
            resources_DO.Tasks_CrashDetect_Duration = Tasks_CrashDetect_Duration;
            resources_DO.Tasks_NoMovement_NotAccalerate = Tasks_NoMovement_NotAccalerate;
            resources_DO.Telemetry_Action = Telemetry_Action;
            resources_DO.Telemetry_AddReportSend = Telemetry_AddReportSend;
            resources_DO.Telemetry_AddReport = Telemetry_AddReport;
            resources_DO.RegionEnter = RegionEnter;
            resources_DO.RegionLeav = RegionLeav;
            resources_DO.Down = Down;
            resources_DO.Up = Up;
            resources_DO.Error_Region = Error_Region;
            resources_DO.GPSSelect = GPSSelect;
            resources_DO.DeleteRule = DeleteRule;
            resources_DO.Copy = Copy;
            resources_DO.Conditions_Condition = Conditions_Condition;
            resources_DO.Condition_Ttitl = Condition_Ttitl;
            resources_DO.EventCrashDetect_Notyfication = EventCrashDetect_Notyfication;
            resources_DO.EventLoneWorker_Notyfication = EventLoneWorker_Notyfication;
            resources_DO.EventManDown_Notyfication = EventManDown_Notyfication;
            resources_DO.EventNoMovement_Notyfication = EventNoMovement_Notyfication;
            resources_DO.EventRegion_Notyfication = EventRegion_Notyfication;
            resources_DO.EventSpeed_Notyfication = EventSpeed_Notyfication;
            resources_DO.EventTelemetry_Notyfication = EventTelemetry_Notyfication;
            resources_DO.RuleEditor = RuleEditor;
            resources_DO.TypeEvent = TypeEvent;
            resources_DO.ActionPauselTitl = ActionPauselTitl;
            resources_DO.ActionSendTextTitl = ActionSendTextTitl;
            resources_DO.ActionSetRadioChanelTitl = ActionSetRadioChanelTitl;
            resources_DO.ActionTextTitl = ActionTextTitl;
            resources_DO.ActionToneTitl = ActionToneTitl;
            resources_DO.CloseRuleMessage = CloseRuleMessage;
            resources_DO.DuringText = DuringText;
            resources_DO.SetReportSettingsTitle = SetReportSettingsTitle;
            resources_DO.Action_Error = Action_Error;
            resources_DO.Error_Region_Condition = Error_Region_Condition;
            resources_DO.GroupID = GroupID;
            resources_DO.String5 = String5;
            resources_DO.CheckCondition_Notyfication = CheckCondition_Notyfication;
            resources_DO.Rule_Info = Rule_Info;
            resources_DO.Rule_Editor = Rule_Editor;
            resources_DO.MultyTaskLimit = MultyTaskLimit;
            resources_DO.QuerySettings = QuerySettings;
            resources_DO.Disable = Disable;
            resources_DO.Enable = Enable;
            resources_DO.ActionRalreNexlTitl = ActionRalreNexlTitl;
            resources_DO.EventRalreNexЗPrama = EventRalreNexЗPrama;
            resources_DO.CanNotSave = CanNotSave;
            resources_DO.InvalidAction = InvalidAction;
            resources_DO.ActionAddToReport1 = ActionAddToReport1;
            resources_DO.ActionAddToReport2 = ActionAddToReport2;
            resources_DO.ActionAddToReport3 = ActionAddToReport3;
            resources_DO.ActionAddToReport4 = ActionAddToReport4;
            resources_DO.ActionAddToReport5 = ActionAddToReport5;
        }
        class Resources_DO : System.Windows.DependencyObject, IResources_DO
        {
            private static readonly System.Windows.DependencyPropertyKey AccelerometrEventPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("AccelerometrEvent", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty AccelerometrEventProperty = AccelerometrEventPropertyKey.DependencyProperty;
            public string AccelerometrEvent
            {
                get { return (string)GetValue(Resources_DO.AccelerometrEventProperty); }
                internal set { SetValue(Resources_DO.AccelerometrEventPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionsPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Actions", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionsProperty = ActionsPropertyKey.DependencyProperty;
            public string Actions
            {
                get { return (string)GetValue(Resources_DO.ActionsProperty); }
                internal set { SetValue(Resources_DO.ActionsPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey AddPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Add", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty AddProperty = AddPropertyKey.DependencyProperty;
            public string Add
            {
                get { return (string)GetValue(Resources_DO.AddProperty); }
                internal set { SetValue(Resources_DO.AddPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey AddActionsPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("AddActions", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty AddActionsProperty = AddActionsPropertyKey.DependencyProperty;
            public string AddActions
            {
                get { return (string)GetValue(Resources_DO.AddActionsProperty); }
                internal set { SetValue(Resources_DO.AddActionsPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey AddConditionsPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("AddConditions", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty AddConditionsProperty = AddConditionsPropertyKey.DependencyProperty;
            public string AddConditions
            {
                get { return (string)GetValue(Resources_DO.AddConditionsProperty); }
                internal set { SetValue(Resources_DO.AddConditionsPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey AddEventPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("AddEvent", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty AddEventProperty = AddEventPropertyKey.DependencyProperty;
            public string AddEvent
            {
                get { return (string)GetValue(Resources_DO.AddEventProperty); }
                internal set { SetValue(Resources_DO.AddEventPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey AngleStationMorePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("AngleStationMore", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty AngleStationMoreProperty = AngleStationMorePropertyKey.DependencyProperty;
            public string AngleStationMore
            {
                get { return (string)GetValue(Resources_DO.AngleStationMoreProperty); }
                internal set { SetValue(Resources_DO.AngleStationMorePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ApplyPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Apply", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ApplyProperty = ApplyPropertyKey.DependencyProperty;
            public string Apply
            {
                get { return (string)GetValue(Resources_DO.ApplyProperty); }
                internal set { SetValue(Resources_DO.ApplyPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ChannelPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Channel", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ChannelProperty = ChannelPropertyKey.DependencyProperty;
            public string Channel
            {
                get { return (string)GetValue(Resources_DO.ChannelProperty); }
                internal set { SetValue(Resources_DO.ChannelPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ChoseRegionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ChoseRegion", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ChoseRegionProperty = ChoseRegionPropertyKey.DependencyProperty;
            public string ChoseRegion
            {
                get { return (string)GetValue(Resources_DO.ChoseRegionProperty); }
                internal set { SetValue(Resources_DO.ChoseRegionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ClosePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Close", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty CloseProperty = ClosePropertyKey.DependencyProperty;
            public string Close
            {
                get { return (string)GetValue(Resources_DO.CloseProperty); }
                internal set { SetValue(Resources_DO.ClosePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ConditionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Condition", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ConditionProperty = ConditionPropertyKey.DependencyProperty;
            public string Condition
            {
                get { return (string)GetValue(Resources_DO.ConditionProperty); }
                internal set { SetValue(Resources_DO.ConditionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ConditionsPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Conditions", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ConditionsProperty = ConditionsPropertyKey.DependencyProperty;
            public string Conditions
            {
                get { return (string)GetValue(Resources_DO.ConditionsProperty); }
                internal set { SetValue(Resources_DO.ConditionsPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey DeletePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Delete", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty DeleteProperty = DeletePropertyKey.DependencyProperty;
            public string Delete
            {
                get { return (string)GetValue(Resources_DO.DeleteProperty); }
                internal set { SetValue(Resources_DO.DeletePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey DuringPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("During", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty DuringProperty = DuringPropertyKey.DependencyProperty;
            public string During
            {
                get { return (string)GetValue(Resources_DO.DuringProperty); }
                internal set { SetValue(Resources_DO.DuringPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EnabledPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Enabled", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EnabledProperty = EnabledPropertyKey.DependencyProperty;
            public string Enabled
            {
                get { return (string)GetValue(Resources_DO.EnabledProperty); }
                internal set { SetValue(Resources_DO.EnabledPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Event", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventProperty = EventPropertyKey.DependencyProperty;
            public string Event
            {
                get { return (string)GetValue(Resources_DO.EventProperty); }
                internal set { SetValue(Resources_DO.EventPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey GreaterPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Greater", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty GreaterProperty = GreaterPropertyKey.DependencyProperty;
            public string Greater
            {
                get { return (string)GetValue(Resources_DO.GreaterProperty); }
                internal set { SetValue(Resources_DO.GreaterPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey inputPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("input", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty inputProperty = inputPropertyKey.DependencyProperty;
            public string input
            {
                get { return (string)GetValue(Resources_DO.inputProperty); }
                internal set { SetValue(Resources_DO.inputPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey LessPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Less", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty LessProperty = LessPropertyKey.DependencyProperty;
            public string Less
            {
                get { return (string)GetValue(Resources_DO.LessProperty); }
                internal set { SetValue(Resources_DO.LessPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey NameActionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("NameAction", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty NameActionProperty = NameActionPropertyKey.DependencyProperty;
            public string NameAction
            {
                get { return (string)GetValue(Resources_DO.NameActionProperty); }
                internal set { SetValue(Resources_DO.NameActionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey NameConditionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("NameCondition", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty NameConditionProperty = NameConditionPropertyKey.DependencyProperty;
            public string NameCondition
            {
                get { return (string)GetValue(Resources_DO.NameConditionProperty); }
                internal set { SetValue(Resources_DO.NameConditionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey NameEventPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("NameEvent", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty NameEventProperty = NameEventPropertyKey.DependencyProperty;
            public string NameEvent
            {
                get { return (string)GetValue(Resources_DO.NameEventProperty); }
                internal set { SetValue(Resources_DO.NameEventPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey outputPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("output", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty outputProperty = outputPropertyKey.DependencyProperty;
            public string output
            {
                get { return (string)GetValue(Resources_DO.outputProperty); }
                internal set { SetValue(Resources_DO.outputPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey PausePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Pause", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty PauseProperty = PausePropertyKey.DependencyProperty;
            public string Pause
            {
                get { return (string)GetValue(Resources_DO.PauseProperty); }
                internal set { SetValue(Resources_DO.PausePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey PlayTonePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("PlayTone", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty PlayToneProperty = PlayTonePropertyKey.DependencyProperty;
            public string PlayTone
            {
                get { return (string)GetValue(Resources_DO.PlayToneProperty); }
                internal set { SetValue(Resources_DO.PlayTonePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RadioGroupPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("RadioGroup", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RadioGroupProperty = RadioGroupPropertyKey.DependencyProperty;
            public string RadioGroup
            {
                get { return (string)GetValue(Resources_DO.RadioGroupProperty); }
                internal set { SetValue(Resources_DO.RadioGroupPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RadioIDPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("RadioID", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RadioIDProperty = RadioIDPropertyKey.DependencyProperty;
            public string RadioID
            {
                get { return (string)GetValue(Resources_DO.RadioIDProperty); }
                internal set { SetValue(Resources_DO.RadioIDPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RadiosPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Radios", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RadiosProperty = RadiosPropertyKey.DependencyProperty;
            public string Radios
            {
                get { return (string)GetValue(Resources_DO.RadiosProperty); }
                internal set { SetValue(Resources_DO.RadiosPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RegionConditionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("RegionCondition", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RegionConditionProperty = RegionConditionPropertyKey.DependencyProperty;
            public string RegionCondition
            {
                get { return (string)GetValue(Resources_DO.RegionConditionProperty); }
                internal set { SetValue(Resources_DO.RegionConditionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RegionEventPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("RegionEvent", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RegionEventProperty = RegionEventPropertyKey.DependencyProperty;
            public string RegionEvent
            {
                get { return (string)GetValue(Resources_DO.RegionEventProperty); }
                internal set { SetValue(Resources_DO.RegionEventPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RulePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Rule", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RuleProperty = RulePropertyKey.DependencyProperty;
            public string Rule
            {
                get { return (string)GetValue(Resources_DO.RuleProperty); }
                internal set { SetValue(Resources_DO.RulePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RuleNamePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("RuleName", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RuleNameProperty = RuleNamePropertyKey.DependencyProperty;
            public string RuleName
            {
                get { return (string)GetValue(Resources_DO.RuleNameProperty); }
                internal set { SetValue(Resources_DO.RuleNamePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey SendTextMessagePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("SendTextMessage", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty SendTextMessageProperty = SendTextMessagePropertyKey.DependencyProperty;
            public string SendTextMessage
            {
                get { return (string)GetValue(Resources_DO.SendTextMessageProperty); }
                internal set { SetValue(Resources_DO.SendTextMessagePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey SendTextOnPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("SendTextOn", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty SendTextOnProperty = SendTextOnPropertyKey.DependencyProperty;
            public string SendTextOn
            {
                get { return (string)GetValue(Resources_DO.SendTextOnProperty); }
                internal set { SetValue(Resources_DO.SendTextOnPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey SetRadioChannelPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("SetRadioChannel", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty SetRadioChannelProperty = SetRadioChannelPropertyKey.DependencyProperty;
            public string SetRadioChannel
            {
                get { return (string)GetValue(Resources_DO.SetRadioChannelProperty); }
                internal set { SetValue(Resources_DO.SetRadioChannelPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey SpeedPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Speed", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty SpeedProperty = SpeedPropertyKey.DependencyProperty;
            public string Speed
            {
                get { return (string)GetValue(Resources_DO.SpeedProperty); }
                internal set { SetValue(Resources_DO.SpeedPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey SpeedEventPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("SpeedEvent", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty SpeedEventProperty = SpeedEventPropertyKey.DependencyProperty;
            public string SpeedEvent
            {
                get { return (string)GetValue(Resources_DO.SpeedEventProperty); }
                internal set { SetValue(Resources_DO.SpeedEventPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey SpeedValuePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("SpeedValue", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty SpeedValueProperty = SpeedValuePropertyKey.DependencyProperty;
            public string SpeedValue
            {
                get { return (string)GetValue(Resources_DO.SpeedValueProperty); }
                internal set { SetValue(Resources_DO.SpeedValuePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey String1PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("String1", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty String1Property = String1PropertyKey.DependencyProperty;
            public string String1
            {
                get { return (string)GetValue(Resources_DO.String1Property); }
                internal set { SetValue(Resources_DO.String1PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey String2PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("String2", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty String2Property = String2PropertyKey.DependencyProperty;
            public string String2
            {
                get { return (string)GetValue(Resources_DO.String2Property); }
                internal set { SetValue(Resources_DO.String2PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey String3PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("String3", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty String3Property = String3PropertyKey.DependencyProperty;
            public string String3
            {
                get { return (string)GetValue(Resources_DO.String3Property); }
                internal set { SetValue(Resources_DO.String3PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey String4PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("String4", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty String4Property = String4PropertyKey.DependencyProperty;
            public string String4
            {
                get { return (string)GetValue(Resources_DO.String4Property); }
                internal set { SetValue(Resources_DO.String4PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey TextPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Text", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty TextProperty = TextPropertyKey.DependencyProperty;
            public string Text
            {
                get { return (string)GetValue(Resources_DO.TextProperty); }
                internal set { SetValue(Resources_DO.TextPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey TextDisplayPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("TextDisplay", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty TextDisplayProperty = TextDisplayPropertyKey.DependencyProperty;
            public string TextDisplay
            {
                get { return (string)GetValue(Resources_DO.TextDisplayProperty); }
                internal set { SetValue(Resources_DO.TextDisplayPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey VolumePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Volume", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty VolumeProperty = VolumePropertyKey.DependencyProperty;
            public string Volume
            {
                get { return (string)GetValue(Resources_DO.VolumeProperty); }
                internal set { SetValue(Resources_DO.VolumePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey WriteTextOnPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("WriteTextOn", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty WriteTextOnProperty = WriteTextOnPropertyKey.DependencyProperty;
            public string WriteTextOn
            {
                get { return (string)GetValue(Resources_DO.WriteTextOnProperty); }
                internal set { SetValue(Resources_DO.WriteTextOnPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ZonePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Zone", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ZoneProperty = ZonePropertyKey.DependencyProperty;
            public string Zone
            {
                get { return (string)GetValue(Resources_DO.ZoneProperty); }
                internal set { SetValue(Resources_DO.ZonePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EditPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Edit", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EditProperty = EditPropertyKey.DependencyProperty;
            public string Edit
            {
                get { return (string)GetValue(Resources_DO.EditProperty); }
                internal set { SetValue(Resources_DO.EditPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey NumberPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Number", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty NumberProperty = NumberPropertyKey.DependencyProperty;
            public string Number
            {
                get { return (string)GetValue(Resources_DO.NumberProperty); }
                internal set { SetValue(Resources_DO.NumberPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey headerRulesPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("headerRules", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty headerRulesProperty = headerRulesPropertyKey.DependencyProperty;
            public string headerRules
            {
                get { return (string)GetValue(Resources_DO.headerRulesProperty); }
                internal set { SetValue(Resources_DO.headerRulesPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventRalreNexPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventRalreNex", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventRalreNexProperty = EventRalreNexPropertyKey.DependencyProperty;
            public string EventRalreNex
            {
                get { return (string)GetValue(Resources_DO.EventRalreNexProperty); }
                internal set { SetValue(Resources_DO.EventRalreNexPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActivationProductPage_ProductDataGridColumnPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActivationProductPage_ProductDataGridColumn", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActivationProductPage_ProductDataGridColumnProperty = ActivationProductPage_ProductDataGridColumnPropertyKey.DependencyProperty;
            public string ActivationProductPage_ProductDataGridColumn
            {
                get { return (string)GetValue(Resources_DO.ActivationProductPage_ProductDataGridColumnProperty); }
                internal set { SetValue(Resources_DO.ActivationProductPage_ProductDataGridColumnPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActivationProductPage_RestoreProductsBusyIndicatorTitlePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActivationProductPage_RestoreProductsBusyIndicatorTitle", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActivationProductPage_RestoreProductsBusyIndicatorTitleProperty = ActivationProductPage_RestoreProductsBusyIndicatorTitlePropertyKey.DependencyProperty;
            public string ActivationProductPage_RestoreProductsBusyIndicatorTitle
            {
                get { return (string)GetValue(Resources_DO.ActivationProductPage_RestoreProductsBusyIndicatorTitleProperty); }
                internal set { SetValue(Resources_DO.ActivationProductPage_RestoreProductsBusyIndicatorTitlePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Tasks_CrashDetect_AccelaratPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Tasks_CrashDetect_Accelarat", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Tasks_CrashDetect_AccelaratProperty = Tasks_CrashDetect_AccelaratPropertyKey.DependencyProperty;
            public string Tasks_CrashDetect_Accelarat
            {
                get { return (string)GetValue(Resources_DO.Tasks_CrashDetect_AccelaratProperty); }
                internal set { SetValue(Resources_DO.Tasks_CrashDetect_AccelaratPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Tasks_CrashDetect_DurationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Tasks_CrashDetect_Duration", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Tasks_CrashDetect_DurationProperty = Tasks_CrashDetect_DurationPropertyKey.DependencyProperty;
            public string Tasks_CrashDetect_Duration
            {
                get { return (string)GetValue(Resources_DO.Tasks_CrashDetect_DurationProperty); }
                internal set { SetValue(Resources_DO.Tasks_CrashDetect_DurationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Tasks_NoMovement_NotAccaleratePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Tasks_NoMovement_NotAccalerate", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Tasks_NoMovement_NotAccalerateProperty = Tasks_NoMovement_NotAccaleratePropertyKey.DependencyProperty;
            public string Tasks_NoMovement_NotAccalerate
            {
                get { return (string)GetValue(Resources_DO.Tasks_NoMovement_NotAccalerateProperty); }
                internal set { SetValue(Resources_DO.Tasks_NoMovement_NotAccaleratePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Telemetry_ActionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Telemetry_Action", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Telemetry_ActionProperty = Telemetry_ActionPropertyKey.DependencyProperty;
            public string Telemetry_Action
            {
                get { return (string)GetValue(Resources_DO.Telemetry_ActionProperty); }
                internal set { SetValue(Resources_DO.Telemetry_ActionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Telemetry_AddReportSendPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Telemetry_AddReportSend", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Telemetry_AddReportSendProperty = Telemetry_AddReportSendPropertyKey.DependencyProperty;
            public string Telemetry_AddReportSend
            {
                get { return (string)GetValue(Resources_DO.Telemetry_AddReportSendProperty); }
                internal set { SetValue(Resources_DO.Telemetry_AddReportSendPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Telemetry_AddReportPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Telemetry_AddReport", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Telemetry_AddReportProperty = Telemetry_AddReportPropertyKey.DependencyProperty;
            public string Telemetry_AddReport
            {
                get { return (string)GetValue(Resources_DO.Telemetry_AddReportProperty); }
                internal set { SetValue(Resources_DO.Telemetry_AddReportPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RegionEnterPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("RegionEnter", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RegionEnterProperty = RegionEnterPropertyKey.DependencyProperty;
            public string RegionEnter
            {
                get { return (string)GetValue(Resources_DO.RegionEnterProperty); }
                internal set { SetValue(Resources_DO.RegionEnterPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RegionLeavPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("RegionLeav", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RegionLeavProperty = RegionLeavPropertyKey.DependencyProperty;
            public string RegionLeav
            {
                get { return (string)GetValue(Resources_DO.RegionLeavProperty); }
                internal set { SetValue(Resources_DO.RegionLeavPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey DownPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Down", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty DownProperty = DownPropertyKey.DependencyProperty;
            public string Down
            {
                get { return (string)GetValue(Resources_DO.DownProperty); }
                internal set { SetValue(Resources_DO.DownPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey UpPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Up", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty UpProperty = UpPropertyKey.DependencyProperty;
            public string Up
            {
                get { return (string)GetValue(Resources_DO.UpProperty); }
                internal set { SetValue(Resources_DO.UpPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Error_RegionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Error_Region", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Error_RegionProperty = Error_RegionPropertyKey.DependencyProperty;
            public string Error_Region
            {
                get { return (string)GetValue(Resources_DO.Error_RegionProperty); }
                internal set { SetValue(Resources_DO.Error_RegionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey GPSSelectPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("GPSSelect", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty GPSSelectProperty = GPSSelectPropertyKey.DependencyProperty;
            public string GPSSelect
            {
                get { return (string)GetValue(Resources_DO.GPSSelectProperty); }
                internal set { SetValue(Resources_DO.GPSSelectPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey DeleteRulePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("DeleteRule", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty DeleteRuleProperty = DeleteRulePropertyKey.DependencyProperty;
            public string DeleteRule
            {
                get { return (string)GetValue(Resources_DO.DeleteRuleProperty); }
                internal set { SetValue(Resources_DO.DeleteRulePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey CopyPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Copy", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty CopyProperty = CopyPropertyKey.DependencyProperty;
            public string Copy
            {
                get { return (string)GetValue(Resources_DO.CopyProperty); }
                internal set { SetValue(Resources_DO.CopyPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Conditions_ConditionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Conditions_Condition", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Conditions_ConditionProperty = Conditions_ConditionPropertyKey.DependencyProperty;
            public string Conditions_Condition
            {
                get { return (string)GetValue(Resources_DO.Conditions_ConditionProperty); }
                internal set { SetValue(Resources_DO.Conditions_ConditionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Condition_TtitlPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Condition_Ttitl", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Condition_TtitlProperty = Condition_TtitlPropertyKey.DependencyProperty;
            public string Condition_Ttitl
            {
                get { return (string)GetValue(Resources_DO.Condition_TtitlProperty); }
                internal set { SetValue(Resources_DO.Condition_TtitlPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventCrashDetect_NotyficationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventCrashDetect_Notyfication", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventCrashDetect_NotyficationProperty = EventCrashDetect_NotyficationPropertyKey.DependencyProperty;
            public string EventCrashDetect_Notyfication
            {
                get { return (string)GetValue(Resources_DO.EventCrashDetect_NotyficationProperty); }
                internal set { SetValue(Resources_DO.EventCrashDetect_NotyficationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventLoneWorker_NotyficationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventLoneWorker_Notyfication", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventLoneWorker_NotyficationProperty = EventLoneWorker_NotyficationPropertyKey.DependencyProperty;
            public string EventLoneWorker_Notyfication
            {
                get { return (string)GetValue(Resources_DO.EventLoneWorker_NotyficationProperty); }
                internal set { SetValue(Resources_DO.EventLoneWorker_NotyficationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventManDown_NotyficationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventManDown_Notyfication", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventManDown_NotyficationProperty = EventManDown_NotyficationPropertyKey.DependencyProperty;
            public string EventManDown_Notyfication
            {
                get { return (string)GetValue(Resources_DO.EventManDown_NotyficationProperty); }
                internal set { SetValue(Resources_DO.EventManDown_NotyficationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventNoMovement_NotyficationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventNoMovement_Notyfication", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventNoMovement_NotyficationProperty = EventNoMovement_NotyficationPropertyKey.DependencyProperty;
            public string EventNoMovement_Notyfication
            {
                get { return (string)GetValue(Resources_DO.EventNoMovement_NotyficationProperty); }
                internal set { SetValue(Resources_DO.EventNoMovement_NotyficationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventRegion_NotyficationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventRegion_Notyfication", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventRegion_NotyficationProperty = EventRegion_NotyficationPropertyKey.DependencyProperty;
            public string EventRegion_Notyfication
            {
                get { return (string)GetValue(Resources_DO.EventRegion_NotyficationProperty); }
                internal set { SetValue(Resources_DO.EventRegion_NotyficationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventSpeed_NotyficationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventSpeed_Notyfication", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventSpeed_NotyficationProperty = EventSpeed_NotyficationPropertyKey.DependencyProperty;
            public string EventSpeed_Notyfication
            {
                get { return (string)GetValue(Resources_DO.EventSpeed_NotyficationProperty); }
                internal set { SetValue(Resources_DO.EventSpeed_NotyficationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventTelemetry_NotyficationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventTelemetry_Notyfication", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventTelemetry_NotyficationProperty = EventTelemetry_NotyficationPropertyKey.DependencyProperty;
            public string EventTelemetry_Notyfication
            {
                get { return (string)GetValue(Resources_DO.EventTelemetry_NotyficationProperty); }
                internal set { SetValue(Resources_DO.EventTelemetry_NotyficationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey RuleEditorPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("RuleEditor", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty RuleEditorProperty = RuleEditorPropertyKey.DependencyProperty;
            public string RuleEditor
            {
                get { return (string)GetValue(Resources_DO.RuleEditorProperty); }
                internal set { SetValue(Resources_DO.RuleEditorPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey TypeEventPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("TypeEvent", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty TypeEventProperty = TypeEventPropertyKey.DependencyProperty;
            public string TypeEvent
            {
                get { return (string)GetValue(Resources_DO.TypeEventProperty); }
                internal set { SetValue(Resources_DO.TypeEventPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionPauselTitlPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionPauselTitl", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionPauselTitlProperty = ActionPauselTitlPropertyKey.DependencyProperty;
            public string ActionPauselTitl
            {
                get { return (string)GetValue(Resources_DO.ActionPauselTitlProperty); }
                internal set { SetValue(Resources_DO.ActionPauselTitlPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionSendTextTitlPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionSendTextTitl", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionSendTextTitlProperty = ActionSendTextTitlPropertyKey.DependencyProperty;
            public string ActionSendTextTitl
            {
                get { return (string)GetValue(Resources_DO.ActionSendTextTitlProperty); }
                internal set { SetValue(Resources_DO.ActionSendTextTitlPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionSetRadioChanelTitlPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionSetRadioChanelTitl", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionSetRadioChanelTitlProperty = ActionSetRadioChanelTitlPropertyKey.DependencyProperty;
            public string ActionSetRadioChanelTitl
            {
                get { return (string)GetValue(Resources_DO.ActionSetRadioChanelTitlProperty); }
                internal set { SetValue(Resources_DO.ActionSetRadioChanelTitlPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionTextTitlPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionTextTitl", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionTextTitlProperty = ActionTextTitlPropertyKey.DependencyProperty;
            public string ActionTextTitl
            {
                get { return (string)GetValue(Resources_DO.ActionTextTitlProperty); }
                internal set { SetValue(Resources_DO.ActionTextTitlPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionToneTitlPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionToneTitl", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionToneTitlProperty = ActionToneTitlPropertyKey.DependencyProperty;
            public string ActionToneTitl
            {
                get { return (string)GetValue(Resources_DO.ActionToneTitlProperty); }
                internal set { SetValue(Resources_DO.ActionToneTitlPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey CloseRuleMessagePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("CloseRuleMessage", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty CloseRuleMessageProperty = CloseRuleMessagePropertyKey.DependencyProperty;
            public string CloseRuleMessage
            {
                get { return (string)GetValue(Resources_DO.CloseRuleMessageProperty); }
                internal set { SetValue(Resources_DO.CloseRuleMessagePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey DuringTextPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("DuringText", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty DuringTextProperty = DuringTextPropertyKey.DependencyProperty;
            public string DuringText
            {
                get { return (string)GetValue(Resources_DO.DuringTextProperty); }
                internal set { SetValue(Resources_DO.DuringTextPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey SetReportSettingsTitlePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("SetReportSettingsTitle", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty SetReportSettingsTitleProperty = SetReportSettingsTitlePropertyKey.DependencyProperty;
            public string SetReportSettingsTitle
            {
                get { return (string)GetValue(Resources_DO.SetReportSettingsTitleProperty); }
                internal set { SetValue(Resources_DO.SetReportSettingsTitlePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Action_ErrorPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Action_Error", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Action_ErrorProperty = Action_ErrorPropertyKey.DependencyProperty;
            public string Action_Error
            {
                get { return (string)GetValue(Resources_DO.Action_ErrorProperty); }
                internal set { SetValue(Resources_DO.Action_ErrorPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Error_Region_ConditionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Error_Region_Condition", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Error_Region_ConditionProperty = Error_Region_ConditionPropertyKey.DependencyProperty;
            public string Error_Region_Condition
            {
                get { return (string)GetValue(Resources_DO.Error_Region_ConditionProperty); }
                internal set { SetValue(Resources_DO.Error_Region_ConditionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey GroupIDPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("GroupID", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty GroupIDProperty = GroupIDPropertyKey.DependencyProperty;
            public string GroupID
            {
                get { return (string)GetValue(Resources_DO.GroupIDProperty); }
                internal set { SetValue(Resources_DO.GroupIDPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey String5PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("String5", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty String5Property = String5PropertyKey.DependencyProperty;
            public string String5
            {
                get { return (string)GetValue(Resources_DO.String5Property); }
                internal set { SetValue(Resources_DO.String5PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey CheckCondition_NotyficationPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("CheckCondition_Notyfication", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty CheckCondition_NotyficationProperty = CheckCondition_NotyficationPropertyKey.DependencyProperty;
            public string CheckCondition_Notyfication
            {
                get { return (string)GetValue(Resources_DO.CheckCondition_NotyficationProperty); }
                internal set { SetValue(Resources_DO.CheckCondition_NotyficationPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Rule_InfoPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Rule_Info", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Rule_InfoProperty = Rule_InfoPropertyKey.DependencyProperty;
            public string Rule_Info
            {
                get { return (string)GetValue(Resources_DO.Rule_InfoProperty); }
                internal set { SetValue(Resources_DO.Rule_InfoPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey Rule_EditorPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Rule_Editor", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty Rule_EditorProperty = Rule_EditorPropertyKey.DependencyProperty;
            public string Rule_Editor
            {
                get { return (string)GetValue(Resources_DO.Rule_EditorProperty); }
                internal set { SetValue(Resources_DO.Rule_EditorPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey MultyTaskLimitPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("MultyTaskLimit", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty MultyTaskLimitProperty = MultyTaskLimitPropertyKey.DependencyProperty;
            public string MultyTaskLimit
            {
                get { return (string)GetValue(Resources_DO.MultyTaskLimitProperty); }
                internal set { SetValue(Resources_DO.MultyTaskLimitPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey QuerySettingsPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("QuerySettings", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty QuerySettingsProperty = QuerySettingsPropertyKey.DependencyProperty;
            public string QuerySettings
            {
                get { return (string)GetValue(Resources_DO.QuerySettingsProperty); }
                internal set { SetValue(Resources_DO.QuerySettingsPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey DisablePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Disable", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty DisableProperty = DisablePropertyKey.DependencyProperty;
            public string Disable
            {
                get { return (string)GetValue(Resources_DO.DisableProperty); }
                internal set { SetValue(Resources_DO.DisablePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EnablePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("Enable", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EnableProperty = EnablePropertyKey.DependencyProperty;
            public string Enable
            {
                get { return (string)GetValue(Resources_DO.EnableProperty); }
                internal set { SetValue(Resources_DO.EnablePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionRalreNexlTitlPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionRalreNexlTitl", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionRalreNexlTitlProperty = ActionRalreNexlTitlPropertyKey.DependencyProperty;
            public string ActionRalreNexlTitl
            {
                get { return (string)GetValue(Resources_DO.ActionRalreNexlTitlProperty); }
                internal set { SetValue(Resources_DO.ActionRalreNexlTitlPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey EventRalreNexЗPramaPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("EventRalreNexЗPrama", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty EventRalreNexЗPramaProperty = EventRalreNexЗPramaPropertyKey.DependencyProperty;
            public string EventRalreNexЗPrama
            {
                get { return (string)GetValue(Resources_DO.EventRalreNexЗPramaProperty); }
                internal set { SetValue(Resources_DO.EventRalreNexЗPramaPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey CanNotSavePropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("CanNotSave", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty CanNotSaveProperty = CanNotSavePropertyKey.DependencyProperty;
            public string CanNotSave
            {
                get { return (string)GetValue(Resources_DO.CanNotSaveProperty); }
                internal set { SetValue(Resources_DO.CanNotSavePropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey InvalidActionPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("InvalidAction", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty InvalidActionProperty = InvalidActionPropertyKey.DependencyProperty;
            public string InvalidAction
            {
                get { return (string)GetValue(Resources_DO.InvalidActionProperty); }
                internal set { SetValue(Resources_DO.InvalidActionPropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionAddToReport1PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionAddToReport1", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionAddToReport1Property = ActionAddToReport1PropertyKey.DependencyProperty;
            public string ActionAddToReport1
            {
                get { return (string)GetValue(Resources_DO.ActionAddToReport1Property); }
                internal set { SetValue(Resources_DO.ActionAddToReport1PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionAddToReport2PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionAddToReport2", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionAddToReport2Property = ActionAddToReport2PropertyKey.DependencyProperty;
            public string ActionAddToReport2
            {
                get { return (string)GetValue(Resources_DO.ActionAddToReport2Property); }
                internal set { SetValue(Resources_DO.ActionAddToReport2PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionAddToReport3PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionAddToReport3", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionAddToReport3Property = ActionAddToReport3PropertyKey.DependencyProperty;
            public string ActionAddToReport3
            {
                get { return (string)GetValue(Resources_DO.ActionAddToReport3Property); }
                internal set { SetValue(Resources_DO.ActionAddToReport3PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionAddToReport4PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionAddToReport4", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionAddToReport4Property = ActionAddToReport4PropertyKey.DependencyProperty;
            public string ActionAddToReport4
            {
                get { return (string)GetValue(Resources_DO.ActionAddToReport4Property); }
                internal set { SetValue(Resources_DO.ActionAddToReport4PropertyKey, value); }
            }
            private static readonly System.Windows.DependencyPropertyKey ActionAddToReport5PropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ActionAddToReport5", typeof(string), typeof(Resources_DO), new System.Windows.PropertyMetadata());
            public static readonly System.Windows.DependencyProperty ActionAddToReport5Property = ActionAddToReport5PropertyKey.DependencyProperty;
            public string ActionAddToReport5
            {
                get { return (string)GetValue(Resources_DO.ActionAddToReport5Property); }
                internal set { SetValue(Resources_DO.ActionAddToReport5PropertyKey, value); }
            }
        }
    }
}

/*
 * Stores a set of string properties on a private nested object, each with its own field, and
 * reports every change through INotifyPropertyChanged. Each getter returns its field as it is.
 * Each setter stores the new value first and then calls OnPropertyChanged with a string literal
 * that spells that property's own name. No property reads or writes another, so the one shared
 * path is that notification method, and properties can be set in any order. Nothing here checks,
 * trims or compares values, so null, empty and repeated strings all pass straight through.
 */
namespace GALVETIX.Swift.CPS.Properties {
    
    
    public partial class Resources {
        private partial class Resources_DO : IResources_DO, global::System.ComponentModel.INotifyPropertyChanged {

            /// <summary>
            /// This first property sets the shape that every later one repeats: a getter with no
            /// lazy loading, caching or fallback text, and a setter that writes the field and then
            /// notifies. A reader gets whatever the field holds at that moment, including null if
            /// null was the last value written.
            /// </summary>
            public string GPSTracker_ReportPeriod {
                get {
                    // Reading never calls OnPropertyChanged, so code that only reads this
                    // property, however often, never wakes any listener.
                    return this._GPSTracker_ReportPeriod;
                }
                set {
                    // The field is written before the notification is raised, so a listener that
                    // reads GPSTracker_ReportPeriod inside its handler already sees the new
                    // string. Swapping these two lines would hand every handler the old value.
                    this._GPSTracker_ReportPeriod = value;
                    // The literal must match the property name character for character, because
                    // the name in PropertyChangedEventArgs is how a listener tells which property
                    // changed. Renaming the property without editing this string leaves listeners
                    // watching the new name without updates.
                    this.OnPropertyChanged("GPSTracker_ReportPeriod");
                }
            }

            /// <summary>
            /// The getter and setter follow the same pattern as GPSTracker_ReportPeriod, with a
            /// field and a literal of their own, so changing one leaves the other untouched.
            /// </summary>
            public string GPSTracker_SpeedDirection {
                get {
                    return this._GPSTracker_SpeedDirection;
                }
                set {
                    // The setter never compares the new value with the current one. Writing "abc"
                    // and then "abc" again stores it twice and calls OnPropertyChanged twice, so a
                    // caller that assigns in a loop gets one notification per assignment, not one
                    // per actual change.
                    this._GPSTracker_SpeedDirection = value;
                    // The name passed here is the only link between this setter and its listeners.
                    // A mistyped literal compiles without complaint but reports a property that
                    // does not exist.
                    this.OnPropertyChanged("GPSTracker_SpeedDirection");
                }
            }

            /// <summary>
            /// Setting GPS_Header raises only the "GPS_Header" notification, even though several
            /// other properties here also begin with GPS.
            /// </summary>
            public string GPS_Header {
                get {
                    return this._GPS_Header;
                }
                set {
                    // Null and the empty string are stored as given and are neither rejected nor
                    // replaced. A later read of GPS_Header returns exactly the last value written.
                    this._GPS_Header = value;
                    this.OnPropertyChanged("GPS_Header");
                }
            }

            /// <summary>
            /// Each NewWizard_Label_ property from here on has its own field. No setter among them
            /// writes any other, so they can be filled in any order without affecting one another.
            /// </summary>
            public string NewWizard_Label_AutomaticallySwitchRevertChannel {
                get {
                    return this._NewWizard_Label_AutomaticallySwitchRevertChannel;
                }
                set {
                    // If OnPropertyChanged throws, this field has already been updated on this
                    // line. The new value stays in place even though listeners may not have been
                    // told.
                    this._NewWizard_Label_AutomaticallySwitchRevertChannel = value;
                    // Assigning a value that differs only in letter case, such as "On" after "on",
                    // counts as a new assignment like any other and raises the notification.
                    this.OnPropertyChanged("NewWizard_Label_AutomaticallySwitchRevertChannel");
                }
            }

            /// <summary>
            /// Works the same way as the other NewWizard_Label_ properties. Its value is plain
            /// text, and the setter does no numeric or identifier parsing, whatever the name
            /// suggests.
            /// </summary>
            public string NewWizard_Label_NetworkRadioID {
                get {
                    return this._NewWizard_Label_NetworkRadioID;
                }
                set {
                    // The setter takes no lock. If two threads assign at once, the field ends up
                    // with whichever store ran last, and the two notifications can arrive in
                    // either order relative to it.
                    this._NewWizard_Label_NetworkRadioID = value;
                    this.OnPropertyChanged("NewWizard_Label_NetworkRadioID");
                }
            }

            /// <summary>
            /// Reading NewWizard_Label_NumberRetries returns a string, not a count. Any conversion
            /// to a number has to happen in the code that reads it.
            /// </summary>
            public string NewWizard_Label_NumberRetries {
                get {
                    return this._NewWizard_Label_NumberRetries;
                }
                set {
                    this._NewWizard_Label_NumberRetries = value;
                    // Only "NewWizard_Label_NumberRetries" is reported. NewWizard_Label_RetryDelay
                    // and the other neighbouring properties are not notified, even when they are
                    // shown together.
                    this.OnPropertyChanged("NewWizard_Label_NumberRetries");
                }
            }

            /// <summary>
            /// Follows the shared pattern; the stored value is text and is never parsed as a port
            /// number here.
            /// </summary>
            public string NewWizard_Label_Port {
                get {
                    return this._NewWizard_Label_Port;
                }
                set {
                    this._NewWizard_Label_Port = value;
                    // OnPropertyChanged is called on the thread that makes the assignment, and the
                    // setter does not return until that call returns. Any work done in the
                    // notification therefore finishes inside this assignment.
                    this.OnPropertyChanged("NewWizard_Label_Port");
                }
            }

            /// <summary>
            /// Like NewWizard_Label_NumberRetries, this property stores a string with no conversion
            /// or range check. A value of "-5" or "" is kept exactly as given.
            /// </summary>
            public string NewWizard_Label_RetryDelay {
                get {
                    return this._NewWizard_Label_RetryDelay;
                }
                set {
                    this._NewWizard_Label_RetryDelay = value;
                    // The literal matches the property name exactly, which keeps this notification
                    // separate from NewWizard_Label_NumberRetries.
                    this.OnPropertyChanged("NewWizard_Label_RetryDelay");
                }
            }

            /// <summary>
            /// Stored separately from NewWizard_Label_NetworkRadioID. Writing one of them never
            /// updates or notifies the other.
            /// </summary>
            public string NewWizard_Label_TargetRadioID {
                get {
                    return this._NewWizard_Label_TargetRadioID;
                }
                set {
                    this._NewWizard_Label_TargetRadioID = value;
                    // Reports "NewWizard_Label_TargetRadioID" once for each assignment, including
                    // assignments that repeat the current value.
                    this.OnPropertyChanged("NewWizard_Label_TargetRadioID");
                }
            }

            /// <summary>
            /// The literal repeats the property name exactly as spelled, Abour_License. If the
            /// spelling is ever changed, the property, its field and this literal must change
            /// together, or listeners will stop seeing updates.
            /// </summary>
            public string Abour_License {
                get {
                    return this._Abour_License;
                }
                set {
                    this._Abour_License = value;
                    // Because the setter reports the name before it returns, a listener that is
                    // triggered here can read Abour_License and get the value just stored.
                    this.OnPropertyChanged("Abour_License");
                }
            }

            /// <summary>
            /// Assigning Error_Region only stores text. It throws nothing and sets no state other
            /// than its own field.
            /// </summary>
            public string Error_Region {
                get {
                    return this._Error_Region;
                }
                set {
                    this._Error_Region = value;
                    this.OnPropertyChanged("Error_Region");
                }
            }

            /// <summary>
            /// Same pattern: Error_AnyActiveRules holds a string and reports only its own name when
            /// it is set.
            /// </summary>
            public string Error_AnyActiveRules {
                get {
                    return this._Error_AnyActiveRules;
                }
                set {
                    this._Error_AnyActiveRules = value;
                    this.OnPropertyChanged("Error_AnyActiveRules");
                }
            }

            /// <summary>
            /// Assigning Save_XML does no file or stream work. Like every property here, it only
            /// stores a string and calls OnPropertyChanged.
            /// </summary>
            public string Save_XML {
                get {
                    return this._Save_XML;
                }
                set {
                    this._Save_XML = value;
                    this.OnPropertyChanged("Save_XML");
                }
            }

            /// <summary>
            /// GNSSRecordHeader is independent of GPS_Header. Changing one never changes the other,
            /// even if both hold the same text.
            /// </summary>
            public string GNSSRecordHeader {
                get {
                    return this._GNSSRecordHeader;
                }
                set {
                    this._GNSSRecordHeader = value;
                    this.OnPropertyChanged("GNSSRecordHeader");
                }
            }

            /// <summary>
            /// txtReportProfile begins with a lowercase letter, and the literal keeps the lowercase
            /// t so that it stays identical to the property name.
            /// </summary>
            public string txtReportProfile {
                get {
                    return this._txtReportProfile;
                }
                set {
                    this._txtReportProfile = value;
                    // Reports "txtReportProfile" exactly. Listeners that watch it must use the
                    // same lowercase spelling.
                    this.OnPropertyChanged("txtReportProfile");
                }
            }

            /// <summary>
            /// ReportTransmitCondit stores and reports its own value and does not look at any of
            /// the properties around it.
            /// </summary>
            public string ReportTransmitCondit {
                get {
                    return this._ReportTransmitCondit;
                }
                set {
                    this._ReportTransmitCondit = value;
                    this.OnPropertyChanged("ReportTransmitCondit");
                }
            }

            /// <summary>
            /// GPSNoSend, GPSSend and GPSSendRevert each have their own field. Setting one leaves
            /// the other two unchanged, and nothing here keeps them consistent with one another.
            /// </summary>
            public string GPSNoSend {
                get {
                    return this._GPSNoSend;
                }
                set {
                    this._GPSNoSend = value;
                    this.OnPropertyChanged("GPSNoSend");
                }
            }

            /// <summary>
            /// Assigning GPSSend raises only the "GPSSend" notification. Listeners bound to
            /// GPSNoSend are not told.
            /// </summary>
            public string GPSSend {
                get {
                    return this._GPSSend;
                }
                set {
                    this._GPSSend = value;
                    this.OnPropertyChanged("GPSSend");
                }
            }

            /// <summary>
            /// The literal includes the Revert suffix, so this notification stays separate from the
            /// plain GPSSend notification.
            /// </summary>
            public string GPSSendRevert {
                get {
                    return this._GPSSendRevert;
                }
                set {
                    this._GPSSendRevert = value;
                    this.OnPropertyChanged("GPSSendRevert");
                }
            }

            /// <summary>
            /// CanLog and the later CanLog-prefixed properties share only a prefix. No field or
            /// value links them, and setting CanLog touches none of the others.
            /// </summary>
            public string CanLog {
                get {
                    return this._CanLog;
                }
                set {
                    this._CanLog = value;
                    this.OnPropertyChanged("CanLog");
                }
            }

            /// <summary>
            /// RawData is held as a string like everything else here. No bytes are decoded or
            /// encoded in the getter or the setter.
            /// </summary>
            public string RawData {
                get {
                    return this._RawData;
                }
                set {
                    this._RawData = value;
                    this.OnPropertyChanged("RawData");
                }
            }

            /// <summary>
            /// Same store-then-notify pattern; the value is whatever string was last assigned.
            /// </summary>
            public string RFID {
                get {
                    return this._RFID;
                }
                set {
                    this._RFID = value;
                    this.OnPropertyChanged("RFID");
                }
            }

            /// <summary>
            /// GPSName and GPSGridName have separate fields and separate notifications.
            /// </summary>
            public string GPSName {
                get {
                    return this._GPSName;
                }
                set {
                    this._GPSName = value;
                    this.OnPropertyChanged("GPSName");
                }
            }

            /// <summary>
            /// CanLogNone is not derived from CanLog. Each is set and read on its own.
            /// </summary>
            public string CanLogNone {
                get {
                    return this._CanLogNone;
                }
                set {
                    this._CanLogNone = value;
                    this.OnPropertyChanged("CanLogNone");
                }
            }

            /// <summary>
            /// DeleteGPS and DeleteGPSLast are two separate strings. Setting either one deletes
            /// nothing and only stores the text.
            /// </summary>
            public string DeleteGPS {
                get {
                    return this._DeleteGPS;
                }
                set {
                    this._DeleteGPS = value;
                    this.OnPropertyChanged("DeleteGPS");
                }
            }

            /// <summary>
            /// Setting txtAdd reports "txtAdd" and nothing else. txtDelete keeps its own value.
            /// </summary>
            public string txtAdd {
                get {
                    return this._txtAdd;
                }
                set {
                    this._txtAdd = value;
                    this.OnPropertyChanged("txtAdd");
                }
            }

            /// <summary>
            /// GPSGridDefault is not a fallback for GPSGridName. The getters never consult each
            /// other, so an empty GPSGridName stays empty.
            /// </summary>
            public string GPSGridDefault {
                get {
                    return this._GPSGridDefault;
                }
                set {
                    this._GPSGridDefault = value;
                    this.OnPropertyChanged("GPSGridDefault");
                }
            }

            /// <summary>
            /// Like txtAdd, the lowercase-led literal must stay identical to the property name.
            /// </summary>
            public string txtDelete {
                get {
                    return this._txtDelete;
                }
                set {
                    this._txtDelete = value;
                    this.OnPropertyChanged("txtDelete");
                }
            }

            /// <summary>
            /// Reports only "GPSGridName" when it is assigned.
            /// </summary>
            public string GPSGridName {
                get {
                    return this._GPSGridName;
                }
                set {
                    this._GPSGridName = value;
                    this.OnPropertyChanged("GPSGridName");
                }
            }

            /// <summary>
            /// Independent of DeleteGPS, with no ordering between the two setters.
            /// </summary>
            public string DeleteGPSLast {
                get {
                    return this._DeleteGPSLast;
                }
                set {
                    this._DeleteGPSLast = value;
                    this.OnPropertyChanged("DeleteGPSLast");
                }
            }

            /// <summary>
            /// Stores text only; reading it does not check any file.
            /// </summary>
            public string Error_FileIncorrect {
                get {
                    return this._Error_FileIncorrect;
                }
                set {
                    this._Error_FileIncorrect = value;
                    this.OnPropertyChanged("Error_FileIncorrect");
                }
            }

            /// <summary>
            /// The mixed-case, underscore-separated name is passed to OnPropertyChanged exactly as
            /// written. Listeners must use the same spelling.
            /// </summary>
            public string mi_AboutProgram_HeaderWindow {
                get {
                    return this._mi_AboutProgram_HeaderWindow;
                }
                set {
                    this._mi_AboutProgram_HeaderWindow = value;
                    this.OnPropertyChanged("mi_AboutProgram_HeaderWindow");
                }
            }

            /// <summary>
            /// The literal spells "nrfSettings_tb_Notyfication" exactly like the property,
            /// including the tb segment.
            /// </summary>
            public string nrfSettings_tb_Notyfication {
                get {
                    return this._nrfSettings_tb_Notyfication;
                }
                set {
                    this._nrfSettings_tb_Notyfication = value;
                    this.OnPropertyChanged("nrfSettings_tb_Notyfication");
                }
            }

            /// <summary>
            /// This name uses a t segment rather than the tb used by nrfSettings_tb_Notyfication.
            /// The literal must keep that difference to match its own property.
            /// </summary>
            public string gprsSettings_t_Notyfication {
                get {
                    return this._gprsSettings_t_Notyfication;
                }
                set {
                    this._gprsSettings_t_Notyfication = value;
                    this.OnPropertyChanged("gprsSettings_t_Notyfication");
                }
            }

            /// <summary>
            /// GPS_Notification and GPS__Settings_Notification are separate properties with
            /// separate fields.
            /// </summary>
            public string GPS_Notification {
                get {
                    return this._GPS_Notification;
                }
                set {
                    this._GPS_Notification = value;
                    this.OnPropertyChanged("GPS_Notification");
                }
            }

            /// <summary>
            /// The double underscore is part of the name and is repeated in the literal. A single
            /// underscore there would report a property that does not exist on this class.
            /// </summary>
            public string GPS__Settings_Notification {
                get {
                    return this._GPS__Settings_Notification;
                }
                set {
                    this._GPS__Settings_Notification = value;
                    // A listener for "GPS_Notification" is not notified here, because the two
                    // names differ.
                    this.OnPropertyChanged("GPS__Settings_Notification");
                }
            }

            /// <summary>
            /// Same pattern. The literal ends in Notification, unlike the Notyfication spelling
            /// used by some neighbouring properties, and it must match this property only.
            /// </summary>
            public string gsmSettings_tb_Notification {
                get {
                    return this._gsmSettings_tb_Notification;
                }
                set {
                    this._gsmSettings_tb_Notification = value;
                    this.OnPropertyChanged("gsmSettings_tb_Notification");
                }
            }

            /// <summary>
            /// Stores and reports RadioNetworkSettings alone.
            /// </summary>
            public string RadioNetworkSettings {
                get {
                    return this._RadioNetworkSettings;
                }
                set {
                    this._RadioNetworkSettings = value;
                    this.OnPropertyChanged("RadioNetworkSettings");
                }
            }

            /// <summary>
            /// Report_Setting_RS323_Notyfication and rs232Settings_tb_Notification are unrelated
            /// fields. Each setter reports only its own name.
            /// </summary>
            public string Report_Setting_RS323_Notyfication {
                get {
                    return this._Report_Setting_RS323_Notyfication;
                }
                set {
                    this._Report_Setting_RS323_Notyfication = value;
                    this.OnPropertyChanged("Report_Setting_RS323_Notyfication");
                }
            }

            /// <summary>
            /// The lowercase-led literal matches the property exactly.
            /// </summary>
            public string rs232Settings_tb_Notification {
                get {
                    return this._rs232Settings_tb_Notification;
                }
                set {
                    this._rs232Settings_tb_Notification = value;
                    this.OnPropertyChanged("rs232Settings_tb_Notification");
                }
            }

            /// <summary>
            /// Assigning WriteLogic stores a string and raises one notification. It runs no other
            /// logic.
            /// </summary>
            public string WriteLogic {
                get {
                    return this._WriteLogic;
                }
                set {
                    this._WriteLogic = value;
                    this.OnPropertyChanged("WriteLogic");
                }
            }

            /// <summary>
            /// Same pattern; one notification per assignment.
            /// </summary>
            public string ReportSettings_Creation {
                get {
                    return this._ReportSettings_Creation;
                }
                set {
                    this._ReportSettings_Creation = value;
                    this.OnPropertyChanged("ReportSettings_Creation");
                }
            }

            /// <summary>
            /// Apply and Close are string properties, not commands. Assigning them runs nothing
            /// beyond storing the text and notifying.
            /// </summary>
            public string Apply {
                get {
                    return this._Apply;
                }
                set {
                    this._Apply = value;
                    this.OnPropertyChanged("Apply");
                }
            }

            /// <summary>
            /// Setting Close closes nothing; it only updates its field and reports "Close".
            /// </summary>
            public string Close {
                get {
                    return this._Close;
                }
                set {
                    this._Close = value;
                    this.OnPropertyChanged("Close");
                }
            }

            /// <summary>
            /// Available, NotAvailable and Purchased each hold their own string, and nothing here
            /// keeps them mutually exclusive.
            /// </summary>
            public string Available {
                get {
                    return this._Available;
                }
                set {
                    this._Available = value;
                    this.OnPropertyChanged("Available");
                }
            }

            public string NotAvailable {
                get {
                    return this._NotAvailable;
                }
                set {
                    this._NotAvailable = value;
                    this.OnPropertyChanged("NotAvailable");
                }
            }

            public string Purchased {
                get {
                    return this._Purchased;
                }
                set {
                    this._Purchased = value;
                    this.OnPropertyChanged("Purchased");
                }
            }

            public string txtSelectDeviceTitle {
                get {
                    return this._txtSelectDeviceTitle;
                }
                set {
                    this._txtSelectDeviceTitle = value;
                    this.OnPropertyChanged("txtSelectDeviceTitle");
                }
            }

            /// <summary>
            /// The five parity properties, EvenParity, MarkParity, NoParity, OddParity and
            /// SpaceParity, are independent strings. Setting one does not clear or notify the
            /// others.
            /// </summary>
            public string EvenParity {
                get {
                    return this._EvenParity;
                }
                set {
                    this._EvenParity = value;
                    this.OnPropertyChanged("EvenParity");
                }
            }

            public string MarkParity {
                get {
                    return this._MarkParity;
                }
                set {
                    this._MarkParity = value;
                    this.OnPropertyChanged("MarkParity");
                }
            }

            public string NoParity {
                get {
                    return this._NoParity;
                }
                set {
                    this._NoParity = value;
                    this.OnPropertyChanged("NoParity");
                }
            }

            public string OddParity {
                get {
                    return this._OddParity;
                }
                set {
                    this._OddParity = value;
                    this.OnPropertyChanged("OddParity");
                }
            }

            public string SpaceParity {
                get {
                    return this._SpaceParity;
                }
                set {
                    this._SpaceParity = value;
                    this.OnPropertyChanged("SpaceParity");
                }
            }

            /// <summary>
            /// Test and menu_Test are distinct properties with separate fields and notifications.
            /// </summary>
            public string Test {
                get {
                    return this._Test;
                }
                set {
                    this._Test = value;
                    this.OnPropertyChanged("Test");
                }
            }

            /// <summary>
            /// Each menu_ property stores its own text. Changing menu_File, for example, reports
            /// only "menu_File".
            /// </summary>
            public string menu_File {
                get {
                    return this._menu_File;
                }
                set {
                    this._menu_File = value;
                    this.OnPropertyChanged("menu_File");
                }
            }

            public string menu_Help {
                get {
                    return this._menu_Help;
                }
                set {
                    this._menu_Help = value;
                    this.OnPropertyChanged("menu_Help");
                }
            }

            public string menu_Tools {
                get {
                    return this._menu_Tools;
                }
                set {
                    this._menu_Tools = value;
                    this.OnPropertyChanged("menu_Tools");
                }
            }

            public string menu_Document {
                get {
                    return this._menu_Document;
                }
                set {
                    this._menu_Document = value;
                    this.OnPropertyChanged("menu_Document");
                }
            }

            public string menu_Samples {
                get {
                    return this._menu_Samples;
                }
                set {
                    this._menu_Samples = value;
                    this.OnPropertyChanged("menu_Samples");
                }
            }

            public string menu_Exit {
                get {
                    return this._menu_Exit;
                }
                set {
                    this._menu_Exit = value;
                    this.OnPropertyChanged("menu_Exit");
                }
            }

            /// <summary>
            /// Separate from Test above; the menu_ prefix is part of the reported name.
            /// </summary>
            public string menu_Test {
                get {
                    return this._menu_Test;
                }
                set {
                    this._menu_Test = value;
                    this.OnPropertyChanged("menu_Test");
                }
            }

            /// <summary>
            /// Same pattern: GPS_UsedRules holds a string and reports its own name.
            /// </summary>
            public string GPS_UsedRules {
                get {
                    return this._GPS_UsedRules;
                }
                set {
                    this._GPS_UsedRules = value;
                    this.OnPropertyChanged("GPS_UsedRules");
                }
            }

            /// <summary>
            /// The literal spells CanLogDataSendingMetho exactly as the property does, so the two
            /// must be renamed together.
            /// </summary>
            public string CanLogDataSendingMetho {
                get {
                    return this._CanLogDataSendingMetho;
                }
                set {
                    this._CanLogDataSendingMetho = value;
                    // Reports "CanLogDataSendingMetho" for every assignment, including repeated
                    // values.
                    this.OnPropertyChanged("CanLogDataSendingMetho");
                }
            }

            /// <summary>
            /// The CanLog settings properties from here on are separate strings. None of them is
            /// parsed or range-checked, so text such as "0" or "" is stored unchanged.
            /// </summary>
            public string CanLogDebug {
                get {
                    return this._CanLogDebug;
                }
                set {
                    this._CanLogDebug = value;
                    this.OnPropertyChanged("CanLogDebug");
                }
            }

            /// <summary>
            /// The value is a string, not a period. Any conversion to a number or time span happens
            /// in the code that reads it.
            /// </summary>
            public string CanLogMainTimerPeriod {
                get {
                    return this._CanLogMainTimerPeriod;
                }
                set {
                    this._CanLogMainTimerPeriod = value;
                    this.OnPropertyChanged("CanLogMainTimerPeriod");
                }
            }

            public string CanLogMaxDataBufferSize {
                get {
                    return this._CanLogMaxDataBufferSize;
                }
                set {
                    this._CanLogMaxDataBufferSize = value;
                    this.OnPropertyChanged("CanLogMaxDataBufferSize");
                }
            }

            public string CanLogPowerSource {
                get {
                    return this._CanLogPowerSource;
                }
                set {
                    this._CanLogPowerSource = value;
                    this.OnPropertyChanged("CanLogPowerSource");
                }
            }

            public string CanLogRequestSupported {
                get {
                    return this._CanLogRequestSupported;
                }
                set {
                    this._CanLogRequestSupported = value;
                    this.OnPropertyChanged("CanLogRequestSupported");
                }
            }

            public string CanLogCustomMessage {
                get {
                    return this._CanLogCustomMessage;
                }
                set {
                    this._CanLogCustomMessage = value;
                    this.OnPropertyChanged("CanLogCustomMessage");
                }
            }

            public string CanLogReportBuffer {
                get {
                    return this._CanLogReportBuffer;
                }
                set {
                    this._CanLogReportBuffer = value;
                    this.OnPropertyChanged("CanLogReportBuffer");
                }
            }

            public string CanLogReportParams {
                get {
                    return this._CanLogReportParams;
                }
                set {
                    this._CanLogReportParams = value;
                    this.OnPropertyChanged("CanLogReportParams");
                }
            }

            /// <summary>
            /// Greater is separate from CanLogConditionGreater. Setting one does not update the
            /// other, even if both hold the same text.
            /// </summary>
            public string Greater {
                get {
                    return this._Greater;
                }
                set {
                    this._Greater = value;
                    this.OnPropertyChanged("Greater");
                }
            }

            /// <summary>
            /// NullCondition and CanLogConditionNull have separate fields and separate notification
            /// names.
            /// </summary>
            public string NullCondition {
                get {
                    return this._NullCondition;
                }
                set {
                    this._NullCondition = value;
                    this.OnPropertyChanged("NullCondition");
                }
            }

            /// <summary>
            /// The tvi_ prefix is part of both the property name and the literal.
            /// </summary>
            public string tvi_Device_NetworkSettings_Header {
                get {
                    return this._tvi_Device_NetworkSettings_Header;
                }
                set {
                    this._tvi_Device_NetworkSettings_Header = value;
                    this.OnPropertyChanged("tvi_Device_NetworkSettings_Header");
                }
            }

            /// <summary>
            /// Gateway, IpAdress, MacAddress and MaskNet store plain strings with no parsing or
            /// format check. The setters accept any text, including text that is not an address.
            /// </summary>
            public string Gateway {
                get {
                    return this._Gateway;
                }
                set {
                    this._Gateway = value;
                    this.OnPropertyChanged("Gateway");
                }
            }

            /// <summary>
            /// The literal repeats the property's spelling exactly, IpAdress, so listeners must use
            /// that same spelling.
            /// </summary>
            public string IpAdress {
                get {
                    return this._IpAdress;
                }
                set {
                    this._IpAdress = value;
                    // Reports only "IpAdress"; MacAddress and the other network properties are not
                    // notified.
                    this.OnPropertyChanged("IpAdress");
                }
            }

            public string MacAddress {
                get {
                    return this._MacAddress;
                }
                set {
                    this._MacAddress = value;
                    this.OnPropertyChanged("MacAddress");
                }
            }

            public string MaskNet {
                get {
                    return this._MaskNet;
                }
                set {
                    this._MaskNet = value;
                    this.OnPropertyChanged("MaskNet");
                }
            }

            public string TCP_Settings {
                get {
                    return this._TCP_Settings;
                }
                set {
                    this._TCP_Settings = value;
                    this.OnPropertyChanged("TCP_Settings");
                }
            }

            /// <summary>
            /// CanLogTitle stores text on its own and does not affect the CanLogCondition
            /// properties that follow.
            /// </summary>
            public string CanLogTitle {
                get {
                    return this._CanLogTitle;
                }
                set {
                    this._CanLogTitle = value;
                    this.OnPropertyChanged("CanLogTitle");
                }
            }

            /// <summary>
            /// Each CanLogCondition property has its own field and notification. None of them
            /// combines, evaluates or checks the values of the others.
            /// </summary>
            public string CanLogConditionAnd {
                get {
                    return this._CanLogConditionAnd;
                }
                set {
                    this._CanLogConditionAnd = value;
                    this.OnPropertyChanged("CanLogConditionAnd");
                }
            }

            public string CanLogConditionEqual {
                get {
                    return this._CanLogConditionEqual;
                }
                set {
                    this._CanLogConditionEqual = value;
                    this.OnPropertyChanged("CanLogConditionEqual");
                }
            }

            public string CanLogConditionGreater {
                get {
                    return this._CanLogConditionGreater;
                }
                set {
                    this._CanLogConditionGreater = value;
                    this.OnPropertyChanged("CanLogConditionGreater");
                }
            }

            /// <summary>
            /// The literal keeps the Equel spelling, which differs from CanLogConditionEqual, so
            /// the two notifications never collide.
            /// </summary>
            public string CanLogConditionGreaterEquel {
                get {
                    return this._CanLogConditionGreaterEquel;
                }
                set {
                    this._CanLogConditionGreaterEquel = value;
                    // Reports "CanLogConditionGreaterEquel" only; CanLogConditionGreater keeps its
                    // own listeners.
                    this.OnPropertyChanged("CanLogConditionGreaterEquel");
                }
            }

            public string CanLogConditionLess {
                get {
                    return this._CanLogConditionLess;
                }
                set {
                    this._CanLogConditionLess = value;
                    this.OnPropertyChanged("CanLogConditionLess");
                }
            }

            public string CanLogConditionLessEquel {
                get {
                    return this._CanLogConditionLessEquel;
                }
                set {
                    this._CanLogConditionLessEquel = value;
                    this.OnPropertyChanged("CanLogConditionLessEquel");
                }
            }

            public string CanLogConditionNotAnd {
                get {
                    return this._CanLogConditionNotAnd;
                }
                set {
                    this._CanLogConditionNotAnd = value;
                    this.OnPropertyChanged("CanLogConditionNotAnd");
                }
            }

            public string CanLogConditionNotEquel {
                get {
                    return this._CanLogConditionNotEquel;
                }
                set {
                    this._CanLogConditionNotEquel = value;
                    this.OnPropertyChanged("CanLogConditionNotEquel");
                }
            }

            public string CanLogConditionNotOr {
                get {
                    return this._CanLogConditionNotOr;
                }
                set {
                    this._CanLogConditionNotOr = value;
                    this.OnPropertyChanged("CanLogConditionNotOr");
                }
            }

            public string CanLogConditionNotXor {
                get {
                    return this._CanLogConditionNotXor;
                }
                set {
                    this._CanLogConditionNotXor = value;
                    this.OnPropertyChanged("CanLogConditionNotXor");
                }
            }

            /// <summary>
            /// Unrelated to NullCondition even though both names mention Null.
            /// </summary>
            public string CanLogConditionNull {
                get {
                    return this._CanLogConditionNull;
                }
                set {
                    this._CanLogConditionNull = value;
                    this.OnPropertyChanged("CanLogConditionNull");
                }
            }

            public string CanLogConditionOr {
                get {
                    return this._CanLogConditionOr;
                }
                set {
                    this._CanLogConditionOr = value;
                    this.OnPropertyChanged("CanLogConditionOr");
                }
            }

            public string CanLogConditionXor {
                get {
                    return this._CanLogConditionXor;
                }
                set {
                    this._CanLogConditionXor = value;
                    this.OnPropertyChanged("CanLogConditionXor");
                }
            }

            /// <summary>
            /// Each property from here on holds its own string. Setting one raises exactly one
            /// notification, named after that property.
            /// </summary>
            public string AccumulatorChargerError {
                get {
                    return this._AccumulatorChargerError;
                }
                set {
                    this._AccumulatorChargerError = value;
                    this.OnPropertyChanged("AccumulatorChargerError");
                }
            }

            public string EmergencyEngineOilPressure {
                get {
                    return this._EmergencyEngineOilPressure;
                }
                set {
                    this._EmergencyEngineOilPressure = value;
                    this.OnPropertyChanged("EmergencyEngineOilPressure");
                }
            }

            /// <summary>
            /// The CanLogValue properties store their values as strings, not numbers. No unit,
            /// scaling or conversion is applied in either the getter or the setter.
            /// </summary>
            public string CrashControlCanLogValue {
                get {
                    return this._CrashControlCanLogValue;
                }
                set {
                    this._CrashControlCanLogValue = value;
                    this.OnPropertyChanged("CrashControlCanLogValue");
                }
            }

            /// <summary>
            /// The literal repeats FuelExpenceCanLogValue exactly as spelled.
            /// </summary>
            public string FuelExpenceCanLogValue {
                get {
                    return this._FuelExpenceCanLogValue;
                }
                set {
                    this._FuelExpenceCanLogValue = value;
                    this.OnPropertyChanged("FuelExpenceCanLogValue");
                }
            }

            public string FuelLevelCanLogValue {
                get {
                    return this._FuelLevelCanLogValue;
                }
                set {
                    this._FuelLevelCanLogValue = value;
                    this.OnPropertyChanged("FuelLevelCanLogValue");
                }
            }

            public string MotorHoursCanLogValue {
                get {
                    return this._MotorHoursCanLogValue;
                }
                set {
                    this._MotorHoursCanLogValue = value;
                    this.OnPropertyChanged("MotorHoursCanLogValue");
                }
            }

            public string OdometerCanLogValue {
                get {
                    return this._OdometerCanLogValue;
                }
                set {
                    this._OdometerCanLogValue = value;
                    this.OnPropertyChanged("OdometerCanLogValue");
                }
            }

            public string RpmCanLogValue {
                get {
                    return this._RpmCanLogValue;
                }
                set {
                    this._RpmCanLogValue = value;
                    this.OnPropertyChanged("RpmCanLogValue");
                }
            }

            public string SecurityCanLogValue {
                get {
                    return this._SecurityCanLogValue;
                }
                set {
                    this._SecurityCanLogValue = value;
                    this.OnPropertyChanged("SecurityCanLogValue");
                }
            }

            public string SpecialMachineryMainStateCanLogValue {
                get {
                    return this._SpecialMachineryMainStateCanLogValue;
                }
                set {
                    this._SpecialMachineryMainStateCanLogValue = value;
                    this.OnPropertyChanged("SpecialMachineryMainStateCanLogValue");
                }
            }

            public string SpeedCanLogValue {
                get {
                    return this._SpeedCanLogValue;
                }
                set {
                    this._SpeedCanLogValue = value;
                    this.OnPropertyChanged("SpeedCanLogValue");
                }
            }

            /// <summary>
            /// Same pattern; TachoStateCanLogValue is independent of the other CanLogValue
            /// properties.
            /// </summary>
            public string TachoStateCanLogValue {
                get {
                    return this._TachoStateCanLogValue;
                }
                set {
                    this._TachoStateCanLogValue = value;
                    this.OnPropertyChanged("TachoStateCanLogValue");
                }
            }

            public string TemperatureCanLogValue {
                get {
                    return this._TemperatureCanLogValue;
                }
                set {
                    this._TemperatureCanLogValue = value;
                    this.OnPropertyChanged("TemperatureCanLogValue");
                }
            }

            public string TimeHarvestingCanLogValue {
                get {
                    return this._TimeHarvestingCanLogValue;
                }
                set {
                    this._TimeHarvestingCanLogValue = value;
                    this.OnPropertyChanged("TimeHarvestingCanLogValue");
                }
            }

            /// <summary>
            /// The properties from here on are separate strings. No property derives from or resets
            /// another, so any subset can be set in any order.
            /// </summary>
            public string AirConditioningIncluded {
                get {
                    return this._AirConditioningIncluded;
                }
                set {
                    this._AirConditioningIncluded = value;
                    this.OnPropertyChanged("AirConditioningIncluded");
                }
            }

            public string BeamHeadLigths {
                get {
                    return this._BeamHeadLigths;
                }
                set {
                    this._BeamHeadLigths = value;
                    this.OnPropertyChanged("BeamHeadLigths");
                }
            }

            public string BrakesError {
                get {
                    return this._BrakesError;
                }
                set {
                    this._BrakesError = value;
                    this.OnPropertyChanged("BrakesError");
                }
            }

            public string CarAlarm {
                get {
                    return this._CarAlarm;
                }
                set {
                    this._CarAlarm = value;
                    this.OnPropertyChanged("CarAlarm");
                }
            }

            /// <summary>
            /// CarAlarm, CarAlarmOn and CarAlarmReinit have three separate fields. Changing
            /// CarAlarmOn notifies only its own listeners.
            /// </summary>
            public string CarAlarmOn {
                get {
                    return this._CarAlarmOn;
                }
                set {
                    this._CarAlarmOn = value;
                    this.OnPropertyChanged("CarAlarmOn");
                }
            }

            public string CarAlarmReinit {
                get {
                    return this._CarAlarmReinit;
                }
                set {
                    this._CarAlarmReinit = value;
                    this.OnPropertyChanged("CarAlarmReinit");
                }
            }

            public string CheckAbs {
                get {
                    return this._CheckAbs;
                }
                set {
                    this._CheckAbs = value;
                    this.OnPropertyChanged("CheckAbs");
                }
            }

            public string CheckAirFilter {
                get {
                    return this._CheckAirFilter;
                }
                set {
                    this._CheckAirFilter = value;
                    this.OnPropertyChanged("CheckAirFilter");
                }
            }

            public string CheckBrakes {
                get {
                    return this._CheckBrakes;
                }
                set {
                    this._CheckBrakes = value;
                    this.OnPropertyChanged("CheckBrakes");
                }
            }

            public string CheckEngine {
                get {
                    return this._CheckEngine;
                }
                set {
                    this._CheckEngine = value;
                    this.OnPropertyChanged("CheckEngine");
                }
            }

            public string CheckLamps {
                get {
                    return this._CheckLamps;
                }
                set {
                    this._CheckLamps = value;
                    this.OnPropertyChanged("CheckLamps");
                }
            }

            public string CheckWeels {
                get {
                    return this._CheckWeels;
                }
                set {
                    this._CheckWeels = value;
                    this.OnPropertyChanged("CheckWeels");
                }
            }

            public string CruiseControl {
                get {
                    return this._CruiseControl;
                }
                set {
                    this._CruiseControl = value;
                    this.OnPropertyChanged("CruiseControl");
                }
            }

            public string DriverDoorOpen {
                get {
                    return this._DriverDoorOpen;
                }
                set {
                    this._DriverDoorOpen = value;
                    this.OnPropertyChanged("DriverDoorOpen");
                }
            }

            /// <summary>
            /// EngineKey, EngineOn, EngineOverheat, EngineStart and EngineWork are unrelated fields
            /// that share a prefix.
            /// </summary>
            public string EngineKey {
                get {
                    return this._EngineKey;
                }
                set {
                    this._EngineKey = value;
                    this.OnPropertyChanged("EngineKey");
                }
            }

            public string EngineOn {
                get {
                    return this._EngineOn;
                }
                set {
                    this._EngineOn = value;
                    this.OnPropertyChanged("EngineOn");
                }
            }

            public string EngineOverheat {
                get {
                    return this._EngineOverheat;
                }
                set {
                    this._EngineOverheat = value;
                    this.OnPropertyChanged("EngineOverheat");
                }
            }

            public string EngineStart {
                get {
                    return this._EngineStart;
                }
                set {
                    this._EngineStart = value;
                    this.OnPropertyChanged("EngineStart");
                }
            }

            public string EngineWork {
                get {
                    return this._EngineWork;
                }
                set {
                    this._EngineWork = value;
                    this.OnPropertyChanged("EngineWork");
                }
            }

            public string EpcWarning {
                get {
                    return this._EpcWarning;
                }
                set {
                    this._EpcWarning = value;
                    this.OnPropertyChanged("EpcWarning");
                }
            }

            /// <summary>
            /// Assigning Error only stores a string and reports "Error". It throws nothing and
            /// changes no other state.
            /// </summary>
            public string Error {
                get {
                    return this._Error;
                }
                set {
                    this._Error = value;
                    this.OnPropertyChanged("Error");
                }
            }

            public string FootBrake {
                get {
                    return this._FootBrake;
                }
                set {
                    this._FootBrake = value;
                    this.OnPropertyChanged("FootBrake");
                }
            }

            public string FrontPassengerDoorOpen {
                get {
                    return this._FrontPassengerDoorOpen;
                }
                set {
                    this._FrontPassengerDoorOpen = value;
                    this.OnPropertyChanged("FrontPassengerDoorOpen");
                }
            }

            public string GlowPlugsOn {
                get {
                    return this._GlowPlugsOn;
                }
                set {
                    this._GlowPlugsOn = value;
                    this.OnPropertyChanged("GlowPlugsOn");
                }
            }

            public string HandBrake {
                get {
                    return this._HandBrake;
                }
                set {
                    this._HandBrake = value;
                    this.OnPropertyChanged("HandBrake");
                }
            }

            public string HeadLigths {
                get {
                    return this._HeadLigths;
                }
                set {
                    this._HeadLigths = value;
                    this.OnPropertyChanged("HeadLigths");
                }
            }

            public string HeaterWork {
                get {
                    return this._HeaterWork;
                }
                set {
                    this._HeaterWork = value;
                    this.OnPropertyChanged("HeaterWork");
                }
            }

            public string HoodOpen {
                get {
                    return this._HoodOpen;
                }
                set {
                    this._HoodOpen = value;
                    this.OnPropertyChanged("HoodOpen");
                }
            }

            public string LeftSeatBelt {
                get {
                    return this._LeftSeatBelt;
                }
                set {
                    this._LeftSeatBelt = value;
                    this.OnPropertyChanged("LeftSeatBelt");
                }
            }

            /// <summary>
            /// LockedRemote and UnlockedRemote are stored independently, and nothing here stops
            /// both from holding text at the same time.
            /// </summary>
            public string LockedRemote {
                get {
                    return this._LockedRemote;
                }
                set {
                    this._LockedRemote = value;
                    this.OnPropertyChanged("LockedRemote");
                }
            }

            public string LowFuleLevel {
                get {
                    return this._LowFuleLevel;
                }
                set {
                    this._LowFuleLevel = value;
                    this.OnPropertyChanged("LowFuleLevel");
                }
            }

            public string LowOilPressure {
                get {
                    return this._LowOilPressure;
                }
                set {
                    this._LowOilPressure = value;
                    this.OnPropertyChanged("LowOilPressure");
                }
            }

            public string ParkingLigths {
                get {
                    return this._ParkingLigths;
                }
                set {
                    this._ParkingLigths = value;
                    this.OnPropertyChanged("ParkingLigths");
                }
            }

            public string PassangerDoorsOpen {
                get {
                    return this._PassangerDoorsOpen;
                }
                set {
                    this._PassangerDoorsOpen = value;
                    this.OnPropertyChanged("PassangerDoorsOpen");
                }
            }

            public string ReadyToDrive {
                get {
                    return this._ReadyToDrive;
                }
                set {
                    this._ReadyToDrive = value;
                    this.OnPropertyChanged("ReadyToDrive");
                }
            }

            public string RearPassengerDoorsOpen {
                get {
                    return this._RearPassengerDoorsOpen;
                }
                set {
                    this._RearPassengerDoorsOpen = value;
                    this.OnPropertyChanged("RearPassengerDoorsOpen");
                }
            }

            public string RetarderAutomatic {
                get {
                    return this._RetarderAutomatic;
                }
                set {
                    this._RetarderAutomatic = value;
                    this.OnPropertyChanged("RetarderAutomatic");
                }
            }

            public string RetarderManual {
                get {
                    return this._RetarderManual;
                }
                set {
                    this._RetarderManual = value;
                    this.OnPropertyChanged("RetarderManual");
                }
            }

            public string RightSeatBelt {
                get {
                    return this._RightSeatBelt;
                }
                set {
                    this._RightSeatBelt = value;
                    this.OnPropertyChanged("RightSeatBelt");
                }
            }

            /// <summary>
            /// Assigning Sleep only stores text and notifies; no thread is paused.
            /// </summary>
            public string Sleep {
                get {
                    return this._Sleep;
                }
                set {
                    this._Sleep = value;
                    this.OnPropertyChanged("Sleep");
                }
            }

            public string TrunckUnlockedRemote {
                get {
                    return this._TrunckUnlockedRemote;
                }
                set {
                    this._TrunckUnlockedRemote = value;
                    this.OnPropertyChanged("TrunckUnlockedRemote");
                }
            }

            public string TrunkOpen {
                get {
                    return this._TrunkOpen;
                }
                set {
                    this._TrunkOpen = value;
                    this.OnPropertyChanged("TrunkOpen");
                }
            }

            public string UnlockedRemote {
                get {
                    return this._UnlockedRemote;
                }
                set {
                    this._UnlockedRemote = value;
                    this.OnPropertyChanged("UnlockedRemote");
                }
            }

            /// <summary>
            /// Warning is separate from Error and from EpcWarning. Each reports only its own name.
            /// </summary>
            public string Warning {
                get {
                    return this._Warning;
                }
                set {
                    this._Warning = value;
                    this.OnPropertyChanged("Warning");
                }
            }

            /// <summary>
            /// The properties from here to the end follow the same independent store-then-notify
            /// shape as the rest.
            /// </summary>
            public string BacklashThreshingDrum {
                get {
                    return this._BacklashThreshingDrum;
                }
                set {
                    this._BacklashThreshingDrum = value;
                    this.OnPropertyChanged("BacklashThreshingDrum");
                }
            }

            public string BrushTurnedOn {
                get {
                    return this._BrushTurnedOn;
                }
                set {
                    this._BrushTurnedOn = value;
                    this.OnPropertyChanged("BrushTurnedOn");
                }
            }

            public string CleaningFanRpms {
                get {
                    return this._CleaningFanRpms;
                }
                set {
                    this._CleaningFanRpms = value;
                    this.OnPropertyChanged("CleaningFanRpms");
                }
            }

            public string CloggedAirFilter {
                get {
                    return this._CloggedAirFilter;
                }
                set {
                    this._CloggedAirFilter = value;
                    this.OnPropertyChanged("CloggedAirFilter");
                }
            }

            public string CloggedEngineOilFilter {
                get {
                    return this._CloggedEngineOilFilter;
                }
                set {
                    this._CloggedEngineOilFilter = value;
                    this.OnPropertyChanged("CloggedEngineOilFilter");
                }
            }

            /// <summary>
            /// Last property in this part of the class. A property added after it needs its own
            /// field and a literal that matches its name exactly.
            /// </summary>
            public string CloggedFilterHydraulicBrakes {
                get {
                    return this._CloggedFilterHydraulicBrakes;
                }
                set {
                    // Written before the notification, as in every other setter, so that handlers
                    // read back the new value.
                    this._CloggedFilterHydraulicBrakes = value;
                    // The literal matches the property name; changing the spelling of one without
                    // the other stops listeners from seeing updates.
                    this.OnPropertyChanged("CloggedFilterHydraulicBrakes");
                }
            }
        }
    }
}

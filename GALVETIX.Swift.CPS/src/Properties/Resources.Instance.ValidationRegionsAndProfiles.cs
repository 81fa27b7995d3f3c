/*
 * Holds the program's display and message texts as string properties on the nested Resources_DO
 * class. Each property keeps its own backing field and reports every assignment through the
 * standard INotifyPropertyChanged pattern. A setter first stores the incoming string, then calls
 * OnPropertyChanged with the property's own name as a string literal, so PropertyChanged
 * subscribers learn exactly which text moved. No property reads, writes or notifies on behalf of
 * any other, so there is no shared state between them and no required call order. No value is
 * checked or compared, so null, empty and repeated strings are stored and announced like any
 * other.
 */
namespace GALVETIX.Swift.CPS.Properties {
    
    
    public partial class Resources {
        private partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged {
            /// <summary>
            /// Returns and accepts the text stored under Output4. The getter hands back the field
            /// exactly as it stands, with no fallback or default, so a caller that reads before any
            /// assignment gets whatever the field already held.
            /// </summary>
            public string Output4 {
                get {
                    return this._Output4;
                }
                set {
                    // The field is written before the notification is raised. A PropertyChanged
                    // handler for "Output4" that reads the getter therefore sees the new text.
                    // Swapping these two lines would let such a handler read the previous value
                    // instead.
                    this._Output4 = value;
                    // The literal must equal the property name character for character, because
                    // bindings match change notifications on this string. If the property is
                    // renamed and this literal is not, bound views keep showing the old text. With
                    // no equality guard, assigning "A" and then "A" again raises two
                    // notifications.
                    this.OnPropertyChanged("Output4");
                }
            }
            
            /// <summary>
            /// Output5 is fully independent of Output4 and the rest of the numbered outputs.
            /// Assigning it changes only its own field and raises a single notification named
            /// "Output5". Listeners of neighbouring properties are not refreshed.
            /// </summary>
            public string Output5 {
                get {
                    return this._Output5;
                }
                set {
                    // A null assignment is stored as is and still announced, so a bound view
                    // receives null, not an empty string, and a later read of Output5 returns
                    // null.
                    this._Output5 = value;
                    this.OnPropertyChanged("Output5");
                }
            }
            
            /// <summary>
            /// Output6 stores and returns one string and nothing else. Reading it twice without an
            /// assignment in between yields the same reference both times.
            /// </summary>
            public string Output6 {
                get {
                    return this._Output6;
                }
                set {
                    this._Output6 = value;
                    // Each setter raises its notification synchronously inside the assignment. Any
                    // handler work runs before the assignment statement in the caller completes.
                    this.OnPropertyChanged("Output6");
                }
            }
            
            /// <summary>
            /// Output7 follows the same store-then-notify sequence. A caller updating several
            /// outputs at once triggers one notification per assignment rather than one for the
            /// batch; for example, assigning Output4 through Output8 in turn raises five separate
            /// events.
            /// </summary>
            public string Output7 {
                get {
                    return this._Output7;
                }
                set {
                    this._Output7 = value;
                    this.OnPropertyChanged("Output7");
                }
            }
            
            /// <summary>
            /// Output8 keeps its own field, so it can hold a different string from every other
            /// numbered output at the same moment.
            /// </summary>
            public string Output8 {
                get {
                    return this._Output8;
                }
                set {
                    this._Output8 = value;
                    this.OnPropertyChanged("Output8");
                }
            }
            
            /// <summary>
            /// Audio_off and the next property, Audio_on, are two unrelated stores. Assigning one
            /// never clears or rewrites the other, so a caller switching between them must assign
            /// each value it wants changed.
            /// </summary>
            public string Audio_off {
                get {
                    return this._Audio_off;
                }
                set {
                    this._Audio_off = value;
                    this.OnPropertyChanged("Audio_off");
                }
            }
            
            /// <summary>
            /// Audio_on is announced under the name "Audio_on" only. A handler that filters
            /// PropertyChanged by name must list both audio names to react to either.
            /// </summary>
            public string Audio_on {
                get {
                    return this._Audio_on;
                }
                set {
                    this._Audio_on = value;
                    this.OnPropertyChanged("Audio_on");
                }
            }
            
            /// <summary>
            /// Hidden_help holds plain text. Nothing here decides whether or when it is shown; the
            /// property only stores the string and reports changes to it.
            /// </summary>
            public string Hidden_help {
                get {
                    return this._Hidden_help;
                }
                set {
                    this._Hidden_help = value;
                    this.OnPropertyChanged("Hidden_help");
                }
            }
            
            /// <summary>
            /// Input_for_audio returns the last assigned string unchanged. No trimming, casing or
            /// formatting is applied on either read or write.
            /// </summary>
            public string Input_for_audio {
                get {
                    return this._Input_for_audio;
                }
                set {
                    this._Input_for_audio = value;
                    this.OnPropertyChanged("Input_for_audio");
                }
            }
            
            /// <summary>
            /// Type_connection is announced with its underscore spelling. A binding path must use
            /// "Type_connection" exactly for updates to reach it.
            /// </summary>
            public string Type_connection {
                get {
                    return this._Type_connection;
                }
                set {
                    this._Type_connection = value;
                    this.OnPropertyChanged("Type_connection");
                }
            }
            
            /// <summary>
            /// Connections is a single string, not a collection. Assigning it replaces the whole
            /// text and raises one notification, never a per-item change.
            /// </summary>
            public string Connections {
                get {
                    return this._Connections;
                }
                set {
                    this._Connections = value;
                    this.OnPropertyChanged("Connections");
                }
            }
            
            /// <summary>
            /// This property's own name already begins with an underscore, and the backing field
            /// adds a second one, giving __validation_NumbersOnly. The notification carries the
            /// single-underscore property name, not the field name, so listeners must use
            /// "_validation_NumbersOnly".
            /// </summary>
            public string _validation_NumbersOnly {
                get {
                    return this.__validation_NumbersOnly;
                }
                set {
                    this.__validation_NumbersOnly = value;
                    // Raising the event with the field name here, "__validation_NumbersOnly",
                    // would miss every listener keyed on the property, because no property of that
                    // name exists on the class.
                    this.OnPropertyChanged("_validation_NumbersOnly");
                }
            }
            
            /// <summary>
            /// _validation_Port uses the same double-underscore backing field. Its getter does no
            /// validation of its own; it only returns the stored message text.
            /// </summary>
            public string _validation_Port {
                get {
                    return this.__validation_Port;
                }
                set {
                    this.__validation_Port = value;
                    this.OnPropertyChanged("_validation_Port");
                }
            }
            
            /// <summary>
            /// Options_Group and Options_Port, which follows, are separate values with separate
            /// notifications, despite the shared prefix.
            /// </summary>
            public string Options_Group {
                get {
                    return this._Options_Group;
                }
                set {
                    this._Options_Group = value;
                    this.OnPropertyChanged("Options_Group");
                }
            }
            
            public string Options_Port {
                get {
                    return this._Options_Port;
                }
                set {
                    this._Options_Port = value;
                    this.OnPropertyChanged("Options_Port");
                }
            }
            
            /// <summary>
            /// DefaultLogic stores text only. Assigning it does not alter any other property, so
            /// text that depends on it elsewhere is not refreshed by this setter.
            /// </summary>
            public string DefaultLogic {
                get {
                    return this._DefaultLogic;
                }
                set {
                    this._DefaultLogic = value;
                    this.OnPropertyChanged("DefaultLogic");
                }
            }
            
            /// <summary>
            /// AudioInput is a different member from Input_for_audio above. Each keeps its own
            /// field, and assigning one leaves the other untouched.
            /// </summary>
            public string AudioInput {
                get {
                    return this._AudioInput;
                }
                set {
                    this._AudioInput = value;
                    this.OnPropertyChanged("AudioInput");
                }
            }
            
            /// <summary>
            /// CanLogMainTimer is a string, not a flag. Whatever text is assigned is returned
            /// verbatim, and nothing here interprets it as true or false.
            /// </summary>
            public string CanLogMainTimer {
                get {
                    return this._CanLogMainTimer;
                }
                set {
                    this._CanLogMainTimer = value;
                    this.OnPropertyChanged("CanLogMainTimer");
                }
            }
            
            /// <summary>
            /// EspWarning raises its notification even when the same warning text is assigned
            /// twice, so a handler that reacts to changes may run more than once for an identical
            /// string.
            /// </summary>
            public string EspWarning {
                get {
                    return this._EspWarning;
                }
                set {
                    this._EspWarning = value;
                    this.OnPropertyChanged("EspWarning");
                }
            }
            
            /// <summary>
            /// The _validation_ and _msg_ members follow one naming scheme: the property keeps a
            /// single leading underscore, the field adds another, and the event uses the property
            /// form.
            /// </summary>
            public string _validation_InvalidIpAddress {
                get {
                    return this.__validation_InvalidIpAddress;
                }
                set {
                    this.__validation_InvalidIpAddress = value;
                    this.OnPropertyChanged("_validation_InvalidIpAddress");
                }
            }
            
            /// <summary>
            /// _msg_device_noResponse is announced as "_msg_device_noResponse". A listener
            /// comparing against the field spelling, which has two leading underscores, would never
            /// match.
            /// </summary>
            public string _msg_device_noResponse {
                get {
                    return this.__msg_device_noResponse;
                }
                set {
                    this.__msg_device_noResponse = value;
                    this.OnPropertyChanged("_msg_device_noResponse");
                }
            }
            
            /// <summary>
            /// NoHaveInformationAboutDevice is named in the notification exactly as declared.
            /// Binding paths must use this spelling.
            /// </summary>
            public string NoHaveInformationAboutDevice {
                get {
                    return this._NoHaveInformationAboutDevice;
                }
                set {
                    this._NoHaveInformationAboutDevice = value;
                    this.OnPropertyChanged("NoHaveInformationAboutDevice");
                }
            }
            
            /// <summary>
            /// This long member name is copied in full into the notification literal. Any edit to
            /// one must be mirrored in the other, or bound text stops refreshing.
            /// </summary>
            public string _msg_updateFirmware_warn_device_connection_lost {
                get {
                    return this.__msg_updateFirmware_warn_device_connection_lost;
                }
                set {
                    this.__msg_updateFirmware_warn_device_connection_lost = value;
                    this.OnPropertyChanged("_msg_updateFirmware_warn_device_connection_lost");
                }
            }
            
            /// <summary>
            /// _msg_unsupportedDevice and _msg_unsupportedDeviceConfiguration, further down, are
            /// distinct members. Assigning one leaves the other's field and listeners unaffected.
            /// </summary>
            public string _msg_unsupportedDevice {
                get {
                    return this.__msg_unsupportedDevice;
                }
                set {
                    this.__msg_unsupportedDevice = value;
                    this.OnPropertyChanged("_msg_unsupportedDevice");
                }
            }
            
            /// <summary>
            /// _validation_RadioId and _validatio_RadioId_MustBe, further down, have no link in
            /// code. Each is set and announced on its own.
            /// </summary>
            public string _validation_RadioId {
                get {
                    return this.__validation_RadioId;
                }
                set {
                    this.__validation_RadioId = value;
                    this.OnPropertyChanged("_validation_RadioId");
                }
            }
            
            /// <summary>
            /// _msg_Error_NoAwaitingReply stores a single message string. The getter adds no
            /// context, so any details a caller needs must already be in the assigned text.
            /// </summary>
            public string _msg_Error_NoAwaitingReply {
                get {
                    return this.__msg_Error_NoAwaitingReply;
                }
                set {
                    this.__msg_Error_NoAwaitingReply = value;
                    this.OnPropertyChanged("_msg_Error_NoAwaitingReply");
                }
            }
            
            /// <summary>
            /// device_Unsupported_Operation and _msg_device_UnsupportedOperation, below, are
            /// separate properties with separate fields. Updating one does not update the other.
            /// </summary>
            public string device_Unsupported_Operation {
                get {
                    return this._device_Unsupported_Operation;
                }
                set {
                    this._device_Unsupported_Operation = value;
                    this.OnPropertyChanged("device_Unsupported_Operation");
                }
            }
            
            /// <summary>
            /// aboutProgram_Version returns whatever string was last assigned. Nothing here reads
            /// or computes a version; the value is only what the caller stored.
            /// </summary>
            public string aboutProgram_Version {
                get {
                    return this._aboutProgram_Version;
                }
                set {
                    this._aboutProgram_Version = value;
                    this.OnPropertyChanged("aboutProgram_Version");
                }
            }
            
            /// <summary>
            /// _validation_Cai keeps the name exactly as declared in its notification. Binding
            /// paths must use the same casing, because property names are compared
            /// case-sensitively.
            /// </summary>
            public string _validation_Cai {
                get {
                    return this.__validation_Cai;
                }
                set {
                    this.__validation_Cai = value;
                    this.OnPropertyChanged("_validation_Cai");
                }
            }
            
            /// <summary>
            /// _validation_CheckConnectionOptions follows the single-store pattern. Reading it
            /// never triggers a notification; only the setter does.
            /// </summary>
            public string _validation_CheckConnectionOptions {
                get {
                    return this.__validation_CheckConnectionOptions;
                }
                set {
                    this.__validation_CheckConnectionOptions = value;
                    this.OnPropertyChanged("_validation_CheckConnectionOptions");
                }
            }
            
            /// <summary>
            /// The notification literal preserves the mixed-case segment "WrongOTAP" exactly. A
            /// binding written with any other casing of the name does not bind.
            /// </summary>
            public string _validation_WrongOTAP_Port_Setup {
                get {
                    return this.__validation_WrongOTAP_Port_Setup;
                }
                set {
                    this.__validation_WrongOTAP_Port_Setup = value;
                    this.OnPropertyChanged("_validation_WrongOTAP_Port_Setup");
                }
            }
            
            /// <summary>
            /// Binding paths and PropertyChanged filters must use "_validatio_RadioId_MustBe"
            /// exactly as written here, since both the member and the literal use this form.
            /// </summary>
            public string _validatio_RadioId_MustBe {
                get {
                    return this.__validatio_RadioId_MustBe;
                }
                set {
                    this.__validatio_RadioId_MustBe = value;
                    this.OnPropertyChanged("_validatio_RadioId_MustBe");
                }
            }
            
            /// <summary>
            /// _msg_device_UnsupportedOperation stores message text only. Setting it does not touch
            /// device_Unsupported_Operation, which has its own field.
            /// </summary>
            public string _msg_device_UnsupportedOperation {
                get {
                    return this.__msg_device_UnsupportedOperation;
                }
                set {
                    this.__msg_device_UnsupportedOperation = value;
                    this.OnPropertyChanged("_msg_device_UnsupportedOperation");
                }
            }
            
            /// <summary>
            /// "_validation_IpAddres_Wrong" is used verbatim in the event, so subscribers must
            /// match that exact string.
            /// </summary>
            public string _validation_IpAddres_Wrong {
                get {
                    return this.__validation_IpAddres_Wrong;
                }
                set {
                    this.__validation_IpAddres_Wrong = value;
                    this.OnPropertyChanged("_validation_IpAddres_Wrong");
                }
            }
            
            /// <summary>
            /// Input10 is declared before Input9. Declaration order has no effect on lookup,
            /// binding or notification, so the members can be reordered freely.
            /// </summary>
            public string Input10 {
                get {
                    return this._Input10;
                }
                set {
                    this._Input10 = value;
                    this.OnPropertyChanged("Input10");
                }
            }
            
            /// <summary>
            /// Input9 raises only "Input9". Nothing groups the numbered inputs together, so a view
            /// showing several of them refreshes each one separately as it is assigned.
            /// </summary>
            public string Input9 {
                get {
                    return this._Input9;
                }
                set {
                    this._Input9 = value;
                    this.OnPropertyChanged("Input9");
                }
            }
            
            /// <summary>
            /// Output10 extends the numbered outputs but shares no field with them. For example,
            /// assigning Output10 = "x" changes only _Output10 and raises one event named
            /// "Output10".
            /// </summary>
            public string Output10 {
                get {
                    return this._Output10;
                }
                set {
                    this._Output10 = value;
                    this.OnPropertyChanged("Output10");
                }
            }
            
            /// <summary>
            /// Output9 is declared after Output10. Like the inputs, the order of declaration
            /// carries no meaning in this code.
            /// </summary>
            public string Output9 {
                get {
                    return this._Output9;
                }
                set {
                    this._Output9 = value;
                    this.OnPropertyChanged("Output9");
                }
            }
            
            /// <summary>
            /// WriteCfgToAnotherDevice is text, not an action. Assigning it triggers nothing but
            /// the store and the change notification.
            /// </summary>
            public string WriteCfgToAnotherDevice {
                get {
                    return this._WriteCfgToAnotherDevice;
                }
                set {
                    this._WriteCfgToAnotherDevice = value;
                    this.OnPropertyChanged("WriteCfgToAnotherDevice");
                }
            }
            
            /// <summary>
            /// _msg_unsupportedDeviceConfiguration is independent of _msg_deviceCfg_HasError, which
            /// follows. A listener that wants both must handle both names.
            /// </summary>
            public string _msg_unsupportedDeviceConfiguration {
                get {
                    return this.__msg_unsupportedDeviceConfiguration;
                }
                set {
                    this.__msg_unsupportedDeviceConfiguration = value;
                    this.OnPropertyChanged("_msg_unsupportedDeviceConfiguration");
                }
            }
            
            /// <summary>
            /// _msg_deviceCfg_HasError announces itself under its own name on every assignment,
            /// including assignments of an unchanged string.
            /// </summary>
            public string _msg_deviceCfg_HasError {
                get {
                    return this.__msg_deviceCfg_HasError;
                }
                set {
                    this.__msg_deviceCfg_HasError = value;
                    this.OnPropertyChanged("_msg_deviceCfg_HasError");
                }
            }
            
            /// <summary>
            /// _msg_device_UnsupportedConnection repeats the store-then-notify order, so handlers
            /// always observe the updated text.
            /// </summary>
            public string _msg_device_UnsupportedConnection {
                get {
                    return this.__msg_device_UnsupportedConnection;
                }
                set {
                    this.__msg_device_UnsupportedConnection = value;
                    this.OnPropertyChanged("_msg_device_UnsupportedConnection");
                }
            }
            
            /// <summary>
            /// mi_copyToClipboard holds only a caption string. The property performs no clipboard
            /// work.
            /// </summary>
            public string mi_copyToClipboard {
                get {
                    return this._mi_copyToClipboard;
                }
                set {
                    this._mi_copyToClipboard = value;
                    this.OnPropertyChanged("mi_copyToClipboard");
                }
            }
            
            /// <summary>
            /// txtSoftwareCompanyName and txtSoftwareProductName, which follows, are stored
            /// separately. A title that combines them must read both; assigning one does not notify
            /// listeners of the other.
            /// </summary>
            public string txtSoftwareCompanyName {
                get {
                    return this._txtSoftwareCompanyName;
                }
                set {
                    this._txtSoftwareCompanyName = value;
                    this.OnPropertyChanged("txtSoftwareCompanyName");
                }
            }
            
            public string txtSoftwareProductName {
                get {
                    return this._txtSoftwareProductName;
                }
                set {
                    this._txtSoftwareProductName = value;
                    this.OnPropertyChanged("txtSoftwareProductName");
                }
            }
            
            /// <summary>
            /// txtMaximize, txtMinimize, txtRestoreDown and txtClose form a set of separate
            /// captions. Each setter notifies only under its own name.
            /// </summary>
            public string txtMaximize {
                get {
                    return this._txtMaximize;
                }
                set {
                    this._txtMaximize = value;
                    this.OnPropertyChanged("txtMaximize");
                }
            }
            
            public string txtMinimize {
                get {
                    return this._txtMinimize;
                }
                set {
                    this._txtMinimize = value;
                    this.OnPropertyChanged("txtMinimize");
                }
            }
            
            /// <summary>
            /// txtRestoreDown can be assigned independently of txtMaximize. Nothing here keeps the
            /// two in step when one of them changes.
            /// </summary>
            public string txtRestoreDown {
                get {
                    return this._txtRestoreDown;
                }
                set {
                    this._txtRestoreDown = value;
                    this.OnPropertyChanged("txtRestoreDown");
                }
            }
            
            public string txtClose {
                get {
                    return this._txtClose;
                }
                set {
                    this._txtClose = value;
                    this.OnPropertyChanged("txtClose");
                }
            }
            
            /// <summary>
            /// txtYes, txtOK, txtNo and txtCancel are stored apart. Changing one caption does not
            /// refresh any button bound to another.
            /// </summary>
            public string txtYes {
                get {
                    return this._txtYes;
                }
                set {
                    this._txtYes = value;
                    this.OnPropertyChanged("txtYes");
                }
            }
            
            /// <summary>
            /// Because the setter always notifies, assigning txtOK the text it already holds still
            /// refreshes every binding to it. That costs one event per assignment but is otherwise
            /// harmless.
            /// </summary>
            public string txtOK {
                get {
                    return this._txtOK;
                }
                set {
                    this._txtOK = value;
                    this.OnPropertyChanged("txtOK");
                }
            }
            
            public string txtNo {
                get {
                    return this._txtNo;
                }
                set {
                    this._txtNo = value;
                    this.OnPropertyChanged("txtNo");
                }
            }
            
            public string txtCancel {
                get {
                    return this._txtCancel;
                }
                set {
                    this._txtCancel = value;
                    this.OnPropertyChanged("txtCancel");
                }
            }
            
            /// <summary>
            /// txtError returns the stored caption unchanged. An empty assigned string is returned
            /// as empty and announced like any other value.
            /// </summary>
            public string txtError {
                get {
                    return this._txtError;
                }
                set {
                    this._txtError = value;
                    this.OnPropertyChanged("txtError");
                }
            }
            
            /// <summary>
            /// txtInvalidIPAddress and _validation_InvalidIpAddress, above, are separate members
            /// with separate fields, even though their names overlap.
            /// </summary>
            public string txtInvalidIPAddress {
                get {
                    return this._txtInvalidIPAddress;
                }
                set {
                    this._txtInvalidIPAddress = value;
                    this.OnPropertyChanged("txtInvalidIPAddress");
                }
            }
            
            /// <summary>
            /// The Colon-suffixed names here, such as txtConnectionTypeColon and txtGateTypeColon,
            /// are kept exactly in their notification literals. The suffix is part of the binding
            /// path.
            /// </summary>
            public string txtConnectionTypeColon {
                get {
                    return this._txtConnectionTypeColon;
                }
                set {
                    this._txtConnectionTypeColon = value;
                    this.OnPropertyChanged("txtConnectionTypeColon");
                }
            }
            
            public string txtGateTypeColon {
                get {
                    return this._txtGateTypeColon;
                }
                set {
                    this._txtGateTypeColon = value;
                    this.OnPropertyChanged("txtGateTypeColon");
                }
            }
            
            /// <summary>
            /// txtHideInformationPanel and txtShowInformationPanel, which follows, are two stored
            /// strings. Nothing here switches between them; a caller picks which one to read.
            /// </summary>
            public string txtHideInformationPanel {
                get {
                    return this._txtHideInformationPanel;
                }
                set {
                    this._txtHideInformationPanel = value;
                    this.OnPropertyChanged("txtHideInformationPanel");
                }
            }
            
            public string txtShowInformationPanel {
                get {
                    return this._txtShowInformationPanel;
                }
                set {
                    this._txtShowInformationPanel = value;
                    this.OnPropertyChanged("txtShowInformationPanel");
                }
            }
            
            /// <summary>
            /// The casing inside txtInvalidsubnetmask is reproduced exactly in the event name.
            /// Bindings are case-sensitive, so a path using a different casing does not match.
            /// </summary>
            public string txtInvalidsubnetmask {
                get {
                    return this._txtInvalidsubnetmask;
                }
                set {
                    this._txtInvalidsubnetmask = value;
                    this.OnPropertyChanged("txtInvalidsubnetmask");
                }
            }
            
            public string txtInvaliddefaultgateway {
                get {
                    return this._txtInvaliddefaultgateway;
                }
                set {
                    this._txtInvaliddefaultgateway = value;
                    this.OnPropertyChanged("txtInvaliddefaultgateway");
                }
            }
            
            /// <summary>
            /// txtInvalidMACaddress stores a message only. No address checking happens in this
            /// accessor pair.
            /// </summary>
            public string txtInvalidMACaddress {
                get {
                    return this._txtInvalidMACaddress;
                }
                set {
                    this._txtInvalidMACaddress = value;
                    this.OnPropertyChanged("txtInvalidMACaddress");
                }
            }
            
            /// <summary>
            /// txtTestResult and txtSuccessResult, which follows, are distinct values. Assigning
            /// one leaves the other as it was.
            /// </summary>
            public string txtTestResult {
                get {
                    return this._txtTestResult;
                }
                set {
                    this._txtTestResult = value;
                    this.OnPropertyChanged("txtTestResult");
                }
            }
            
            public string txtSuccessResult {
                get {
                    return this._txtSuccessResult;
                }
                set {
                    this._txtSuccessResult = value;
                    this.OnPropertyChanged("txtSuccessResult");
                }
            }
            
            /// <summary>
            /// txtClearIPaddressesListForDropdownHelp is a long name copied in full into the
            /// notification literal, so any rename must update both places together.
            /// </summary>
            public string txtClearIPaddressesListForDropdownHelp {
                get {
                    return this._txtClearIPaddressesListForDropdownHelp;
                }
                set {
                    this._txtClearIPaddressesListForDropdownHelp = value;
                    this.OnPropertyChanged("txtClearIPaddressesListForDropdownHelp");
                }
            }
            
            /// <summary>
            /// txtThereAreNoRecordsToDelete and the next property are independent texts. This code
            /// has no rule that only one of them holds a value at a time.
            /// </summary>
            public string txtThereAreNoRecordsToDelete {
                get {
                    return this._txtThereAreNoRecordsToDelete;
                }
                set {
                    this._txtThereAreNoRecordsToDelete = value;
                    this.OnPropertyChanged("txtThereAreNoRecordsToDelete");
                }
            }
            
            public string txtTheIPaddresslisthasbeensuccessfullycleared {
                get {
                    return this._txtTheIPaddresslisthasbeensuccessfullycleared;
                }
                set {
                    this._txtTheIPaddresslisthasbeensuccessfullycleared = value;
                    this.OnPropertyChanged("txtTheIPaddresslisthasbeensuccessfullycleared");
                }
            }
            
            /// <summary>
            /// txtActualNumberOfIPaddressesIntDropdownListsColon holds label text only. No count is
            /// computed or stored here.
            /// </summary>
            public string txtActualNumberOfIPaddressesIntDropdownListsColon {
                get {
                    return this._txtActualNumberOfIPaddressesIntDropdownListsColon;
                }
                set {
                    this._txtActualNumberOfIPaddressesIntDropdownListsColon = value;
                    this.OnPropertyChanged("txtActualNumberOfIPaddressesIntDropdownListsColon");
                }
            }
            
            /// <summary>
            /// txtMapConfiguration starts a group of map and region captions, each with its own
            /// field and notification name.
            /// </summary>
            public string txtMapConfiguration {
                get {
                    return this._txtMapConfiguration;
                }
                set {
                    this._txtMapConfiguration = value;
                    this.OnPropertyChanged("txtMapConfiguration");
                }
            }
            
            /// <summary>
            /// AliasColon and AliasName, further down, are separate members. Assigning one does not
            /// update views bound to the other.
            /// </summary>
            public string AliasColon {
                get {
                    return this._AliasColon;
                }
                set {
                    this._AliasColon = value;
                    this.OnPropertyChanged("AliasColon");
                }
            }
            
            public string ConnectionDataColon {
                get {
                    return this._ConnectionDataColon;
                }
                set {
                    this._ConnectionDataColon = value;
                    this.OnPropertyChanged("ConnectionDataColon");
                }
            }
            
            public string DeviceColon {
                get {
                    return this._DeviceColon;
                }
                set {
                    this._DeviceColon = value;
                    this.OnPropertyChanged("DeviceColon");
                }
            }
            
            /// <summary>
            /// RadioIdColon is independent of RadioIdName, below. Each is announced only under its
            /// own name.
            /// </summary>
            public string RadioIdColon {
                get {
                    return this._RadioIdColon;
                }
                set {
                    this._RadioIdColon = value;
                    this.OnPropertyChanged("RadioIdColon");
                }
            }
            
            /// <summary>
            /// FilterEnabler stores text, not an enabled state. The string is returned exactly as
            /// assigned.
            /// </summary>
            public string FilterEnabler {
                get {
                    return this._FilterEnabler;
                }
                set {
                    this._FilterEnabler = value;
                    this.OnPropertyChanged("FilterEnabler");
                }
            }
            
            public string AliasName {
                get {
                    return this._AliasName;
                }
                set {
                    this._AliasName = value;
                    this.OnPropertyChanged("AliasName");
                }
            }
            
            /// <summary>
            /// CDataControlTitle follows the same accessor pattern. Reading it has no side effects.
            /// </summary>
            public string CDataControlTitle {
                get {
                    return this._CDataControlTitle;
                }
                set {
                    this._CDataControlTitle = value;
                    this.OnPropertyChanged("CDataControlTitle");
                }
            }
            
            public string DescriptionName {
                get {
                    return this._DescriptionName;
                }
                set {
                    this._DescriptionName = value;
                    this.OnPropertyChanged("DescriptionName");
                }
            }
            
            /// <summary>
            /// IpAddressName and PortName, which follows, are kept apart. Updating one never raises
            /// a notification for the other.
            /// </summary>
            public string IpAddressName {
                get {
                    return this._IpAddressName;
                }
                set {
                    this._IpAddressName = value;
                    this.OnPropertyChanged("IpAddressName");
                }
            }
            
            public string PortName {
                get {
                    return this._PortName;
                }
                set {
                    this._PortName = value;
                    this.OnPropertyChanged("PortName");
                }
            }
            
            public string RadioIdName {
                get {
                    return this._RadioIdName;
                }
                set {
                    this._RadioIdName = value;
                    this.OnPropertyChanged("RadioIdName");
                }
            }
            
            /// <summary>
            /// txtRegionNameIsEmpty is only message text. No region name is checked in this code;
            /// the property stores and returns the string.
            /// </summary>
            public string txtRegionNameIsEmpty {
                get {
                    return this._txtRegionNameIsEmpty;
                }
                set {
                    this._txtRegionNameIsEmpty = value;
                    this.OnPropertyChanged("txtRegionNameIsEmpty");
                }
            }
            
            /// <summary>
            /// txtDuplicateRegionName returns the stored string with no substitution. Any text that
            /// varies by case must already be present in the assigned value.
            /// </summary>
            public string txtDuplicateRegionName {
                get {
                    return this._txtDuplicateRegionName;
                }
                set {
                    this._txtDuplicateRegionName = value;
                    this.OnPropertyChanged("txtDuplicateRegionName");
                }
            }
            
            /// <summary>
            /// txtInvalidRegionRadius holds a message only. No radius range is enforced here.
            /// </summary>
            public string txtInvalidRegionRadius {
                get {
                    return this._txtInvalidRegionRadius;
                }
                set {
                    this._txtInvalidRegionRadius = value;
                    this.OnPropertyChanged("txtInvalidRegionRadius");
                }
            }
            
            public string txtCancelEditingRegion {
                get {
                    return this._txtCancelEditingRegion;
                }
                set {
                    this._txtCancelEditingRegion = value;
                    this.OnPropertyChanged("txtCancelEditingRegion");
                }
            }
            
            /// <summary>
            /// txtCreatePolygonalRegion and txtCreateRadialRegion, which follows, are stored
            /// separately and notify separately.
            /// </summary>
            public string txtCreatePolygonalRegion {
                get {
                    return this._txtCreatePolygonalRegion;
                }
                set {
                    this._txtCreatePolygonalRegion = value;
                    this.OnPropertyChanged("txtCreatePolygonalRegion");
                }
            }
            
            public string txtCreateRadialRegion {
                get {
                    return this._txtCreateRadialRegion;
                }
                set {
                    this._txtCreateRadialRegion = value;
                    this.OnPropertyChanged("txtCreateRadialRegion");
                }
            }
            
            /// <summary>
            /// The "Dots" suffix is part of the member name and of its event literal. Nothing here
            /// appends characters to the stored text.
            /// </summary>
            public string txtEditMapConfigDots {
                get {
                    return this._txtEditMapConfigDots;
                }
                set {
                    this._txtEditMapConfigDots = value;
                    this.OnPropertyChanged("txtEditMapConfigDots");
                }
            }
            
            public string txtFinishEditingAndSaveRegion {
                get {
                    return this._txtFinishEditingAndSaveRegion;
                }
                set {
                    this._txtFinishEditingAndSaveRegion = value;
                    this.OnPropertyChanged("txtFinishEditingAndSaveRegion");
                }
            }
            
            /// <summary>
            /// txtKmBracket stores the string as assigned. No unit conversion or number formatting
            /// takes place in this property.
            /// </summary>
            public string txtKmBracket {
                get {
                    return this._txtKmBracket;
                }
                set {
                    this._txtKmBracket = value;
                    this.OnPropertyChanged("txtKmBracket");
                }
            }
            
            public string txtRegionNameColon {
                get {
                    return this._txtRegionNameColon;
                }
                set {
                    this._txtRegionNameColon = value;
                    this.OnPropertyChanged("txtRegionNameColon");
                }
            }
            
            /// <summary>
            /// txtRadiusColon is independent of txtInvalidRegionRadius above. Each keeps its own
            /// field.
            /// </summary>
            public string txtRadiusColon {
                get {
                    return this._txtRadiusColon;
                }
                set {
                    this._txtRadiusColon = value;
                    this.OnPropertyChanged("txtRadiusColon");
                }
            }
            
            public string txtFilterColon {
                get {
                    return this._txtFilterColon;
                }
                set {
                    this._txtFilterColon = value;
                    this.OnPropertyChanged("txtFilterColon");
                }
            }
            
            /// <summary>
            /// txtClickMapToDrawRegion and txtClickMapForCentralPointPositioning, which follows,
            /// are distinct prompts. Only the one assigned raises a notification.
            /// </summary>
            public string txtClickMapToDrawRegion {
                get {
                    return this._txtClickMapToDrawRegion;
                }
                set {
                    this._txtClickMapToDrawRegion = value;
                    this.OnPropertyChanged("txtClickMapToDrawRegion");
                }
            }
            
            public string txtClickMapForCentralPointPositioning {
                get {
                    return this._txtClickMapForCentralPointPositioning;
                }
                set {
                    this._txtClickMapForCentralPointPositioning = value;
                    this.OnPropertyChanged("txtClickMapForCentralPointPositioning");
                }
            }
            
            public string txtRegionsListColon {
                get {
                    return this._txtRegionsListColon;
                }
                set {
                    this._txtRegionsListColon = value;
                    this.OnPropertyChanged("txtRegionsListColon");
                }
            }
            
            /// <summary>
            /// txtDeleteRegionsDots, txtDeleteRegion and txtDeleteRegions are three separate stores
            /// with three separate event names, despite their near-identical spelling.
            /// </summary>
            public string txtDeleteRegionsDots {
                get {
                    return this._txtDeleteRegionsDots;
                }
                set {
                    this._txtDeleteRegionsDots = value;
                    this.OnPropertyChanged("txtDeleteRegionsDots");
                }
            }
            
            /// <summary>
            /// The getter returns the stored text unchanged; no substitution or formatting is
            /// applied in this property.
            /// </summary>
            public string txtDoYouWantDeleteRegionXXXQuestion {
                get {
                    return this._txtDoYouWantDeleteRegionXXXQuestion;
                }
                set {
                    this._txtDoYouWantDeleteRegionXXXQuestion = value;
                    this.OnPropertyChanged("txtDoYouWantDeleteRegionXXXQuestion");
                }
            }
            
            public string txtDeleteRegion {
                get {
                    return this._txtDeleteRegion;
                }
                set {
                    this._txtDeleteRegion = value;
                    this.OnPropertyChanged("txtDeleteRegion");
                }
            }
            
            public string txtDeleteRegions {
                get {
                    return this._txtDeleteRegions;
                }
                set {
                    this._txtDeleteRegions = value;
                    this.OnPropertyChanged("txtDeleteRegions");
                }
            }
            
            /// <summary>
            /// txtDoYouWantDeleteXXXRegionsQuestion is likewise returned verbatim. It shares no
            /// field or notification with the single-region question above.
            /// </summary>
            public string txtDoYouWantDeleteXXXRegionsQuestion {
                get {
                    return this._txtDoYouWantDeleteXXXRegionsQuestion;
                }
                set {
                    this._txtDoYouWantDeleteXXXRegionsQuestion = value;
                    this.OnPropertyChanged("txtDoYouWantDeleteXXXRegionsQuestion");
                }
            }
            
            /// <summary>
            /// txtNoSelectedRegions is only text. Nothing here counts or inspects regions.
            /// </summary>
            public string txtNoSelectedRegions {
                get {
                    return this._txtNoSelectedRegions;
                }
                set {
                    this._txtNoSelectedRegions = value;
                    this.OnPropertyChanged("txtNoSelectedRegions");
                }
            }
            
            /// <summary>
            /// txtMinimizePanel and txtRestorePanel, which follows, are independent of the window
            /// captions txtMinimize and txtRestoreDown above.
            /// </summary>
            public string txtMinimizePanel {
                get {
                    return this._txtMinimizePanel;
                }
                set {
                    this._txtMinimizePanel = value;
                    this.OnPropertyChanged("txtMinimizePanel");
                }
            }
            
            public string txtRestorePanel {
                get {
                    return this._txtRestorePanel;
                }
                set {
                    this._txtRestorePanel = value;
                    this.OnPropertyChanged("txtRestorePanel");
                }
            }
            
            /// <summary>
            /// txtEditRegion and txtEditMapConfigDots, above, are separate members; changing one
            /// does not affect the other.
            /// </summary>
            public string txtEditRegion {
                get {
                    return this._txtEditRegion;
                }
                set {
                    this._txtEditRegion = value;
                    this.OnPropertyChanged("txtEditRegion");
                }
            }
            
            /// <summary>
            /// txtCanNotStartAppWhenItAlreadyRun stores message text only. No check for another
            /// running instance happens in this accessor.
            /// </summary>
            public string txtCanNotStartAppWhenItAlreadyRun {
                get {
                    return this._txtCanNotStartAppWhenItAlreadyRun;
                }
                set {
                    this._txtCanNotStartAppWhenItAlreadyRun = value;
                    this.OnPropertyChanged("txtCanNotStartAppWhenItAlreadyRun");
                }
            }
            
            /// <summary>
            /// tvi_TransportSettings keeps its underscore-prefixed name in the event literal, so
            /// bindings must use the same spelling.
            /// </summary>
            public string tvi_TransportSettings {
                get {
                    return this._tvi_TransportSettings;
                }
                set {
                    this._tvi_TransportSettings = value;
                    this.OnPropertyChanged("tvi_TransportSettings");
                }
            }
            
            public string RadioSettingEditorHdr {
                get {
                    return this._RadioSettingEditorHdr;
                }
                set {
                    this._RadioSettingEditorHdr = value;
                    this.OnPropertyChanged("RadioSettingEditorHdr");
                }
            }
            
            /// <summary>
            /// The four iBeacon...Colon captions that start here each notify only under their own
            /// name. A view that shows all of them refreshes them one by one.
            /// </summary>
            public string iBeaconAddToReportColon {
                get {
                    return this._iBeaconAddToReportColon;
                }
                set {
                    this._iBeaconAddToReportColon = value;
                    this.OnPropertyChanged("iBeaconAddToReportColon");
                }
            }
            
            public string iBeaconPriorityOfTheChangeEventColon {
                get {
                    return this._iBeaconPriorityOfTheChangeEventColon;
                }
                set {
                    this._iBeaconPriorityOfTheChangeEventColon = value;
                    this.OnPropertyChanged("iBeaconPriorityOfTheChangeEventColon");
                }
            }
            
            public string iBeaconPriorityOfTheTimeoutEventColon {
                get {
                    return this._iBeaconPriorityOfTheTimeoutEventColon;
                }
                set {
                    this._iBeaconPriorityOfTheTimeoutEventColon = value;
                    this.OnPropertyChanged("iBeaconPriorityOfTheTimeoutEventColon");
                }
            }
            
            /// <summary>
            /// iBeaconTimeoutSecColon holds a label string. No timeout value is stored or converted
            /// here.
            /// </summary>
            public string iBeaconTimeoutSecColon {
                get {
                    return this._iBeaconTimeoutSecColon;
                }
                set {
                    this._iBeaconTimeoutSecColon = value;
                    this.OnPropertyChanged("iBeaconTimeoutSecColon");
                }
            }
            
            /// <summary>
            /// AddToReport, AddToReportAndImmediatelyTransmit and AddToReportAndPriorityTransmit
            /// are three separate texts. Assigning one leaves the others and their listeners
            /// untouched.
            /// </summary>
            public string AddToReport {
                get {
                    return this._AddToReport;
                }
                set {
                    this._AddToReport = value;
                    this.OnPropertyChanged("AddToReport");
                }
            }
            
            public string AddToReportAndImmediatelyTransmit {
                get {
                    return this._AddToReportAndImmediatelyTransmit;
                }
                set {
                    this._AddToReportAndImmediatelyTransmit = value;
                    this.OnPropertyChanged("AddToReportAndImmediatelyTransmit");
                }
            }
            
            public string AddToReportAndPriorityTransmit {
                get {
                    return this._AddToReportAndPriorityTransmit;
                }
                set {
                    this._AddToReportAndPriorityTransmit = value;
                    this.OnPropertyChanged("AddToReportAndPriorityTransmit");
                }
            }
            
            /// <summary>
            /// SaveToMemory stores a caption only. Assigning it performs no saving.
            /// </summary>
            public string SaveToMemory {
                get {
                    return this._SaveToMemory;
                }
                set {
                    this._SaveToMemory = value;
                    this.OnPropertyChanged("SaveToMemory");
                }
            }
            
            /// <summary>
            /// txtReportProfiles and txtReports, which follows, are distinct members with distinct
            /// notification names.
            /// </summary>
            public string txtReportProfiles {
                get {
                    return this._txtReportProfiles;
                }
                set {
                    this._txtReportProfiles = value;
                    this.OnPropertyChanged("txtReportProfiles");
                }
            }
            
            public string txtReports {
                get {
                    return this._txtReports;
                }
                set {
                    this._txtReports = value;
                    this.OnPropertyChanged("txtReports");
                }
            }
            
            /// <summary>
            /// txtSyncTime2RalnenexServer is announced using exactly this spelling. Binding paths
            /// must match it character for character.
            /// </summary>
            public string txtSyncTime2RalnenexServer {
                get {
                    return this._txtSyncTime2RalnenexServer;
                }
                set {
                    this._txtSyncTime2RalnenexServer = value;
                    this.OnPropertyChanged("txtSyncTime2RalnenexServer");
                }
            }
            
            /// <summary>
            /// The transport profile captions from here on each keep a private field. None of their
            /// setters refreshes any sibling caption.
            /// </summary>
            public string txtTransportNetworkProfile {
                get {
                    return this._txtTransportNetworkProfile;
                }
                set {
                    this._txtTransportNetworkProfile = value;
                    this.OnPropertyChanged("txtTransportNetworkProfile");
                }
            }
            
            public string txtTransportProfiles {
                get {
                    return this._txtTransportProfiles;
                }
                set {
                    this._txtTransportProfiles = value;
                    this.OnPropertyChanged("txtTransportProfiles");
                }
            }
            
            public string txtTransportRadioProfile {
                get {
                    return this._txtTransportRadioProfile;
                }
                set {
                    this._txtTransportRadioProfile = value;
                    this.OnPropertyChanged("txtTransportRadioProfile");
                }
            }
            
            /// <summary>
            /// txtTransportRadioPlusBackupProfile is independent of txtTransportRadioProfile.
            /// Assigning the radio caption does not update this one.
            /// </summary>
            public string txtTransportRadioPlusBackupProfile {
                get {
                    return this._txtTransportRadioPlusBackupProfile;
                }
                set {
                    this._txtTransportRadioPlusBackupProfile = value;
                    this.OnPropertyChanged("txtTransportRadioPlusBackupProfile");
                }
            }
            
            public string txtEditReportSettings {
                get {
                    return this._txtEditReportSettings;
                }
                set {
                    this._txtEditReportSettings = value;
                    this.OnPropertyChanged("txtEditReportSettings");
                }
            }
            
            /// <summary>
            /// iBeaconRssiThresholdColon stores label text. No threshold is checked or held here.
            /// </summary>
            public string iBeaconRssiThresholdColon {
                get {
                    return this._iBeaconRssiThresholdColon;
                }
                set {
                    this._iBeaconRssiThresholdColon = value;
                    this.OnPropertyChanged("iBeaconRssiThresholdColon");
                }
            }
            
            /// <summary>
            /// DebugEnable is a string property, so any truth value it represents must be read from
            /// its text by the caller; this code does not convert it.
            /// </summary>
            public string DebugEnable {
                get {
                    return this._DebugEnable;
                }
                set {
                    this._DebugEnable = value;
                    this.OnPropertyChanged("DebugEnable");
                }
            }
            
            public string mi_Service_Header {
                get {
                    return this._mi_Service_Header;
                }
                set {
                    this._mi_Service_Header = value;
                    this.OnPropertyChanged("mi_Service_Header");
                }
            }
            
            /// <summary>
            /// VoiceRecording and AccelerometerCalibration, which follows, are plain caption stores
            /// with no side effects beyond notification.
            /// </summary>
            public string VoiceRecording {
                get {
                    return this._VoiceRecording;
                }
                set {
                    this._VoiceRecording = value;
                    this.OnPropertyChanged("VoiceRecording");
                }
            }
            
            public string AccelerometerCalibration {
                get {
                    return this._AccelerometerCalibration;
                }
                set {
                    this._AccelerometerCalibration = value;
                    this.OnPropertyChanged("AccelerometerCalibration");
                }
            }
            
            /// <summary>
            /// The two _msg_EventLogic members use the same double-underscore field scheme. Each
            /// event carries the single-underscore property name.
            /// </summary>
            public string _msg_EventLogicObsoleteConfiguration {
                get {
                    return this.__msg_EventLogicObsoleteConfiguration;
                }
                set {
                    this.__msg_EventLogicObsoleteConfiguration = value;
                    this.OnPropertyChanged("_msg_EventLogicObsoleteConfiguration");
                }
            }
            
            public string _msg_EventLogicUnsupportedVersionWarning {
                get {
                    return this.__msg_EventLogicUnsupportedVersionWarning;
                }
                set {
                    this.__msg_EventLogicUnsupportedVersionWarning = value;
                    this.OnPropertyChanged("_msg_EventLogicUnsupportedVersionWarning");
                }
            }
            
            /// <summary>
            /// InputRadioState and OutputRadioState, which follows, are separate strings. Nothing
            /// here keeps them consistent with each other.
            /// </summary>
            public string InputRadioState {
                get {
                    return this._InputRadioState;
                }
                set {
                    this._InputRadioState = value;
                    this.OnPropertyChanged("InputRadioState");
                }
            }
            
            public string OutputRadioState {
                get {
                    return this._OutputRadioState;
                }
                set {
                    this._OutputRadioState = value;
                    this.OnPropertyChanged("OutputRadioState");
                }
            }
            
            /// <summary>
            /// The read captions, txtReadLan and txtReadOtapGate, are independent of the matching
            /// write captions below. Changing a read text does not refresh any write text.
            /// </summary>
            public string txtReadLan {
                get {
                    return this._txtReadLan;
                }
                set {
                    this._txtReadLan = value;
                    this.OnPropertyChanged("txtReadLan");
                }
            }
            
            public string txtReadOtapGate {
                get {
                    return this._txtReadOtapGate;
                }
                set {
                    this._txtReadOtapGate = value;
                    this.OnPropertyChanged("txtReadOtapGate");
                }
            }
            
            /// <summary>
            /// txtReadOtapRalreNexServer uses its exact spelling in the notification, so bindings
            /// must match it precisely.
            /// </summary>
            public string txtReadOtapRalreNexServer {
                get {
                    return this._txtReadOtapRalreNexServer;
                }
                set {
                    this._txtReadOtapRalreNexServer = value;
                    this.OnPropertyChanged("txtReadOtapRalreNexServer");
                }
            }
            
            public string txtWriteLan {
                get {
                    return this._txtWriteLan;
                }
                set {
                    this._txtWriteLan = value;
                    this.OnPropertyChanged("txtWriteLan");
                }
            }
            
            public string txtWriteOtapGate {
                get {
                    return this._txtWriteOtapGate;
                }
                set {
                    this._txtWriteOtapGate = value;
                    this.OnPropertyChanged("txtWriteOtapGate");
                }
            }
            
            /// <summary>
            /// txtWriteOtapRalreNexServer pairs in name with the read caption above but shares no
            /// field or notification with it.
            /// </summary>
            public string txtWriteOtapRalreNexServer {
                get {
                    return this._txtWriteOtapRalreNexServer;
                }
                set {
                    this._txtWriteOtapRalreNexServer = value;
                    this.OnPropertyChanged("txtWriteOtapRalreNexServer");
                }
            }
            
            /// <summary>
            /// txtOpenFilter and txtCloseFilter, which follows, are two stored texts. Nothing here
            /// toggles between them.
            /// </summary>
            public string txtOpenFilter {
                get {
                    return this._txtOpenFilter;
                }
                set {
                    this._txtOpenFilter = value;
                    this.OnPropertyChanged("txtOpenFilter");
                }
            }
            
            public string txtCloseFilter {
                get {
                    return this._txtCloseFilter;
                }
                set {
                    this._txtCloseFilter = value;
                    this.OnPropertyChanged("txtCloseFilter");
                }
            }
            
            /// <summary>
            /// The "Dots" suffix belongs to the names of txtReadingDots and txtWritingDots. The
            /// stored text is returned without anything appended.
            /// </summary>
            public string txtReadingDots {
                get {
                    return this._txtReadingDots;
                }
                set {
                    this._txtReadingDots = value;
                    this.OnPropertyChanged("txtReadingDots");
                }
            }
            
            public string txtWritingDots {
                get {
                    return this._txtWritingDots;
                }
                set {
                    this._txtWritingDots = value;
                    this.OnPropertyChanged("txtWritingDots");
                }
            }
            
            /// <summary>
            /// A200 stores and returns exactly the assigned string and raises a notification named
            /// "A200".
            /// </summary>
            public string A200 {
                get {
                    return this._A200;
                }
                set {
                    this._A200 = value;
                    this.OnPropertyChanged("A200");
                }
            }
            
            public string Ob {
                get {
                    return this._Ob;
                }
                set {
                    this._Ob = value;
                    this.OnPropertyChanged("Ob");
                }
            }
            
            public string txtDt200 {
                get {
                    return this._txtDt200;
                }
                set {
                    this._txtDt200 = value;
                    this.OnPropertyChanged("txtDt200");
                }
            }
            
            /// <summary>
            /// A200Ob has its own field and event name. Assigning A200 or Ob does not update it,
            /// and assigning A200Ob does not update either of those two.
            /// </summary>
            public string A200Ob {
                get {
                    return this._A200Ob;
                }
                set {
                    this._A200Ob = value;
                    this.OnPropertyChanged("A200Ob");
                }
            }
            
            /// <summary>
            /// IpPerepherial and NonIpPerepherial, which follows, are separate stores. Bindings
            /// must use these spellings exactly as declared.
            /// </summary>
            public string IpPerepherial {
                get {
                    return this._IpPerepherial;
                }
                set {
                    this._IpPerepherial = value;
                    this.OnPropertyChanged("IpPerepherial");
                }
            }
            
            public string NonIpPerepherial {
                get {
                    return this._NonIpPerepherial;
                }
                set {
                    this._NonIpPerepherial = value;
                    this.OnPropertyChanged("NonIpPerepherial");
                }
            }
            
            /// <summary>
            /// OptionalBoard closes the set with the same pattern: store the string, then raise
            /// "OptionalBoard", with no equality check and no effect on any other property.
            /// </summary>
            public string OptionalBoard {
                get {
                    return this._OptionalBoard;
                }
                set {
                    this._OptionalBoard = value;
                    this.OnPropertyChanged("OptionalBoard");
                }
            }
        }
    }
}

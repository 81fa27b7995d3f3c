/*
 * Declares a long list of classes whose only job is to name one resource key: each derives from
 * ResourcesBindingExtension, and its public parameterless constructor assigns a string literal to
 * the inherited ResourceKey. Whatever the base class does with that key happens in the base class,
 * not here, so any change to that behavior belongs there. C# runs the base constructor before each
 * derived constructor body, so anything the base constructor does runs before ResourceKey has been
 * assigned here. XAML reaches these classes through an xmlns mapping to this namespace, so moving
 * a class to another namespace breaks those references just as renaming it does.
 */
namespace GALVETIX.Swift.WpfControls.Properties.Bindings
{
    /// <summary>
    /// Each class here only fixes ResourceKey in its parameterless constructor, so the class name
    /// is what XAML writes, for example {local:txtToRalreNex}. The key string matches the class name
    /// character for character in every class in this file. Renaming a class breaks every XAML
    /// reference to it. Editing only the key string leaves the class compiling but points it at a
    /// different resource entry.
    /// </summary>
    public class txtToRalreNex : ResourcesBindingExtension { public txtToRalreNex() { ResourceKey = "txtToRalreNex"; } }
    /// <summary>
    /// Every class in the file has this shape: a public class, a public parameterless constructor
    /// and one assignment. The argument-free markup form, as in {local:txtEventType}, needs that
    /// parameterless constructor, and adding a required parameter would make that form stop
    /// working.
    /// </summary>
    public class txtEventType : ResourcesBindingExtension { public txtEventType() { ResourceKey = "txtEventType"; } }
    /// <summary>
    /// txtCondition1 here, txtCondition3 below and txtCondition4 further down each carry their
    /// digit as part of both the class name and the literal. The number is fixed text chosen at
    /// compile time, not a value computed or passed in by this code.
    /// </summary>
    public class txtCondition1 : ResourcesBindingExtension { public txtCondition1() { ResourceKey = "txtCondition1"; } }
    public class txtTrigger : ResourcesBindingExtension { public txtTrigger() { ResourceKey = "txtTrigger"; } }
    public class txtCondition3 : ResourcesBindingExtension { public txtCondition3() { ResourceKey = "txtCondition3"; } }
    /// <summary>
    /// txtDisable and the later txtDisabled differ by one letter and are two unrelated keys. The
    /// constructor stores its literal verbatim and nothing here normalizes it, so XAML must name
    /// the exact class wanted.
    /// </summary>
    public class txtDisable : ResourcesBindingExtension { public txtDisable() { ResourceKey = "txtDisable"; } }
    /// <summary>
    /// ButtonShortPress has no txt prefix, and neither does its key. No constructor here adds or
    /// strips a prefix, so the literal is the whole key exactly as written.
    /// </summary>
    public class ButtonShortPress : ResourcesBindingExtension { public ButtonShortPress() { ResourceKey = "ButtonShortPress"; } }
    /// <summary>
    /// txtDeActivateAlarmOnRadio and txtDeactivateCapital on the next line differ in the casing of
    /// "Activate". C# identifiers are case-sensitive, so these are separate classes, and each
    /// literal keeps its own casing.
    /// </summary>
    public class txtDeActivateAlarmOnRadio : ResourcesBindingExtension { public txtDeActivateAlarmOnRadio() { ResourceKey = "txtDeActivateAlarmOnRadio"; } }
    public class txtDeactivateCapital : ResourcesBindingExtension { public txtDeactivateCapital() { ResourceKey = "txtDeactivateCapital"; } }
    /// <summary>
    /// The txtInfo...Event classes from here down form one run of identical one-line declarations.
    /// To add another, copy a line and change the class name, the constructor name and the literal
    /// together: C# requires the constructor name to equal the class name, and this file's rule
    /// requires the literal to match both.
    /// </summary>
    public class txtInfoManDownEvent : ResourcesBindingExtension { public txtInfoManDownEvent() { ResourceKey = "txtInfoManDownEvent"; } }
    public class txtInfoLoneWorkerEvent : ResourcesBindingExtension { public txtInfoLoneWorkerEvent() { ResourceKey = "txtInfoLoneWorkerEvent"; } }
    public class txtInfoNoMovementEvent : ResourcesBindingExtension { public txtInfoNoMovementEvent() { ResourceKey = "txtInfoNoMovementEvent"; } }
    public class txtInfoCrashDetectEvent : ResourcesBindingExtension { public txtInfoCrashDetectEvent() { ResourceKey = "txtInfoCrashDetectEvent"; } }
    public class txtInfoWiFiNetworkEvent : ResourcesBindingExtension { public txtInfoWiFiNetworkEvent() { ResourceKey = "txtInfoWiFiNetworkEvent"; } }
    public class txtInfoTelemetryEvent : ResourcesBindingExtension { public txtInfoTelemetryEvent() { ResourceKey = "txtInfoTelemetryEvent"; } }
    public class txtInfoGeofencingEvent : ResourcesBindingExtension { public txtInfoGeofencingEvent() { ResourceKey = "txtInfoGeofencingEvent"; } }
    public class txtInfoChannelChangeEvent : ResourcesBindingExtension { public txtInfoChannelChangeEvent() { ResourceKey = "txtInfoChannelChangeEvent"; } }
    public class txtInfoRadioButtonEvent : ResourcesBindingExtension { public txtInfoRadioButtonEvent() { ResourceKey = "txtInfoRadioButtonEvent"; } }
    public class txtInfoIncomingCallEvent : ResourcesBindingExtension { public txtInfoIncomingCallEvent() { ResourceKey = "txtInfoIncomingCallEvent"; } }
    /// <summary>
    /// txtInfoiBeaconEvent keeps a lowercase "i" after "Info" in both the identifier and the
    /// literal, so XAML must write it with that exact casing.
    /// </summary>
    public class txtInfoiBeaconEvent : ResourcesBindingExtension { public txtInfoiBeaconEvent() { ResourceKey = "txtInfoiBeaconEvent"; } }
    public class txtInfoSwiftEvent : ResourcesBindingExtension { public txtInfoSwiftEvent() { ResourceKey = "txtInfoSwiftEvent"; } }
    public class txtInfoRadioOnEvent : ResourcesBindingExtension { public txtInfoRadioOnEvent() { ResourceKey = "txtInfoRadioOnEvent"; } }

    public class txtInfoCallStatusModule : ResourcesBindingExtension { public txtInfoCallStatusModule() { ResourceKey = "txtInfoCallStatusModule"; } }
    /// <summary>
    /// The class name and the key use exactly the same letters. Any respelling has to change the
    /// class name, the constructor name and the literal in one edit. Otherwise XAML that uses the
    /// new class name would still set the old key.
    /// </summary>
    public class txtInfoChannelSatusModule : ResourcesBindingExtension { public txtInfoChannelSatusModule() { ResourceKey = "txtInfoChannelSatusModule"; } }
    public class txtInfoStartOfDevice : ResourcesBindingExtension { public txtInfoStartOfDevice() { ResourceKey = "txtInfoStartOfDevice"; } }
    public class txtInfoUserEventModule : ResourcesBindingExtension { public txtInfoUserEventModule() { ResourceKey = "txtInfoUserEventModule"; } }

    /// <summary>
    /// SwiftElRolloverdetectModule and txtInfoRolloverDetection further down differ in prefix and
    /// in the case of "detect". They are two separate keys, and nothing in this code links them.
    /// </summary>
    public class SwiftElRolloverdetectModule : ResourcesBindingExtension { public SwiftElRolloverdetectModule() { ResourceKey = "SwiftElRolloverdetectModule"; } }
    /// <summary>
    /// The five parity classes from here to txtNoParity are independent. Nothing in this file
    /// orders them, lists them or ties them to a value, so choosing one of these keys for a given
    /// setting is not done by these classes.
    /// </summary>
    public class txtEvenParity : ResourcesBindingExtension { public txtEvenParity() { ResourceKey = "txtEvenParity"; } }
    public class txtOddParity : ResourcesBindingExtension { public txtOddParity() { ResourceKey = "txtOddParity"; } }
    public class txtSpaceParity : ResourcesBindingExtension { public txtSpaceParity() { ResourceKey = "txtSpaceParity"; } }
    public class txtMarkParity : ResourcesBindingExtension { public txtMarkParity() { ResourceKey = "txtMarkParity"; } }
    public class txtNoParity : ResourcesBindingExtension { public txtNoParity() { ResourceKey = "txtNoParity"; } }
    public class txtGeofencingConditionTitle : ResourcesBindingExtension { public txtGeofencingConditionTitle() { ResourceKey = "txtGeofencingConditionTitle"; } }

    public class txtCondition4 : ResourcesBindingExtension { public txtCondition4() { ResourceKey = "txtCondition4"; } }
    /// <summary>
    /// txtIn and txtOut are short keys, distinct from txtInRegion and txtOutOfRegion a few lines
    /// down. Which one takes effect depends only on which class name the XAML writes.
    /// </summary>
    public class txtIn : ResourcesBindingExtension { public txtIn() { ResourceKey = "txtIn"; } }
    public class txtOut : ResourcesBindingExtension { public txtOut() { ResourceKey = "txtOut"; } }
    public class txtNotAssigned : ResourcesBindingExtension { public txtNotAssigned() { ResourceKey = "txtNotAssigned"; } }
    public class txtInRegion : ResourcesBindingExtension { public txtInRegion() { ResourceKey = "txtInRegion"; } }
    public class txtOutOfRegion : ResourcesBindingExtension { public txtOutOfRegion() { ResourceKey = "txtOutOfRegion"; } }
    public class txtInfoRolloverDetection : ResourcesBindingExtension { public txtInfoRolloverDetection() { ResourceKey = "txtInfoRolloverDetection"; } }
    public class txtInsufficientQuantityPoints : ResourcesBindingExtension { public txtInsufficientQuantityPoints() { ResourceKey = "txtInsufficientQuantityPoints"; } }
    /// <summary>
    /// A digit is legal in a C# identifier after the first character, so the 65 is part of the
    /// class name and is repeated in the literal. Here it is plain key text, not a value any code
    /// reads.
    /// </summary>
    public class txtRegionIsTooLarge65 : ResourcesBindingExtension { public txtRegionIsTooLarge65() { ResourceKey = "txtRegionIsTooLarge65"; } }
    /// <summary>
    /// A200, Ob, txtDt200 and A200Ob each set their own literal. A200Ob's key is the single string
    /// "A200Ob", not something assembled from the A200 and Ob keys.
    /// </summary>
    public class A200 : ResourcesBindingExtension { public A200() { ResourceKey = "A200"; } }
    public class Ob : ResourcesBindingExtension { public Ob() { ResourceKey = "Ob"; } }
    public class txtDt200 : ResourcesBindingExtension { public txtDt200() { ResourceKey = "txtDt200"; } }
    public class A200Ob : ResourcesBindingExtension { public A200Ob() { ResourceKey = "A200Ob"; } }

    /// <summary>
    /// IpPerepherial and NonIpPerepherial are separate keys. Neither is derived from the other by
    /// any code here.
    /// </summary>
    public class IpPerepherial : ResourcesBindingExtension { public IpPerepherial() { ResourceKey = "IpPerepherial"; } }
    public class NonIpPerepherial : ResourcesBindingExtension { public NonIpPerepherial() { ResourceKey = "NonIpPerepherial"; } }
    public class OptionalBoard : ResourcesBindingExtension { public OptionalBoard() { ResourceKey = "OptionalBoard"; } }
    /// <summary>
    /// The call-kind classes from txtNoCallFeature through txtBroadcastCall are declared one per
    /// line, and their order has no meaning in C#. Reordering these lines changes nothing at
    /// runtime, while renaming any one breaks the XAML that names it.
    /// </summary>
    public class txtNoCallFeature : ResourcesBindingExtension { public txtNoCallFeature() { ResourceKey = "txtNoCallFeature"; } }
    public class txtSelectiveCall : ResourcesBindingExtension { public txtSelectiveCall() { ResourceKey = "txtSelectiveCall"; } }
    public class txtCallAlert : ResourcesBindingExtension { public txtCallAlert() { ResourceKey = "txtCallAlert"; } }
    public class txtPrivateCall : ResourcesBindingExtension { public txtPrivateCall() { ResourceKey = "txtPrivateCall"; } }
    public class txtPrivatePhoneCall : ResourcesBindingExtension { public txtPrivatePhoneCall() { ResourceKey = "txtPrivatePhoneCall"; } }
    public class txtGroupCall : ResourcesBindingExtension { public txtGroupCall() { ResourceKey = "txtGroupCall"; } }
    public class txtDispatchCall : ResourcesBindingExtension { public txtDispatchCall() { ResourceKey = "txtDispatchCall"; } }
    public class txtCallAlertWithVoice : ResourcesBindingExtension { public txtCallAlertWithVoice() { ResourceKey = "txtCallAlertWithVoice"; } }
    public class txtTelegramCall : ResourcesBindingExtension { public txtTelegramCall() { ResourceKey = "txtTelegramCall"; } }
    public class txtGroupPhoneCall : ResourcesBindingExtension { public txtGroupPhoneCall() { ResourceKey = "txtGroupPhoneCall"; } }
    public class txtBroadcastCall : ResourcesBindingExtension { public txtBroadcastCall() { ResourceKey = "txtBroadcastCall"; } }
    public class txtReadMemory : ResourcesBindingExtension { public txtReadMemory() { ResourceKey = "txtReadMemory"; } }
    public class txtOutOfRangeValue : ResourcesBindingExtension { public txtOutOfRangeValue() { ResourceKey = "txtOutOfRangeValue"; } }
    /// <summary>
    /// txtReadSessionsList and txtSessionsList further down are distinct keys even though one name
    /// contains the other. Each constructor stores only its own whole literal.
    /// </summary>
    public class txtReadSessionsList : ResourcesBindingExtension { public txtReadSessionsList() { ResourceKey = "txtReadSessionsList"; } }
    public class txtFrom : ResourcesBindingExtension { public txtFrom() { ResourceKey = "txtFrom"; } }
    public class txtTo : ResourcesBindingExtension { public txtTo() { ResourceKey = "txtTo"; } }
    public class txtSessionsList : ResourcesBindingExtension { public txtSessionsList() { ResourceKey = "txtSessionsList"; } }
    public class txtCalls : ResourcesBindingExtension { public txtCalls() { ResourceKey = "txtCalls"; } }
    public class txtSessions : ResourcesBindingExtension { public txtSessions() { ResourceKey = "txtSessions"; } }
    public class txtCallDateTime : ResourcesBindingExtension { public txtCallDateTime() { ResourceKey = "txtCallDateTime"; } }
    public class txtCallType : ResourcesBindingExtension { public txtCallType() { ResourceKey = "txtCallType"; } }
    public class txtCallingSubscriber : ResourcesBindingExtension { public txtCallingSubscriber() { ResourceKey = "txtCallingSubscriber"; } }
    public class txtCalledSubscriber : ResourcesBindingExtension { public txtCalledSubscriber() { ResourceKey = "txtCalledSubscriber"; } }
    /// <summary>
    /// The capital D at the end of txtDurationD belongs to both the identifier and the literal.
    /// </summary>
    public class txtDurationD : ResourcesBindingExtension { public txtDurationD() { ResourceKey = "txtDurationD"; } }
    public class VoiceRecording : ResourcesBindingExtension { public VoiceRecording() { ResourceKey = "VoiceRecording"; } }
    public class txtNoSessionsFound : ResourcesBindingExtension { public txtNoSessionsFound() { ResourceKey = "txtNoSessionsFound"; } }
    /// <summary>
    /// txtSaveDots, txtLoadingDots and txtCancellingDots carry the txt prefix, while ReadingDots
    /// further down does not. XAML must write each one exactly as its class is named.
    /// </summary>
    public class txtSaveDots : ResourcesBindingExtension { public txtSaveDots() { ResourceKey = "txtSaveDots"; } }
    public class txtLoadingDots : ResourcesBindingExtension { public txtLoadingDots() { ResourceKey = "txtLoadingDots"; } }
    /// <summary>
    /// The four period classes, txtLastDay through txtByPeriod, only name keys. No date range or
    /// duration is computed anywhere in them.
    /// </summary>
    public class txtLastDay : ResourcesBindingExtension { public txtLastDay() { ResourceKey = "txtLastDay"; } }
    public class txtLastWeek : ResourcesBindingExtension { public txtLastWeek() { ResourceKey = "txtLastWeek"; } }
    public class txtLastMonth : ResourcesBindingExtension { public txtLastMonth() { ResourceKey = "txtLastMonth"; } }
    public class txtByPeriod : ResourcesBindingExtension { public txtByPeriod() { ResourceKey = "txtByPeriod"; } }
    public class txtCancelDownloading : ResourcesBindingExtension { public txtCancelDownloading() { ResourceKey = "txtCancelDownloading"; } }
    public class txtCancellingDots : ResourcesBindingExtension { public txtCancellingDots() { ResourceKey = "txtCancellingDots"; } }
    public class txtDownload : ResourcesBindingExtension { public txtDownload() { ResourceKey = "txtDownload"; } }
    public class txtState : ResourcesBindingExtension { public txtState() { ResourceKey = "txtState"; } }
    public class txtCall : ResourcesBindingExtension { public txtCall() { ResourceKey = "txtCall"; } }
    public class txtStartDate : ResourcesBindingExtension { public txtStartDate() { ResourceKey = "txtStartDate"; } }
    public class txtGroupBySession : ResourcesBindingExtension { public txtGroupBySession() { ResourceKey = "txtGroupBySession"; } }

    /// <summary>
    /// SwiftEl-prefixed classes such as this one are mixed with txt-prefixed ones throughout the
    /// file. The prefix is ordinary identifier text and has no effect in these constructors.
    /// </summary>
    public class SwiftElTiedBeaconModule : ResourcesBindingExtension { public SwiftElTiedBeaconModule() { ResourceKey = "SwiftElTiedBeaconModule"; } }
    public class txtId : ResourcesBindingExtension { public txtId() { ResourceKey = "txtId"; } }
    /// <summary>
    /// SwiftElExtFuncLockPui and its ActiveText and InactiveText variants on the next two lines are
    /// three separate keys. No code here chooses between the active and inactive forms.
    /// </summary>
    public class SwiftElExtFuncLockPui : ResourcesBindingExtension { public SwiftElExtFuncLockPui() { ResourceKey = "SwiftElExtFuncLockPui"; } }
    public class SwiftElExtFuncLockPuiActiveText : ResourcesBindingExtension { public SwiftElExtFuncLockPuiActiveText() { ResourceKey = "SwiftElExtFuncLockPuiActiveText"; } }
    public class SwiftElExtFuncLockPuiInactiveText : ResourcesBindingExtension { public SwiftElExtFuncLockPuiInactiveText() { ResourceKey = "SwiftElExtFuncLockPuiInactiveText"; } }
    /// <summary>
    /// ToneSidetone, like ButtonShortPress, is unprefixed in both its class name and its literal.
    /// </summary>
    public class ToneSidetone : ResourcesBindingExtension { public ToneSidetone() { ResourceKey = "ToneSidetone"; } }

    public class ReadingDots : ResourcesBindingExtension { public ReadingDots() { ResourceKey = "ReadingDots"; } }
    public class txtCanceled : ResourcesBindingExtension { public txtCanceled() { ResourceKey = "txtCanceled"; } }
    /// <summary>
    /// txtClickToCollapse, txtClickToExpand and their All variants below are four keys. The All
    /// suffix is part of each literal, not a flag that any code checks.
    /// </summary>
    public class txtClickToCollapse : ResourcesBindingExtension { public txtClickToCollapse() { ResourceKey = "txtClickToCollapse"; } }
    public class txtClickToExpand : ResourcesBindingExtension { public txtClickToExpand() { ResourceKey = "txtClickToExpand"; } }
    public class txtClickToCollapseAll : ResourcesBindingExtension { public txtClickToCollapseAll() { ResourceKey = "txtClickToCollapseAll"; } }
    public class txtClickToExpandAll : ResourcesBindingExtension { public txtClickToExpandAll() { ResourceKey = "txtClickToExpandAll"; } }
    public class txtInvalidValue : ResourcesBindingExtension { public txtInvalidValue() { ResourceKey = "txtInvalidValue"; } }

    public class SwiftElConditionGlobalLogical : ResourcesBindingExtension { public SwiftElConditionGlobalLogical() { ResourceKey = "SwiftElConditionGlobalLogical"; } }
    /// <summary>
    /// UserFlagNumber only sets a key string. The class holds no numeric field and does no parsing.
    /// </summary>
    public class UserFlagNumber : ResourcesBindingExtension { public UserFlagNumber() { ResourceKey = "UserFlagNumber"; } }
    public class SwiftElFuncUdBitControl : ResourcesBindingExtension { public SwiftElFuncUdBitControl() { ResourceKey = "SwiftElFuncUdBitControl"; } }
    public class txtFlagCondition : ResourcesBindingExtension { public txtFlagCondition() { ResourceKey = "txtFlagCondition"; } }
    public class txtBeaconPresentCondition : ResourcesBindingExtension { public txtBeaconPresentCondition() { ResourceKey = "txtBeaconPresentCondition"; } }
    public class txtBeaconMajor : ResourcesBindingExtension { public txtBeaconMajor() { ResourceKey = "txtBeaconMajor"; } }
    public class txtBeaconMinor : ResourcesBindingExtension { public txtBeaconMinor() { ResourceKey = "txtBeaconMinor"; } }
    /// <summary>
    /// txtOn and txtOff are the bare forms. txtPinOn, txtPinOff, txtFlagOn, txtFlagOff, txtFlagIsOn
    /// and txtFlagIsOff further down are all separate keys, so XAML must name the exact variant
    /// wanted.
    /// </summary>
    public class txtOn : ResourcesBindingExtension { public txtOn() { ResourceKey = "txtOn"; } }
    public class txtOff : ResourcesBindingExtension { public txtOff() { ResourceKey = "txtOff"; } }
    public class txtPins : ResourcesBindingExtension { public txtPins() { ResourceKey = "txtPins"; } }
    public class txtPin : ResourcesBindingExtension { public txtPin() { ResourceKey = "txtPin"; } }
    public class txtPinAmount : ResourcesBindingExtension { public txtPinAmount() { ResourceKey = "txtPinAmount"; } }
    public class txtEnableRegions : ResourcesBindingExtension { public txtEnableRegions() { ResourceKey = "txtEnableRegions"; } }
    public class txtGuardInterval : ResourcesBindingExtension { public txtGuardInterval() { ResourceKey = "txtGuardInterval"; } }
    public class txtLockRadioOn : ResourcesBindingExtension { public txtLockRadioOn() { ResourceKey = "txtLockRadioOn"; } }
    public class txtLockRadioOff : ResourcesBindingExtension { public txtLockRadioOff() { ResourceKey = "txtLockRadioOff"; } }
    public class txtMustSpecifyRegion : ResourcesBindingExtension { public txtMustSpecifyRegion() { ResourceKey = "txtMustSpecifyRegion"; } }
    public class txtPort : ResourcesBindingExtension { public txtPort() { ResourceKey = "txtPort"; } }
    public class txtTargetDevice : ResourcesBindingExtension { public txtTargetDevice() { ResourceKey = "txtTargetDevice"; } }
    public class txtActionAct : ResourcesBindingExtension { public txtActionAct() { ResourceKey = "txtActionAct"; } }
    public class txtBeaconPresentConditionTitle : ResourcesBindingExtension { public txtBeaconPresentConditionTitle() { ResourceKey = "txtBeaconPresentConditionTitle"; } }
    public class txtFlagConditionTitle : ResourcesBindingExtension { public txtFlagConditionTitle() { ResourceKey = "txtFlagConditionTitle"; } }
    public class txtInputConditionWindowTitle : ResourcesBindingExtension { public txtInputConditionWindowTitle() { ResourceKey = "txtInputConditionWindowTitle"; } }
    /// <summary>
    /// In the txtSpeedUnit_ classes the underscores belong to both the identifier and the literal.
    /// Removing them in one place but not the other breaks the rule that the key matches the class
    /// name.
    /// </summary>
    public class txtSpeedUnit_meter_sec : ResourcesBindingExtension { public txtSpeedUnit_meter_sec() { ResourceKey = "txtSpeedUnit_meter_sec"; } }
    public class txtSpeedUnit_km_hour : ResourcesBindingExtension { public txtSpeedUnit_km_hour() { ResourceKey = "txtSpeedUnit_km_hour"; } }
    public class txtSpeedUnit_MPH : ResourcesBindingExtension { public txtSpeedUnit_MPH() { ResourceKey = "txtSpeedUnit_MPH"; } }
    public class txtSpeedUnit_foot_sec : ResourcesBindingExtension { public txtSpeedUnit_foot_sec() { ResourceKey = "txtSpeedUnit_foot_sec"; } }
    public class txtSpeedUnit_knot : ResourcesBindingExtension { public txtSpeedUnit_knot() { ResourceKey = "txtSpeedUnit_knot"; } }
    /// <summary>
    /// txtMeasurementSystem and the four txtSystem classes after it are independent keys. Nothing
    /// here links a measurement system to the speed-unit or acronym keys around them.
    /// </summary>
    public class txtMeasurementSystem : ResourcesBindingExtension { public txtMeasurementSystem() { ResourceKey = "txtMeasurementSystem"; } }
    public class txtSystemMetric : ResourcesBindingExtension { public txtSystemMetric() { ResourceKey = "txtSystemMetric"; } }
    public class txtSystemUS : ResourcesBindingExtension { public txtSystemUS() { ResourceKey = "txtSystemUS"; } }
    public class txtSystemNautical_Metric : ResourcesBindingExtension { public txtSystemNautical_Metric() { ResourceKey = "txtSystemNautical_Metric"; } }
    public class txtSystemNautical_US : ResourcesBindingExtension { public txtSystemNautical_US() { ResourceKey = "txtSystemNautical_US"; } }
    /// <summary>
    /// The twelve classes from txtAcronymMetre through txtAcronymNauticalCable each hold one
    /// literal. No unit conversion or abbreviation text is built in code.
    /// </summary>
    public class txtAcronymMetre : ResourcesBindingExtension { public txtAcronymMetre() { ResourceKey = "txtAcronymMetre"; } }
    public class txtAcronymMinute : ResourcesBindingExtension { public txtAcronymMinute() { ResourceKey = "txtAcronymMinute"; } }
    public class txtAcronymMillimetre : ResourcesBindingExtension { public txtAcronymMillimetre() { ResourceKey = "txtAcronymMillimetre"; } }
    public class txtAcronymDecimetre : ResourcesBindingExtension { public txtAcronymDecimetre() { ResourceKey = "txtAcronymDecimetre"; } }
    public class txtAcronymCentimetre : ResourcesBindingExtension { public txtAcronymCentimetre() { ResourceKey = "txtAcronymCentimetre"; } }
    public class txtAcronymKilometre : ResourcesBindingExtension { public txtAcronymKilometre() { ResourceKey = "txtAcronymKilometre"; } }
    public class txtAcronymInch : ResourcesBindingExtension { public txtAcronymInch() { ResourceKey = "txtAcronymInch"; } }
    public class txtAcronymFoot : ResourcesBindingExtension { public txtAcronymFoot() { ResourceKey = "txtAcronymFoot"; } }
    public class txtAcronymYard : ResourcesBindingExtension { public txtAcronymYard() { ResourceKey = "txtAcronymYard"; } }
    public class txtAcronymStatuteMile : ResourcesBindingExtension { public txtAcronymStatuteMile() { ResourceKey = "txtAcronymStatuteMile"; } }
    public class txtAcronymNauticalMile : ResourcesBindingExtension { public txtAcronymNauticalMile() { ResourceKey = "txtAcronymNauticalMile"; } }
    public class txtAcronymNauticalCable : ResourcesBindingExtension { public txtAcronymNauticalCable() { ResourceKey = "txtAcronymNauticalCable"; } }
    public class txtImport : ResourcesBindingExtension { public txtImport() { ResourceKey = "txtImport"; } }
    public class txtExport : ResourcesBindingExtension { public txtExport() { ResourceKey = "txtExport"; } }
    /// <summary>
    /// "KML" stays in capitals in both the class name and the key literal.
    /// </summary>
    public class txtReplaceRegionFromKMLQuestion : ResourcesBindingExtension { public txtReplaceRegionFromKMLQuestion() { ResourceKey = "txtReplaceRegionFromKMLQuestion"; } }
    public class txtFileNotExist : ResourcesBindingExtension { public txtFileNotExist() { ResourceKey = "txtFileNotExist"; } }
    public class txtRegionsNotFound : ResourcesBindingExtension { public txtRegionsNotFound() { ResourceKey = "txtRegionsNotFound"; } }
    /// <summary>
    /// txtSetFlag and txtToggleFlag have Uppercase counterparts a few lines down. The word
    /// Uppercase is only part of those keys, and no case conversion happens in these classes.
    /// </summary>
    public class txtSetFlag : ResourcesBindingExtension { public txtSetFlag() { ResourceKey = "txtSetFlag"; } }
    public class txtToggleFlag : ResourcesBindingExtension { public txtToggleFlag() { ResourceKey = "txtToggleFlag"; } }
    public class txtSetFlagUppercase : ResourcesBindingExtension { public txtSetFlagUppercase() { ResourceKey = "txtSetFlagUppercase"; } }
    public class txtToggleFlagUppercase : ResourcesBindingExtension { public txtToggleFlagUppercase() { ResourceKey = "txtToggleFlagUppercase"; } }
    /// <summary>
    /// txtToSmallLetter stores its whole literal. Sharing its opening letters with txtTo creates no
    /// relation between the two keys.
    /// </summary>
    public class txtToSmallLetter : ResourcesBindingExtension { public txtToSmallLetter() { ResourceKey = "txtToSmallLetter"; } }
    /// <summary>
    /// txtTo_Russian_Bo is a separate key from txtTo and txtToRalreNex. Each one resolves to its own
    /// entry.
    /// </summary>
    public class txtTo_Russian_Bo : ResourcesBindingExtension { public txtTo_Russian_Bo() { ResourceKey = "txtTo_Russian_Bo"; } }
    public class txtPinOn : ResourcesBindingExtension { public txtPinOn() { ResourceKey = "txtPinOn"; } }
    public class txtPinOff : ResourcesBindingExtension { public txtPinOff() { ResourceKey = "txtPinOff"; } }

    /// <summary>
    /// iBeaconAssigned and iBeaconUnassigned begin with a lowercase letter. C# allows this, and
    /// XAML must use the same lowercase start to reach them.
    /// </summary>
    public class iBeaconAssigned : ResourcesBindingExtension { public iBeaconAssigned() { ResourceKey = "iBeaconAssigned"; } }
    public class iBeaconUnassigned : ResourcesBindingExtension { public iBeaconUnassigned() { ResourceKey = "iBeaconUnassigned"; } }
    /// <summary>
    /// txtNewStepRestart and txtStepRestart are separate keys even though one name extends the
    /// other.
    /// </summary>
    public class txtNewStepRestart : ResourcesBindingExtension { public txtNewStepRestart() { ResourceKey = "txtNewStepRestart"; } }
    public class txtStepRestart : ResourcesBindingExtension { public txtStepRestart() { ResourceKey = "txtStepRestart"; } }
    public class txtAddConditionBtn : ResourcesBindingExtension { public txtAddConditionBtn() { ResourceKey = "txtAddConditionBtn"; } }
    public class txtSendPueKeyAction : ResourcesBindingExtension { public txtSendPueKeyAction() { ResourceKey = "txtSendPueKeyAction"; } }
    public class txtPressKey : ResourcesBindingExtension { public txtPressKey() { ResourceKey = "txtPressKey"; } }

    /// <summary>
    /// In txtBttnAccyNoDot, txtBttnAccy1Dot and txtBttnAccy2Dot, the digits are legal because they
    /// do not start the identifier. Each literal repeats them unchanged.
    /// </summary>
    public class txtBttnAccyNoDot : ResourcesBindingExtension { public txtBttnAccyNoDot() { ResourceKey = "txtBttnAccyNoDot"; } }
    public class txtBttnAccy1Dot : ResourcesBindingExtension { public txtBttnAccy1Dot() { ResourceKey = "txtBttnAccy1Dot"; } }
    public class txtBttnAccy2Dot : ResourcesBindingExtension { public txtBttnAccy2Dot() { ResourceKey = "txtBttnAccy2Dot"; } }
    public class txtTelemetryInput : ResourcesBindingExtension { public txtTelemetryInput() { ResourceKey = "txtTelemetryInput"; } }
    /// <summary>
    /// txtCheckConditionsToDelete and txtDeleteConditionsTitle, like the edit pair after them, are
    /// independent keys. Nothing in these classes groups a message with its title.
    /// </summary>
    public class txtCheckConditionsToDelete : ResourcesBindingExtension { public txtCheckConditionsToDelete() { ResourceKey = "txtCheckConditionsToDelete"; } }
    public class txtDeleteConditionsTitle : ResourcesBindingExtension { public txtDeleteConditionsTitle() { ResourceKey = "txtDeleteConditionsTitle"; } }
    public class txtSelectConditionForEditTitle : ResourcesBindingExtension { public txtSelectConditionForEditTitle() { ResourceKey = "txtSelectConditionForEditTitle"; } }
    public class txtCheckConditionForEdit : ResourcesBindingExtension { public txtCheckConditionForEdit() { ResourceKey = "txtCheckConditionForEdit"; } }
    public class txtiBeaconInRange : ResourcesBindingExtension { public txtiBeaconInRange() { ResourceKey = "txtiBeaconInRange"; } }
    public class txtMajor : ResourcesBindingExtension { public txtMajor() { ResourceKey = "txtMajor"; } }
    public class txtMinor : ResourcesBindingExtension { public txtMinor() { ResourceKey = "txtMinor"; } }
    public class txtFlagIsOn : ResourcesBindingExtension { public txtFlagIsOn() { ResourceKey = "txtFlagIsOn"; } }
    public class txtFlagIsOff : ResourcesBindingExtension { public txtFlagIsOff() { ResourceKey = "txtFlagIsOff"; } }
    public class txtFlagOn : ResourcesBindingExtension { public txtFlagOn() { ResourceKey = "txtFlagOn"; } }
    public class txtFlagOff : ResourcesBindingExtension { public txtFlagOff() { ResourceKey = "txtFlagOff"; } }

    /// <summary>
    /// txtRegionsIntersectionErrorText and txtRegionsIntersectionErrorTitle read as a pair, but no
    /// code here ties them together. Using one does not bring in the other.
    /// </summary>
    public class txtRegionsIntersectionErrorText : ResourcesBindingExtension { public txtRegionsIntersectionErrorText() { ResourceKey = "txtRegionsIntersectionErrorText"; } }
    public class txtRegionsIntersectionErrorTitle : ResourcesBindingExtension { public txtRegionsIntersectionErrorTitle() { ResourceKey = "txtRegionsIntersectionErrorTitle"; } }

    /// <summary>
    /// The letters NNN in this name and in the two that follow stay plain key text. These
    /// constructors do no substitution into the literal.
    /// </summary>
    public class txtRuleNNNisDisabled_EnableRuleQuestion : ResourcesBindingExtension { public txtRuleNNNisDisabled_EnableRuleQuestion() { ResourceKey = "txtRuleNNNisDisabled_EnableRuleQuestion"; } }
    public class txtDoYouWantEnableRuleNNN : ResourcesBindingExtension { public txtDoYouWantEnableRuleNNN() { ResourceKey = "txtDoYouWantEnableRuleNNN"; } }
    public class txtDoYouWantEnableScenarioNNN : ResourcesBindingExtension { public txtDoYouWantEnableScenarioNNN() { ResourceKey = "txtDoYouWantEnableScenarioNNN"; } }
    /// <summary>
    /// txtIs, txtEnabled and txtDisabled are short keys. Nothing in these classes joins them with
    /// rule or scenario texts.
    /// </summary>
    public class txtIs : ResourcesBindingExtension { public txtIs() { ResourceKey = "txtIs"; } }
    public class txtEnabled : ResourcesBindingExtension { public txtEnabled() { ResourceKey = "txtEnabled"; } }
    public class txtDisabled : ResourcesBindingExtension { public txtDisabled() { ResourceKey = "txtDisabled"; } }
    /// <summary>
    /// The Colon suffix in txtRuleColon and txtStateColon is part of each literal, not punctuation
    /// added by code.
    /// </summary>
    public class txtRuleColon : ResourcesBindingExtension { public txtRuleColon() { ResourceKey = "txtRuleColon"; } }
    public class txtStateColon : ResourcesBindingExtension { public txtStateColon() { ResourceKey = "txtStateColon"; } }

    public class SwiftElUserModule : ResourcesBindingExtension { public SwiftElUserModule() { ResourceKey = "SwiftElUserModule"; } }
    public class txtDeallocateRadio : ResourcesBindingExtension { public txtDeallocateRadio() { ResourceKey = "txtDeallocateRadio"; } }
    public class txtStartStopScenarioAction : ResourcesBindingExtension { public txtStartStopScenarioAction() { ResourceKey = "txtStartStopScenarioAction"; } }
    public class txtStartRule : ResourcesBindingExtension { public txtStartRule() { ResourceKey = "txtStartRule"; } }
    /// <summary>
    /// The word Lowercase ends both the class name and the key. No case conversion happens in this
    /// class.
    /// </summary>
    public class txtExecuteUserRuleLowercase : ResourcesBindingExtension { public txtExecuteUserRuleLowercase() { ResourceKey = "txtExecuteUserRuleLowercase"; } }
    /// <summary>
    /// txtSetTelemetry ends the list. A new key is added by appending one more line of the same
    /// form before the closing brace, with the class name, constructor name and literal all
    /// identical.
    /// </summary>
    public class txtSetTelemetry : ResourcesBindingExtension { public txtSetTelemetry() { ResourceKey = "txtSetTelemetry"; } }
}

/*
 * Holds one set of user-interface text as settable string properties, each with its own private
 * backing field. Every setter first stores the incoming value and then calls OnPropertyChanged,
 * passing the property's own name as a string literal. Every getter returns the stored field
 * directly, with no lookup, fallback or formatting. The properties share no state, so changing one
 * entry never changes or reports another. The class is private and nested in Resources, so it
 * cannot be named outside Resources, and other code handles an instance through a type it derives
 * from or an interface it implements, such as IResources_DO or INotifyPropertyChanged.
 */
namespace GALVETIX.Swift.WpfControls.Properties
{
    public partial class Resources
    {
        private partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// Every property below has this shape: the getter returns the backing field unchanged,
            /// and the setter writes the field and then makes the change call. For example,
            /// assigning "Tone:" stores that string in _txtToneTypeColon, passes "txtToneTypeColon"
            /// to OnPropertyChanged, and a later read returns "Tone:".
            /// </summary>
            public string txtToneTypeColon
            {
                // The getter does no null or empty check, so whatever the field currently holds,
                // including null, goes straight back to the caller.
                get { return _txtToneTypeColon; }
                // The setter accepts any string, null and empty included, and does no trimming,
                // validation or culture lookup before storing it.
                set
                {
                    // The field is written before the change call, so a handler that reacts to the
                    // call and reads this property back sees the new text rather than the previous
                    // one.
                    _txtToneTypeColon = value;
                    // The setter never compares against the previous value, so assigning "Tone:"
                    // twice in a row makes two calls. The literal matches the property name
                    // exactly, including case, because INotifyPropertyChanged consumers identify
                    // the changed member by that string.
                    OnPropertyChanged("txtToneTypeColon");
                }
            }

            /// <summary>
            /// This property and txtRepetitive below it are unrelated in code: setting one never
            /// touches the other's field or reports the other's name.
            /// </summary>
            public string txtMomentary
            {
                get { return _txtMomentary; }
                set
                {
                    _txtMomentary = value;
                    OnPropertyChanged("txtMomentary");
                }
            }

            public string txtRepetitive
            {
                get { return _txtRepetitive; }
                set
                {
                    _txtRepetitive = value;
                    OnPropertyChanged("txtRepetitive");
                }
            }

            /// <summary>
            /// The colon in this name is not supplied by code. The getter returns exactly what was
            /// assigned, so any punctuation must be part of the value itself.
            /// </summary>
            public string txtVolumeShiftColon
            {
                get { return _txtVolumeShiftColon; }
                set
                {
                    _txtVolumeShiftColon = value;
                    OnPropertyChanged("txtVolumeShiftColon");
                }
            }

            /// <summary>
            /// The same store-then-notify order as everywhere else; if the two statements in the
            /// setter were swapped, a handler reading the property during the call would still get
            /// the old text.
            /// </summary>
            public string txtInRadiostation
            {
                get { return _txtInRadiostation; }
                set
                {
                    _txtInRadiostation = value;
                    OnPropertyChanged("txtInRadiostation");
                }
            }

            /// <summary>
            /// This entry and txtDeactivateCapital further down are linked by name only. They keep
            /// separate fields, so each one must be assigned on its own.
            /// </summary>
            public string txtActivateCapital
            {
                get { return _txtActivateCapital; }
                set
                {
                    _txtActivateCapital = value;
                    OnPropertyChanged("txtActivateCapital");
                }
            }

            /// <summary>
            /// The text is kept verbatim. This class does no string formatting or argument
            /// substitution, so any format markers in the value come back untouched for the caller
            /// to fill in.
            /// </summary>
            public string txtImmidiatelyWithParams
            {
                get { return _txtImmidiatelyWithParams; }
                set
                {
                    _txtImmidiatelyWithParams = value;
                    OnPropertyChanged("txtImmidiatelyWithParams");
                }
            }

            /// <summary>
            /// The pattern is unchanged here: a plain store followed by one change call carrying
            /// this property's name.
            /// </summary>
            public string txtSendReport
            {
                get { return _txtSendReport; }
                set
                {
                    _txtSendReport = value;
                    OnPropertyChanged("txtSendReport");
                }
            }

            /// <summary>
            /// The notification literal repeats the property name letter for letter, unusual
            /// spelling included. If only one side is renamed, the reported name no longer matches
            /// any property.
            /// </summary>
            public string txtToRalreNex
            {
                get { return _txtToRalreNex; }
                set
                {
                    _txtToRalreNex = value;
                    OnPropertyChanged("txtToRalreNex");
                }
            }

            /// <summary>
            /// Only the text is held. No event type value, enumeration or mapping lives in this
            /// class.
            /// </summary>
            public string txtEventType
            {
                get { return _txtEventType; }
                set
                {
                    _txtEventType = value;
                    OnPropertyChanged("txtEventType");
                }
            }

            /// <summary>
            /// txtCondition1, txtCondition3 and txtCondition4 are separate properties with separate
            /// fields. The digit is part of each name only, and nothing in this class treats them
            /// as an indexed sequence.
            /// </summary>
            public string txtCondition1
            {
                get { return _txtCondition1; }
                set
                {
                    _txtCondition1 = value;
                    OnPropertyChanged("txtCondition1");
                }
            }

            /// <summary>
            /// This setter, like the others, has no side effect beyond its own field and its own
            /// change call.
            /// </summary>
            public string txtTrigger
            {
                get { return _txtTrigger; }
                set
                {
                    _txtTrigger = value;
                    OnPropertyChanged("txtTrigger");
                }
            }

            public string txtCondition3
            {
                get { return _txtCondition3; }
                set
                {
                    _txtCondition3 = value;
                    OnPropertyChanged("txtCondition3");
                }
            }

            /// <summary>
            /// Assigning an empty string here still stores it and still reports the change. Empty
            /// text is not treated as clearing or resetting anything.
            /// </summary>
            public string txtDisable
            {
                get { return _txtDisable; }
                set
                {
                    _txtDisable = value;
                    OnPropertyChanged("txtDisable");
                }
            }

            /// <summary>
            /// Unlike most entries, this name has no txt prefix. The getter and setter behave the
            /// same way, and the prefix means nothing to the code.
            /// </summary>
            public string ButtonShortPress
            {
                get { return _ButtonShortPress; }
                set
                {
                    _ButtonShortPress = value;
                    OnPropertyChanged("ButtonShortPress");
                }
            }

            /// <summary>
            /// The mixed casing DeActivate is copied exactly into the literal. Anything that looks
            /// this property up by name must use the same casing.
            /// </summary>
            public string txtDeActivateAlarmOnRadio
            {
                get { return _txtDeActivateAlarmOnRadio; }
                set
                {
                    _txtDeActivateAlarmOnRadio = value;
                    OnPropertyChanged("txtDeActivateAlarmOnRadio");
                }
            }

            public string txtDeactivateCapital
            {
                get { return _txtDeactivateCapital; }
                set
                {
                    _txtDeactivateCapital = value;
                    OnPropertyChanged("txtDeactivateCapital");
                }
            }

            /// <summary>
            /// The txtInfo entries in this run are parallel properties, each with its own field.
            /// Refreshing all of them takes one assignment, and so one change call, per property;
            /// there is no batch update.
            /// </summary>
            public string txtInfoManDownEvent
            {
                get { return _txtInfoManDownEvent; }
                set
                {
                    _txtInfoManDownEvent = value;
                    OnPropertyChanged("txtInfoManDownEvent");
                }
            }

            public string txtInfoLoneWorkerEvent
            {
                get { return _txtInfoLoneWorkerEvent; }
                set
                {
                    _txtInfoLoneWorkerEvent = value;
                    OnPropertyChanged("txtInfoLoneWorkerEvent");
                }
            }

            public string txtInfoNoMovementEvent
            {
                get { return _txtInfoNoMovementEvent; }
                set
                {
                    _txtInfoNoMovementEvent = value;
                    OnPropertyChanged("txtInfoNoMovementEvent");
                }
            }

            /// <summary>
            /// Reads of this property return the last assigned reference, or the field's initial
            /// value if nothing has been assigned yet.
            /// </summary>
            public string txtInfoCrashDetectEvent
            {
                get { return _txtInfoCrashDetectEvent; }
                set
                {
                    _txtInfoCrashDetectEvent = value;
                    OnPropertyChanged("txtInfoCrashDetectEvent");
                }
            }

            /// <summary>
            /// The WiFi casing inside the name is kept as written in both the property and its
            /// literal.
            /// </summary>
            public string txtInfoWiFiNetworkEvent
            {
                get { return _txtInfoWiFiNetworkEvent; }
                set
                {
                    _txtInfoWiFiNetworkEvent = value;
                    OnPropertyChanged("txtInfoWiFiNetworkEvent");
                }
            }

            public string txtInfoTelemetryEvent
            {
                get { return _txtInfoTelemetryEvent; }
                set
                {
                    _txtInfoTelemetryEvent = value;
                    OnPropertyChanged("txtInfoTelemetryEvent");
                }
            }

            /// <summary>
            /// Each txtInfo setter reports only itself, so a listener that wants the whole group
            /// must handle each name as it arrives.
            /// </summary>
            public string txtInfoGeofencingEvent
            {
                get { return _txtInfoGeofencingEvent; }
                set
                {
                    _txtInfoGeofencingEvent = value;
                    OnPropertyChanged("txtInfoGeofencingEvent");
                }
            }

            public string txtInfoChannelChangeEvent
            {
                get { return _txtInfoChannelChangeEvent; }
                set
                {
                    _txtInfoChannelChangeEvent = value;
                    OnPropertyChanged("txtInfoChannelChangeEvent");
                }
            }

            public string txtInfoRadioButtonEvent
            {
                get { return _txtInfoRadioButtonEvent; }
                set
                {
                    _txtInfoRadioButtonEvent = value;
                    OnPropertyChanged("txtInfoRadioButtonEvent");
                }
            }

            public string txtInfoIncomingCallEvent
            {
                get { return _txtInfoIncomingCallEvent; }
                set
                {
                    _txtInfoIncomingCallEvent = value;
                    OnPropertyChanged("txtInfoIncomingCallEvent");
                }
            }

            /// <summary>
            /// The lower-case i after Info is part of the name and is kept as written in the
            /// notification literal.
            /// </summary>
            public string txtInfoiBeaconEvent
            {
                get { return _txtInfoiBeaconEvent; }
                set
                {
                    _txtInfoiBeaconEvent = value;
                    OnPropertyChanged("txtInfoiBeaconEvent");
                }
            }

            public string txtInfoSwiftEvent
            {
                get { return _txtInfoSwiftEvent; }
                set
                {
                    _txtInfoSwiftEvent = value;
                    OnPropertyChanged("txtInfoSwiftEvent");
                }
            }

            public string txtInfoRadioOnEvent
            {
                get { return _txtInfoRadioOnEvent; }
                set
                {
                    _txtInfoRadioOnEvent = value;
                    OnPropertyChanged("txtInfoRadioOnEvent");
                }
            }

            /// <summary>
            /// Setting this property leaves txtInfoChannelSatusModule and the other Module entries
            /// untouched.
            /// </summary>
            public string txtInfoCallStatusModule
            {
                get { return _txtInfoCallStatusModule; }
                set
                {
                    _txtInfoCallStatusModule = value;
                    OnPropertyChanged("txtInfoCallStatusModule");
                }
            }

            /// <summary>
            /// The name is used as it stands in both the accessor and the literal. Changing the
            /// spelling in one place only would break the match between them.
            /// </summary>
            public string txtInfoChannelSatusModule
            {
                get { return _txtInfoChannelSatusModule; }
                set
                {
                    _txtInfoChannelSatusModule = value;
                    OnPropertyChanged("txtInfoChannelSatusModule");
                }
            }

            public string txtInfoStartOfDevice
            {
                get { return _txtInfoStartOfDevice; }
                set
                {
                    _txtInfoStartOfDevice = value;
                    OnPropertyChanged("txtInfoStartOfDevice");
                }
            }

            public string txtInfoUserEventModule
            {
                get { return _txtInfoUserEventModule; }
                set
                {
                    _txtInfoUserEventModule = value;
                    OnPropertyChanged("txtInfoUserEventModule");
                }
            }

            /// <summary>
            /// SwiftEl entries, like the txt ones, hold only text. Nothing in this class reads them
            /// back or acts on their values.
            /// </summary>
            public string SwiftElRolloverdetectModule
            {
                get { return _SwiftElRolloverdetectModule; }
                set
                {
                    _SwiftElRolloverdetectModule = value;
                    OnPropertyChanged("SwiftElRolloverdetectModule");
                }
            }

            /// <summary>
            /// Five parity strings follow: Even, Odd, Space, Mark and No. The class keeps no link
            /// between them and does not check that they differ from each other.
            /// </summary>
            public string txtEvenParity
            {
                get { return _txtEvenParity; }
                set
                {
                    _txtEvenParity = value;
                    OnPropertyChanged("txtEvenParity");
                }
            }

            public string txtOddParity
            {
                get { return _txtOddParity; }
                set
                {
                    _txtOddParity = value;
                    OnPropertyChanged("txtOddParity");
                }
            }

            public string txtSpaceParity
            {
                get { return _txtSpaceParity; }
                set
                {
                    _txtSpaceParity = value;
                    OnPropertyChanged("txtSpaceParity");
                }
            }

            public string txtMarkParity
            {
                get { return _txtMarkParity; }
                set
                {
                    _txtMarkParity = value;
                    OnPropertyChanged("txtMarkParity");
                }
            }

            /// <summary>
            /// The setter for this entry makes exactly one change call, naming txtNoParity and no
            /// other parity entry.
            /// </summary>
            public string txtNoParity
            {
                get { return _txtNoParity; }
                set
                {
                    _txtNoParity = value;
                    OnPropertyChanged("txtNoParity");
                }
            }

            /// <summary>
            /// A title string, stored and reported like every other entry; the class gives it no
            /// special role.
            /// </summary>
            public string txtGeofencingConditionTitle
            {
                get { return _txtGeofencingConditionTitle; }
                set
                {
                    _txtGeofencingConditionTitle = value;
                    OnPropertyChanged("txtGeofencingConditionTitle");
                }
            }

            public string txtCondition4
            {
                get { return _txtCondition4; }
                set
                {
                    _txtCondition4 = value;
                    OnPropertyChanged("txtCondition4");
                }
            }

            /// <summary>
            /// txtIn and txtOut are independent. Assigning one does not change or report the other.
            /// </summary>
            public string txtIn
            {
                get { return _txtIn; }
                set
                {
                    _txtIn = value;
                    OnPropertyChanged("txtIn");
                }
            }

            public string txtOut
            {
                get { return _txtOut; }
                set
                {
                    _txtOut = value;
                    OnPropertyChanged("txtOut");
                }
            }

            /// <summary>
            /// No special case for unassigned values: the setter stores whatever string it
            /// receives.
            /// </summary>
            public string txtNotAssigned
            {
                get { return _txtNotAssigned; }
                set
                {
                    _txtNotAssigned = value;
                    OnPropertyChanged("txtNotAssigned");
                }
            }

            public string txtInRegion
            {
                get { return _txtInRegion; }
                set
                {
                    _txtInRegion = value;
                    OnPropertyChanged("txtInRegion");
                }
            }

            public string txtOutOfRegion
            {
                get { return _txtOutOfRegion; }
                set
                {
                    _txtOutOfRegion = value;
                    OnPropertyChanged("txtOutOfRegion");
                }
            }

            public string txtInfoRolloverDetection
            {
                get { return _txtInfoRolloverDetection; }
                set
                {
                    _txtInfoRolloverDetection = value;
                    OnPropertyChanged("txtInfoRolloverDetection");
                }
            }

            /// <summary>
            /// Only message text is stored here. No count of points is tested or held in this
            /// class.
            /// </summary>
            public string txtInsufficientQuantityPoints
            {
                get { return _txtInsufficientQuantityPoints; }
                set
                {
                    _txtInsufficientQuantityPoints = value;
                    OnPropertyChanged("txtInsufficientQuantityPoints");
                }
            }

            /// <summary>
            /// The digits at the end of this name are not read by any code here. The setter does no
            /// size check and stores the message as given.
            /// </summary>
            public string txtRegionIsTooLarge65
            {
                get { return _txtRegionIsTooLarge65; }
                set
                {
                    _txtRegionIsTooLarge65 = value;
                    OnPropertyChanged("txtRegionIsTooLarge65");
                }
            }

            /// <summary>
            /// Stored and returned unchanged with the usual single change call. This class gives
            /// the entry no behavior beyond that.
            /// </summary>
            public string A200
            {
                get { return _A200; }
                set
                {
                    _A200 = value;
                    OnPropertyChanged("A200");
                }
            }

            /// <summary>
            /// The same accessor pattern again; the notification literal is the two-letter name
            /// itself.
            /// </summary>
            public string Ob
            {
                get { return _Ob; }
                set
                {
                    _Ob = value;
                    OnPropertyChanged("Ob");
                }
            }

            /// <summary>
            /// As with its neighbours, this property only holds text under its own name.
            /// </summary>
            public string txtDt200
            {
                get { return _txtDt200; }
                set
                {
                    _txtDt200 = value;
                    OnPropertyChanged("txtDt200");
                }
            }

            /// <summary>
            /// This is separate from both A200 and Ob. It has its own field, and setting it makes
            /// no change call for either of them.
            /// </summary>
            public string A200Ob
            {
                get { return _A200Ob; }
                set
                {
                    _A200Ob = value;
                    OnPropertyChanged("A200Ob");
                }
            }

            /// <summary>
            /// IpPerepherial and NonIpPerepherial are distinct entries, and their literals keep the
            /// spelling of their names.
            /// </summary>
            public string IpPerepherial
            {
                get { return _IpPerepherial; }
                set
                {
                    _IpPerepherial = value;
                    OnPropertyChanged("IpPerepherial");
                }
            }

            public string NonIpPerepherial
            {
                get { return _NonIpPerepherial; }
                set
                {
                    _NonIpPerepherial = value;
                    OnPropertyChanged("NonIpPerepherial");
                }
            }

            /// <summary>
            /// Assigning this entry raises one change call named OptionalBoard; no other property
            /// is affected.
            /// </summary>
            public string OptionalBoard
            {
                get { return _OptionalBoard; }
                set
                {
                    _OptionalBoard = value;
                    OnPropertyChanged("OptionalBoard");
                }
            }

            /// <summary>
            /// The call-type entries starting here are plain strings. The class holds no
            /// enumeration, numeric code or ordering for them.
            /// </summary>
            public string txtNoCallFeature
            {
                get { return _txtNoCallFeature; }
                set
                {
                    _txtNoCallFeature = value;
                    OnPropertyChanged("txtNoCallFeature");
                }
            }

            public string txtSelectiveCall
            {
                get { return _txtSelectiveCall; }
                set
                {
                    _txtSelectiveCall = value;
                    OnPropertyChanged("txtSelectiveCall");
                }
            }

            public string txtCallAlert
            {
                get { return _txtCallAlert; }
                set
                {
                    _txtCallAlert = value;
                    OnPropertyChanged("txtCallAlert");
                }
            }

            /// <summary>
            /// txtPrivateCall and txtPrivatePhoneCall below are unrelated fields, so updating one
            /// leaves the other's text as it was.
            /// </summary>
            public string txtPrivateCall
            {
                get { return _txtPrivateCall; }
                set
                {
                    _txtPrivateCall = value;
                    OnPropertyChanged("txtPrivateCall");
                }
            }

            public string txtPrivatePhoneCall
            {
                get { return _txtPrivatePhoneCall; }
                set
                {
                    _txtPrivatePhoneCall = value;
                    OnPropertyChanged("txtPrivatePhoneCall");
                }
            }

            public string txtGroupCall
            {
                get { return _txtGroupCall; }
                set
                {
                    _txtGroupCall = value;
                    OnPropertyChanged("txtGroupCall");
                }
            }

            public string txtDispatchCall
            {
                get { return _txtDispatchCall; }
                set
                {
                    _txtDispatchCall = value;
                    OnPropertyChanged("txtDispatchCall");
                }
            }

            public string txtCallAlertWithVoice
            {
                get { return _txtCallAlertWithVoice; }
                set
                {
                    _txtCallAlertWithVoice = value;
                    OnPropertyChanged("txtCallAlertWithVoice");
                }
            }

            public string txtTelegramCall
            {
                get { return _txtTelegramCall; }
                set
                {
                    _txtTelegramCall = value;
                    OnPropertyChanged("txtTelegramCall");
                }
            }

            /// <summary>
            /// Like txtGroupCall above, this is only a string. Any relation between the two names
            /// exists outside this code.
            /// </summary>
            public string txtGroupPhoneCall
            {
                get { return _txtGroupPhoneCall; }
                set
                {
                    _txtGroupPhoneCall = value;
                    OnPropertyChanged("txtGroupPhoneCall");
                }
            }

            public string txtBroadcastCall
            {
                get { return _txtBroadcastCall; }
                set
                {
                    _txtBroadcastCall = value;
                    OnPropertyChanged("txtBroadcastCall");
                }
            }

            /// <summary>
            /// Only the text is kept. No memory is read or written by this property.
            /// </summary>
            public string txtReadMemory
            {
                get { return _txtReadMemory; }
                set
                {
                    _txtReadMemory = value;
                    OnPropertyChanged("txtReadMemory");
                }
            }

            /// <summary>
            /// No range check happens here; the property just holds the message text.
            /// </summary>
            public string txtOutOfRangeValue
            {
                get { return _txtOutOfRangeValue; }
                set
                {
                    _txtOutOfRangeValue = value;
                    OnPropertyChanged("txtOutOfRangeValue");
                }
            }

            public string txtReadSessionsList
            {
                get { return _txtReadSessionsList; }
                set
                {
                    _txtReadSessionsList = value;
                    OnPropertyChanged("txtReadSessionsList");
                }
            }

            /// <summary>
            /// The class does not relate txtFrom to txtTo. Updating one leaves the other's value
            /// and listeners untouched.
            /// </summary>
            public string txtFrom
            {
                get { return _txtFrom; }
                set
                {
                    _txtFrom = value;
                    OnPropertyChanged("txtFrom");
                }
            }

            public string txtTo
            {
                get { return _txtTo; }
                set
                {
                    _txtTo = value;
                    OnPropertyChanged("txtTo");
                }
            }

            public string txtSessionsList
            {
                get { return _txtSessionsList; }
                set
                {
                    _txtSessionsList = value;
                    OnPropertyChanged("txtSessionsList");
                }
            }

            public string txtCalls
            {
                get { return _txtCalls; }
                set
                {
                    _txtCalls = value;
                    OnPropertyChanged("txtCalls");
                }
            }

            public string txtSessions
            {
                get { return _txtSessions; }
                set
                {
                    _txtSessions = value;
                    OnPropertyChanged("txtSessions");
                }
            }

            /// <summary>
            /// Holds text only. No date or time is parsed or formatted by this property.
            /// </summary>
            public string txtCallDateTime
            {
                get { return _txtCallDateTime; }
                set
                {
                    _txtCallDateTime = value;
                    OnPropertyChanged("txtCallDateTime");
                }
            }

            public string txtCallType
            {
                get { return _txtCallType; }
                set
                {
                    _txtCallType = value;
                    OnPropertyChanged("txtCallType");
                }
            }

            public string txtCallingSubscriber
            {
                get { return _txtCallingSubscriber; }
                set
                {
                    _txtCallingSubscriber = value;
                    OnPropertyChanged("txtCallingSubscriber");
                }
            }

            public string txtCalledSubscriber
            {
                get { return _txtCalledSubscriber; }
                set
                {
                    _txtCalledSubscriber = value;
                    OnPropertyChanged("txtCalledSubscriber");
                }
            }

            /// <summary>
            /// The trailing D is part of both the name and the literal. The value is a string kept
            /// as assigned, not a duration.
            /// </summary>
            public string txtDurationD
            {
                get { return _txtDurationD; }
                set
                {
                    _txtDurationD = value;
                    OnPropertyChanged("txtDurationD");
                }
            }

            /// <summary>
            /// This name has no txt prefix, and it follows the same store-then-notify steps as
            /// every other entry.
            /// </summary>
            public string VoiceRecording
            {
                get { return _VoiceRecording; }
                set
                {
                    _VoiceRecording = value;
                    OnPropertyChanged("VoiceRecording");
                }
            }

            /// <summary>
            /// A message string with no logic attached; the class does not count or search
            /// sessions.
            /// </summary>
            public string txtNoSessionsFound
            {
                get { return _txtNoSessionsFound; }
                set
                {
                    _txtNoSessionsFound = value;
                    OnPropertyChanged("txtNoSessionsFound");
                }
            }

            /// <summary>
            /// The Dots entries (txtSaveDots, txtLoadingDots, txtCancellingDots and ReadingDots)
            /// store their text as given. No characters are appended by the code.
            /// </summary>
            public string txtSaveDots
            {
                get { return _txtSaveDots; }
                set
                {
                    _txtSaveDots = value;
                    OnPropertyChanged("txtSaveDots");
                }
            }

            public string txtLoadingDots
            {
                get { return _txtLoadingDots; }
                set
                {
                    _txtLoadingDots = value;
                    OnPropertyChanged("txtLoadingDots");
                }
            }

            /// <summary>
            /// txtLastDay, txtLastWeek and txtLastMonth carry no period length. They are text only,
            /// and nothing here computes a date range.
            /// </summary>
            public string txtLastDay
            {
                get { return _txtLastDay; }
                set
                {
                    _txtLastDay = value;
                    OnPropertyChanged("txtLastDay");
                }
            }

            public string txtLastWeek
            {
                get { return _txtLastWeek; }
                set
                {
                    _txtLastWeek = value;
                    OnPropertyChanged("txtLastWeek");
                }
            }

            public string txtLastMonth
            {
                get { return _txtLastMonth; }
                set
                {
                    _txtLastMonth = value;
                    OnPropertyChanged("txtLastMonth");
                }
            }

            public string txtByPeriod
            {
                get { return _txtByPeriod; }
                set
                {
                    _txtByPeriod = value;
                    OnPropertyChanged("txtByPeriod");
                }
            }

            /// <summary>
            /// Setting this text cancels nothing. The setter only stores the string and makes the
            /// change call.
            /// </summary>
            public string txtCancelDownloading
            {
                get { return _txtCancelDownloading; }
                set
                {
                    _txtCancelDownloading = value;
                    OnPropertyChanged("txtCancelDownloading");
                }
            }

            public string txtCancellingDots
            {
                get { return _txtCancellingDots; }
                set
                {
                    _txtCancellingDots = value;
                    OnPropertyChanged("txtCancellingDots");
                }
            }

            public string txtDownload
            {
                get { return _txtDownload; }
                set
                {
                    _txtDownload = value;
                    OnPropertyChanged("txtDownload");
                }
            }

            /// <summary>
            /// Only a label string is held here. The class tracks no state value.
            /// </summary>
            public string txtState
            {
                get { return _txtState; }
                set
                {
                    _txtState = value;
                    OnPropertyChanged("txtState");
                }
            }

            public string txtCall
            {
                get { return _txtCall; }
                set
                {
                    _txtCall = value;
                    OnPropertyChanged("txtCall");
                }
            }

            public string txtStartDate
            {
                get { return _txtStartDate; }
                set
                {
                    _txtStartDate = value;
                    OnPropertyChanged("txtStartDate");
                }
            }

            public string txtGroupBySession
            {
                get { return _txtGroupBySession; }
                set
                {
                    _txtGroupBySession = value;
                    OnPropertyChanged("txtGroupBySession");
                }
            }

            /// <summary>
            /// This SwiftEl entry is stored like the rest, with the literal spelling out the full
            /// name.
            /// </summary>
            public string SwiftElTiedBeaconModule
            {
                get { return _SwiftElTiedBeaconModule; }
                set
                {
                    _SwiftElTiedBeaconModule = value;
                    OnPropertyChanged("SwiftElTiedBeaconModule");
                }
            }

            public string txtId
            {
                get { return _txtId; }
                set
                {
                    _txtId = value;
                    OnPropertyChanged("txtId");
                }
            }

            /// <summary>
            /// This entry and its ActiveText and InactiveText companions are three independent
            /// properties. Setting the base one makes no change call for the other two.
            /// </summary>
            public string SwiftElExtFuncLockPui
            {
                get { return _SwiftElExtFuncLockPui; }
                set
                {
                    _SwiftElExtFuncLockPui = value;
                    OnPropertyChanged("SwiftElExtFuncLockPui");
                }
            }

            public string SwiftElExtFuncLockPuiActiveText
            {
                get { return _SwiftElExtFuncLockPuiActiveText; }
                set
                {
                    _SwiftElExtFuncLockPuiActiveText = value;
                    OnPropertyChanged("SwiftElExtFuncLockPuiActiveText");
                }
            }

            /// <summary>
            /// Keeping active and inactive text in separate properties means each can be replaced
            /// alone, and each replacement reports only its own name.
            /// </summary>
            public string SwiftElExtFuncLockPuiInactiveText
            {
                get { return _SwiftElExtFuncLockPuiInactiveText; }
                set
                {
                    _SwiftElExtFuncLockPuiInactiveText = value;
                    OnPropertyChanged("SwiftElExtFuncLockPuiInactiveText");
                }
            }

            /// <summary>
            /// No tone is played or configured here; this property holds a string.
            /// </summary>
            public string ToneSidetone
            {
                get { return _ToneSidetone; }
                set
                {
                    _ToneSidetone = value;
                    OnPropertyChanged("ToneSidetone");
                }
            }

            public string ReadingDots
            {
                get { return _ReadingDots; }
                set
                {
                    _ReadingDots = value;
                    OnPropertyChanged("ReadingDots");
                }
            }

            /// <summary>
            /// Assigning null here stores null, and later reads return null until another value is
            /// set.
            /// </summary>
            public string txtCanceled
            {
                get { return _txtCanceled; }
                set
                {
                    _txtCanceled = value;
                    OnPropertyChanged("txtCanceled");
                }
            }

            /// <summary>
            /// Collapse and expand texts come in single and All forms, four properties in total,
            /// and each one reports only its own name.
            /// </summary>
            public string txtClickToCollapse
            {
                get { return _txtClickToCollapse; }
                set
                {
                    _txtClickToCollapse = value;
                    OnPropertyChanged("txtClickToCollapse");
                }
            }

            public string txtClickToExpand
            {
                get { return _txtClickToExpand; }
                set
                {
                    _txtClickToExpand = value;
                    OnPropertyChanged("txtClickToExpand");
                }
            }

            public string txtClickToCollapseAll
            {
                get { return _txtClickToCollapseAll; }
                set
                {
                    _txtClickToCollapseAll = value;
                    OnPropertyChanged("txtClickToCollapseAll");
                }
            }

            public string txtClickToExpandAll
            {
                get { return _txtClickToExpandAll; }
                set
                {
                    _txtClickToExpandAll = value;
                    OnPropertyChanged("txtClickToExpandAll");
                }
            }

            /// <summary>
            /// Despite its name, this property validates nothing. Any string, including one that is
            /// itself empty, is accepted.
            /// </summary>
            public string txtInvalidValue
            {
                get { return _txtInvalidValue; }
                set
                {
                    _txtInvalidValue = value;
                    OnPropertyChanged("txtInvalidValue");
                }
            }

            /// <summary>
            /// No logical operation is evaluated here; the entry is plain text with the standard
            /// accessor pair.
            /// </summary>
            public string SwiftElConditionGlobalLogical
            {
                get { return _SwiftElConditionGlobalLogical; }
                set
                {
                    _SwiftElConditionGlobalLogical = value;
                    OnPropertyChanged("SwiftElConditionGlobalLogical");
                }
            }

            /// <summary>
            /// Although the name mentions a number, the value is a string. No parsing or range
            /// check takes place.
            /// </summary>
            public string UserFlagNumber
            {
                get { return _UserFlagNumber; }
                set
                {
                    _UserFlagNumber = value;
                    OnPropertyChanged("UserFlagNumber");
                }
            }

            /// <summary>
            /// Stored and reported like the others. No bit is set or cleared by this setter.
            /// </summary>
            public string SwiftElFuncUdBitControl
            {
                get { return _SwiftElFuncUdBitControl; }
                set
                {
                    _SwiftElFuncUdBitControl = value;
                    OnPropertyChanged("SwiftElFuncUdBitControl");
                }
            }

            public string txtFlagCondition
            {
                get { return _txtFlagCondition; }
                set
                {
                    _txtFlagCondition = value;
                    OnPropertyChanged("txtFlagCondition");
                }
            }

            public string txtBeaconPresentCondition
            {
                get { return _txtBeaconPresentCondition; }
                set
                {
                    _txtBeaconPresentCondition = value;
                    OnPropertyChanged("txtBeaconPresentCondition");
                }
            }

            /// <summary>
            /// txtBeaconMajor and txtBeaconMinor hold labels only. No beacon identifiers are stored
            /// as numbers here.
            /// </summary>
            public string txtBeaconMajor
            {
                get { return _txtBeaconMajor; }
                set
                {
                    _txtBeaconMajor = value;
                    OnPropertyChanged("txtBeaconMajor");
                }
            }

            public string txtBeaconMinor
            {
                get { return _txtBeaconMinor; }
                set
                {
                    _txtBeaconMinor = value;
                    OnPropertyChanged("txtBeaconMinor");
                }
            }

            /// <summary>
            /// txtOn and txtOff are two independent strings. The class does not keep them as
            /// opposites or hold any on/off state.
            /// </summary>
            public string txtOn
            {
                get { return _txtOn; }
                set
                {
                    _txtOn = value;
                    OnPropertyChanged("txtOn");
                }
            }

            public string txtOff
            {
                get { return _txtOff; }
                set
                {
                    _txtOff = value;
                    OnPropertyChanged("txtOff");
                }
            }

            public string txtPins
            {
                get { return _txtPins; }
                set
                {
                    _txtPins = value;
                    OnPropertyChanged("txtPins");
                }
            }

            public string txtPin
            {
                get { return _txtPin; }
                set
                {
                    _txtPin = value;
                    OnPropertyChanged("txtPin");
                }
            }

            /// <summary>
            /// Text only: the property holds no count, and assigning it changes no pin list.
            /// </summary>
            public string txtPinAmount
            {
                get { return _txtPinAmount; }
                set
                {
                    _txtPinAmount = value;
                    OnPropertyChanged("txtPinAmount");
                }
            }

            public string txtEnableRegions
            {
                get { return _txtEnableRegions; }
                set
                {
                    _txtEnableRegions = value;
                    OnPropertyChanged("txtEnableRegions");
                }
            }

            /// <summary>
            /// No interval value is kept, only the string assigned to it.
            /// </summary>
            public string txtGuardInterval
            {
                get { return _txtGuardInterval; }
                set
                {
                    _txtGuardInterval = value;
                    OnPropertyChanged("txtGuardInterval");
                }
            }

            /// <summary>
            /// This and txtLockRadioOff are separate entries. Locking is not performed or tracked
            /// here.
            /// </summary>
            public string txtLockRadioOn
            {
                get { return _txtLockRadioOn; }
                set
                {
                    _txtLockRadioOn = value;
                    OnPropertyChanged("txtLockRadioOn");
                }
            }

            public string txtLockRadioOff
            {
                get { return _txtLockRadioOff; }
                set
                {
                    _txtLockRadioOff = value;
                    OnPropertyChanged("txtLockRadioOff");
                }
            }

            /// <summary>
            /// The message is stored without checks; whether a region has been specified is not
            /// examined in this class.
            /// </summary>
            public string txtMustSpecifyRegion
            {
                get { return _txtMustSpecifyRegion; }
                set
                {
                    _txtMustSpecifyRegion = value;
                    OnPropertyChanged("txtMustSpecifyRegion");
                }
            }

            /// <summary>
            /// Text only. No port number is parsed or checked.
            /// </summary>
            public string txtPort
            {
                get { return _txtPort; }
                set
                {
                    _txtPort = value;
                    OnPropertyChanged("txtPort");
                }
            }

            public string txtTargetDevice
            {
                get { return _txtTargetDevice; }
                set
                {
                    _txtTargetDevice = value;
                    OnPropertyChanged("txtTargetDevice");
                }
            }

            public string txtActionAct
            {
                get { return _txtActionAct; }
                set
                {
                    _txtActionAct = value;
                    OnPropertyChanged("txtActionAct");
                }
            }

            public string txtBeaconPresentConditionTitle
            {
                get { return _txtBeaconPresentConditionTitle; }
                set
                {
                    _txtBeaconPresentConditionTitle = value;
                    OnPropertyChanged("txtBeaconPresentConditionTitle");
                }
            }

            public string txtFlagConditionTitle
            {
                get { return _txtFlagConditionTitle; }
                set
                {
                    _txtFlagConditionTitle = value;
                    OnPropertyChanged("txtFlagConditionTitle");
                }
            }

            /// <summary>
            /// A window title, stored and reported exactly like the condition titles just above it.
            /// </summary>
            public string txtInputConditionWindowTitle
            {
                get { return _txtInputConditionWindowTitle; }
                set
                {
                    _txtInputConditionWindowTitle = value;
                    OnPropertyChanged("txtInputConditionWindowTitle");
                }
            }

            /// <summary>
            /// The speed-unit entries hold display text alone. No conversion factor is stored or
            /// applied here.
            /// </summary>
            public string txtSpeedUnit_meter_sec
            {
                get { return _txtSpeedUnit_meter_sec; }
                set
                {
                    _txtSpeedUnit_meter_sec = value;
                    OnPropertyChanged("txtSpeedUnit_meter_sec");
                }
            }

            public string txtSpeedUnit_km_hour
            {
                get { return _txtSpeedUnit_km_hour; }
                set
                {
                    _txtSpeedUnit_km_hour = value;
                    OnPropertyChanged("txtSpeedUnit_km_hour");
                }
            }

            /// <summary>
            /// The upper-case suffix is part of the name, so the literal uses MPH in capitals as
            /// well.
            /// </summary>
            public string txtSpeedUnit_MPH
            {
                get { return _txtSpeedUnit_MPH; }
                set
                {
                    _txtSpeedUnit_MPH = value;
                    OnPropertyChanged("txtSpeedUnit_MPH");
                }
            }

            public string txtSpeedUnit_foot_sec
            {
                get { return _txtSpeedUnit_foot_sec; }
                set
                {
                    _txtSpeedUnit_foot_sec = value;
                    OnPropertyChanged("txtSpeedUnit_foot_sec");
                }
            }

            public string txtSpeedUnit_knot
            {
                get { return _txtSpeedUnit_knot; }
                set
                {
                    _txtSpeedUnit_knot = value;
                    OnPropertyChanged("txtSpeedUnit_knot");
                }
            }

            /// <summary>
            /// The measurement-system entries are choice labels only. Which system is in use is not
            /// recorded by this class.
            /// </summary>
            public string txtMeasurementSystem
            {
                get { return _txtMeasurementSystem; }
                set
                {
                    _txtMeasurementSystem = value;
                    OnPropertyChanged("txtMeasurementSystem");
                }
            }

            public string txtSystemMetric
            {
                get { return _txtSystemMetric; }
                set
                {
                    _txtSystemMetric = value;
                    OnPropertyChanged("txtSystemMetric");
                }
            }

            public string txtSystemUS
            {
                get { return _txtSystemUS; }
                set
                {
                    _txtSystemUS = value;
                    OnPropertyChanged("txtSystemUS");
                }
            }

            /// <summary>
            /// Underscores in these names are kept exactly in the notification literals.
            /// </summary>
            public string txtSystemNautical_Metric
            {
                get { return _txtSystemNautical_Metric; }
                set
                {
                    _txtSystemNautical_Metric = value;
                    OnPropertyChanged("txtSystemNautical_Metric");
                }
            }

            public string txtSystemNautical_US
            {
                get { return _txtSystemNautical_US; }
                set
                {
                    _txtSystemNautical_US = value;
                    OnPropertyChanged("txtSystemNautical_US");
                }
            }

            /// <summary>
            /// The acronym entries for length units are independent strings. The class encodes no
            /// relation between units, such as how many of one make another.
            /// </summary>
            public string txtAcronymMetre
            {
                get { return _txtAcronymMetre; }
                set
                {
                    _txtAcronymMetre = value;
                    OnPropertyChanged("txtAcronymMetre");
                }
            }

            /// <summary>
            /// This minute entry sits among the length units but works the same way, with its own
            /// field and literal.
            /// </summary>
            public string txtAcronymMinute
            {
                get { return _txtAcronymMinute; }
                set
                {
                    _txtAcronymMinute = value;
                    OnPropertyChanged("txtAcronymMinute");
                }
            }

            public string txtAcronymMillimetre
            {
                get { return _txtAcronymMillimetre; }
                set
                {
                    _txtAcronymMillimetre = value;
                    OnPropertyChanged("txtAcronymMillimetre");
                }
            }

            public string txtAcronymDecimetre
            {
                get { return _txtAcronymDecimetre; }
                set
                {
                    _txtAcronymDecimetre = value;
                    OnPropertyChanged("txtAcronymDecimetre");
                }
            }

            public string txtAcronymCentimetre
            {
                get { return _txtAcronymCentimetre; }
                set
                {
                    _txtAcronymCentimetre = value;
                    OnPropertyChanged("txtAcronymCentimetre");
                }
            }

            public string txtAcronymKilometre
            {
                get { return _txtAcronymKilometre; }
                set
                {
                    _txtAcronymKilometre = value;
                    OnPropertyChanged("txtAcronymKilometre");
                }
            }

            public string txtAcronymInch
            {
                get { return _txtAcronymInch; }
                set
                {
                    _txtAcronymInch = value;
                    OnPropertyChanged("txtAcronymInch");
                }
            }

            public string txtAcronymFoot
            {
                get { return _txtAcronymFoot; }
                set
                {
                    _txtAcronymFoot = value;
                    OnPropertyChanged("txtAcronymFoot");
                }
            }

            public string txtAcronymYard
            {
                get { return _txtAcronymYard; }
                set
                {
                    _txtAcronymYard = value;
                    OnPropertyChanged("txtAcronymYard");
                }
            }

            /// <summary>
            /// Statute and nautical mile entries are separate, so setting one leaves the other's
            /// text unchanged.
            /// </summary>
            public string txtAcronymStatuteMile
            {
                get { return _txtAcronymStatuteMile; }
                set
                {
                    _txtAcronymStatuteMile = value;
                    OnPropertyChanged("txtAcronymStatuteMile");
                }
            }

            /// <summary>
            /// This is the last property in the class and has the same store-then-notify order. A
            /// new entry of this kind needs its own backing field and a literal that matches its
            /// name exactly.
            /// </summary>
            public string txtAcronymNauticalMile
            {
                get { return _txtAcronymNauticalMile; }
                set
                {
                    _txtAcronymNauticalMile = value;
                    OnPropertyChanged("txtAcronymNauticalMile");
                }
            }
        }
    }
}

/*
 * Holds a set of strings, one per public property, that WPF data binding can read and that can be
 * replaced while the program runs, with a change notice for each replacement. Each property has
 * its own backing field. Its setter first stores the new string and then passes the property's own
 * name, as a string literal, to OnPropertyChanged, so a listener keyed on that name can read the
 * getter again. Getters only return the stored field and do no lookup, so what a binding shows is
 * whatever was last assigned. Properties do not depend on each other: setting one reports only
 * that one name, and no setter compares, trims or rejects its value.
 */
using System.ComponentModel;

namespace GALVETIX.Swift.WpfControls.Properties
{
    public partial class Resources
    {
        /// <summary>
        /// Provides access to all public localized string resources (with type safety) for binding.
        /// </summary>
        private partial class Resources_DO : IResources_DO, INotifyPropertyChanged
        {
            /// <summary>
            /// The getter returns the backing field exactly as stored. Until the setter first runs,
            /// it yields whatever the field was initialised with, and nothing here supplies a
            /// fallback text.
            /// </summary>
            public string txtAcronymNauticalCable
            {
                get { return _txtAcronymNauticalCable; }
                set
                {
                    // The field is written before the notice so that a listener reading
                    // txtAcronymNauticalCable in response already gets the new string. If these
                    // two lines were swapped, that listener would read the old value.
                    _txtAcronymNauticalCable = value;
                    OnPropertyChanged("txtAcronymNauticalCable");
                }
            }

            /// <summary>
            /// Every assignment reaches OnPropertyChanged, even one that passes the string already
            /// held, because the setter has no equality check. Bound targets are told to refresh on
            /// each set.
            /// </summary>
            public string txtImport
            {
                get { return _txtImport; }
                set
                {
                    _txtImport = value;
                    // The literal must match the property name exactly, including case. A listener
                    // that matches by name would otherwise miss the change and keep showing the
                    // old text.
                    OnPropertyChanged("txtImport");
                }
            }

            /// <summary>
            /// txtImport and txtExport have separate fields and separate notices, so replacing one
            /// never refreshes a binding on the other.
            /// </summary>
            public string txtExport
            {
                get { return _txtExport; }
                set
                {
                    _txtExport = value;
                    OnPropertyChanged("txtExport");
                }
            }

            /// <summary>
            /// A null value is accepted and stored, since the setter does no checking. The getter
            /// then hands null to every reader until another value is assigned.
            /// </summary>
            public string txtReplaceRegionFromKMLQuestion
            {
                get { return _txtReplaceRegionFromKMLQuestion; }
                set
                {
                    _txtReplaceRegionFromKMLQuestion = value;
                    OnPropertyChanged("txtReplaceRegionFromKMLQuestion");
                }
            }

            /// <summary>
            /// The setter is public, so any code holding this instance can swap the text at
            /// runtime. The new value reaches bindings through the same store-then-notify path as
            /// every other property here.
            /// </summary>
            public string txtFileNotExist
            {
                get { return _txtFileNotExist; }
                set
                {
                    _txtFileNotExist = value;
                    OnPropertyChanged("txtFileNotExist");
                }
            }

            /// <summary>
            /// The string is kept as given, without trimming or formatting. Any placeholder text
            /// inside it passes through unchanged for the reader to handle.
            /// </summary>
            public string txtRegionsNotFound
            {
                get { return _txtRegionsNotFound; }
                set
                {
                    _txtRegionsNotFound = value;
                    OnPropertyChanged("txtRegionsNotFound");
                }
            }

            /// <summary>
            /// txtSetFlag and txtSetFlagUppercase hold separate strings. Neither setter derives or
            /// updates the other, so each must be assigned on its own to keep them in step.
            /// </summary>
            public string txtSetFlag
            {
                get { return _txtSetFlag; }
                set
                {
                    _txtSetFlag = value;
                    OnPropertyChanged("txtSetFlag");
                }
            }

            /// <summary>
            /// Like txtSetFlag, this property notifies only its own name. A binding on
            /// txtToggleFlagUppercase is not refreshed when this value changes.
            /// </summary>
            public string txtToggleFlag
            {
                get { return _txtToggleFlag; }
                set
                {
                    _txtToggleFlag = value;
                    OnPropertyChanged("txtToggleFlag");
                }
            }

            public string txtSetFlagUppercase
            {
                get { return _txtSetFlagUppercase; }
                set
                {
                    _txtSetFlagUppercase = value;
                    // Reports the change under txtSetFlagUppercase only, so bindings on txtSetFlag
                    // keep their current text after this assignment.
                    OnPropertyChanged("txtSetFlagUppercase");
                }
            }

            /// <summary>
            /// No case conversion is applied anywhere in this class. Whatever string is assigned
            /// here is what readers get back, regardless of the property name.
            /// </summary>
            public string txtToggleFlagUppercase
            {
                get { return _txtToggleFlagUppercase; }
                set
                {
                    _txtToggleFlagUppercase = value;
                    OnPropertyChanged("txtToggleFlagUppercase");
                }
            }

            /// <summary>
            /// The getter returns the stored string unchanged; the code performs no letter-case
            /// transformation of its own.
            /// </summary>
            public string txtToSmallLetter
            {
                get { return _txtToSmallLetter; }
                set
                {
                    _txtToSmallLetter = value;
                    OnPropertyChanged("txtToSmallLetter");
                }
            }

            /// <summary>
            /// The underscores are part of the property name, and the literal passed to
            /// OnPropertyChanged repeats them exactly. Renaming the property means editing this
            /// literal as well.
            /// </summary>
            public string txtTo_Russian_Bo
            {
                get { return _txtTo_Russian_Bo; }
                set
                {
                    _txtTo_Russian_Bo = value;
                    // If this literal and the property name ever differ by a single underscore, a
                    // name-matched listener will not see the update.
                    OnPropertyChanged("txtTo_Russian_Bo");
                }
            }

            /// <summary>
            /// txtPinOn and txtPinOff are independent fields. Assigning one leaves the other, and
            /// any binding on it, untouched.
            /// </summary>
            public string txtPinOn
            {
                get { return _txtPinOn; }
                set
                {
                    _txtPinOn = value;
                    OnPropertyChanged("txtPinOn");
                }
            }

            /// <summary>
            /// Same pattern as txtPinOn: the field is stored first and then the change is announced
            /// under the name txtPinOff.
            /// </summary>
            public string txtPinOff
            {
                get { return _txtPinOff; }
                set
                {
                    _txtPinOff = value;
                    OnPropertyChanged("txtPinOff");
                }
            }

            /// <summary>
            /// Unlike most properties here, this name has no txt prefix, and the notification
            /// literal matches it as written. The store-then-notify order is the same as elsewhere.
            /// </summary>
            public string iBeaconAssigned
            {
                get { return _iBeaconAssigned; }
                set
                {
                    _iBeaconAssigned = value;
                    OnPropertyChanged("iBeaconAssigned");
                }
            }

            /// <summary>
            /// iBeaconUnassigned and iBeaconAssigned are separate members. Updating one does not
            /// alter or announce the other.
            /// </summary>
            public string iBeaconUnassigned
            {
                get { return _iBeaconUnassigned; }
                set
                {
                    _iBeaconUnassigned = value;
                    OnPropertyChanged("iBeaconUnassigned");
                }
            }

            /// <summary>
            /// txtNewStepRestart and txtStepRestart are distinct properties with distinct fields,
            /// even though their names overlap. Each notifies only under its own full name.
            /// </summary>
            public string txtNewStepRestart
            {
                get { return _txtNewStepRestart; }
                set
                {
                    _txtNewStepRestart = value;
                    OnPropertyChanged("txtNewStepRestart");
                }
            }

            public string txtStepRestart
            {
                get { return _txtStepRestart; }
                set
                {
                    // The assignment replaces the previous reference outright. No history or
                    // previous value is kept, so a listener can only read the current string.
                    _txtStepRestart = value;
                    OnPropertyChanged("txtStepRestart");
                }
            }

            /// <summary>
            /// Reading this getter has no side effects. Only the setter raises a notice, so
            /// bindings refresh on assignment and not on reads.
            /// </summary>
            public string txtAddConditionBtn
            {
                get { return _txtAddConditionBtn; }
                set
                {
                    _txtAddConditionBtn = value;
                    OnPropertyChanged("txtAddConditionBtn");
                }
            }

            /// <summary>
            /// The name contains Pue as written, and the notification literal must keep that exact
            /// spelling for a name-matched listener to pick up the change.
            /// </summary>
            public string txtSendPueKeyAction
            {
                get { return _txtSendPueKeyAction; }
                set
                {
                    _txtSendPueKeyAction = value;
                    OnPropertyChanged("txtSendPueKeyAction");
                }
            }

            /// <summary>
            /// A plain stored string with change notice. Setting it to the same text twice still
            /// produces two notices, because the setter does not compare values.
            /// </summary>
            public string txtPressKey
            {
                get { return _txtPressKey; }
                set
                {
                    _txtPressKey = value;
                    OnPropertyChanged("txtPressKey");
                }
            }

            /// <summary>
            /// txtBttnAccyNoDot, txtBttnAccy1Dot and txtBttnAccy2Dot are three separate fields. The
            /// code does not build one from another, so each is set independently.
            /// </summary>
            public string txtBttnAccyNoDot
            {
                get { return _txtBttnAccyNoDot; }
                set
                {
                    _txtBttnAccyNoDot = value;
                    OnPropertyChanged("txtBttnAccyNoDot");
                }
            }

            /// <summary>
            /// Notifies under txtBttnAccy1Dot only. The NoDot and 2Dot siblings keep their own
            /// values and bindings.
            /// </summary>
            public string txtBttnAccy1Dot
            {
                get { return _txtBttnAccy1Dot; }
                set
                {
                    _txtBttnAccy1Dot = value;
                    OnPropertyChanged("txtBttnAccy1Dot");
                }
            }

            /// <summary>
            /// Third member of the Dot group. As with the other two, an empty or null assignment is
            /// stored without complaint.
            /// </summary>
            public string txtBttnAccy2Dot
            {
                get { return _txtBttnAccy2Dot; }
                set
                {
                    _txtBttnAccy2Dot = value;
                    OnPropertyChanged("txtBttnAccy2Dot");
                }
            }

            /// <summary>
            /// Holds its own string, separate from txtTelemetry and txtTelemetryii further down. A
            /// notice for one does not reach bindings on the others.
            /// </summary>
            public string txtTelemetryInput
            {
                get { return _txtTelemetryInput; }
                set
                {
                    _txtTelemetryInput = value;
                    OnPropertyChanged("txtTelemetryInput");
                }
            }

            /// <summary>
            /// The setter writes the field and then reports txtCheckConditionsToDelete. A handler
            /// that reads the getter during the notice sees the value just assigned.
            /// </summary>
            public string txtCheckConditionsToDelete
            {
                get { return _txtCheckConditionsToDelete; }
                set
                {
                    _txtCheckConditionsToDelete = value;
                    OnPropertyChanged("txtCheckConditionsToDelete");
                }
            }

            /// <summary>
            /// txtDeleteConditionsTitle pairs by name with txtCheckConditionsToDelete, but the code
            /// links them in no way. Each must be assigned separately.
            /// </summary>
            public string txtDeleteConditionsTitle
            {
                get { return _txtDeleteConditionsTitle; }
                set
                {
                    _txtDeleteConditionsTitle = value;
                    OnPropertyChanged("txtDeleteConditionsTitle");
                }
            }

            /// <summary>
            /// Independent of txtCheckConditionForEdit: changing this title does not refresh text
            /// bound to that property.
            /// </summary>
            public string txtSelectConditionForEditTitle
            {
                get { return _txtSelectConditionForEditTitle; }
                set
                {
                    _txtSelectConditionForEditTitle = value;
                    OnPropertyChanged("txtSelectConditionForEditTitle");
                }
            }

            /// <summary>
            /// The literal here must stay identical to the property name, including the singular
            /// Condition. A mismatch would leave a name-matched binding on stale text.
            /// </summary>
            public string txtCheckConditionForEdit
            {
                get { return _txtCheckConditionForEdit; }
                set
                {
                    _txtCheckConditionForEdit = value;
                    OnPropertyChanged("txtCheckConditionForEdit");
                }
            }

            /// <summary>
            /// The lowercase i after the txt prefix is part of the name and is repeated exactly in
            /// the literal. txtiBeaconInRange is distinct from txtInRange and txtiBeacon.
            /// </summary>
            public string txtiBeaconInRange
            {
                get { return _txtiBeaconInRange; }
                set
                {
                    _txtiBeaconInRange = value;
                    OnPropertyChanged("txtiBeaconInRange");
                }
            }

            /// <summary>
            /// txtMajor and txtMinor are separate from the shorter txtMJ and txtMI and from
            /// iBeaconMajID and iBeaconMinID. No setter keeps any of these in step.
            /// </summary>
            public string txtMajor
            {
                get { return _txtMajor; }
                set
                {
                    _txtMajor = value;
                    OnPropertyChanged("txtMajor");
                }
            }

            /// <summary>
            /// Counterpart of txtMajor with its own field. Assigning it raises one notice, under
            /// txtMinor only.
            /// </summary>
            public string txtMinor
            {
                get { return _txtMinor; }
                set
                {
                    _txtMinor = value;
                    OnPropertyChanged("txtMinor");
                }
            }

            /// <summary>
            /// txtFlagIsOn, txtFlagIsOff, txtFlagOn and txtFlagOff are four independent strings.
            /// The code derives none of them from another.
            /// </summary>
            public string txtFlagIsOn
            {
                get { return _txtFlagIsOn; }
                set
                {
                    _txtFlagIsOn = value;
                    OnPropertyChanged("txtFlagIsOn");
                }
            }

            /// <summary>
            /// Notifies only under txtFlagIsOff, so a binding on txtFlagIsOn keeps its text when
            /// this one changes.
            /// </summary>
            public string txtFlagIsOff
            {
                get { return _txtFlagIsOff; }
                set
                {
                    _txtFlagIsOff = value;
                    OnPropertyChanged("txtFlagIsOff");
                }
            }

            /// <summary>
            /// Distinct from txtFlagIsOn despite the similar name. Callers must pick the exact
            /// property they bind to, because the names are not interchangeable.
            /// </summary>
            public string txtFlagOn
            {
                get { return _txtFlagOn; }
                set
                {
                    _txtFlagOn = value;
                    OnPropertyChanged("txtFlagOn");
                }
            }

            /// <summary>
            /// Same store-then-notify sequence. The field keeps the new reference until the next
            /// assignment.
            /// </summary>
            public string txtFlagOff
            {
                get { return _txtFlagOff; }
                set
                {
                    _txtFlagOff = value;
                    OnPropertyChanged("txtFlagOff");
                }
            }

            /// <summary>
            /// txtRegionsIntersectionErrorText and txtRegionsIntersectionErrorTitle are set
            /// separately. Updating the text alone leaves the title binding unrefreshed.
            /// </summary>
            public string txtRegionsIntersectionErrorText
            {
                get { return _txtRegionsIntersectionErrorText; }
                set
                {
                    _txtRegionsIntersectionErrorText = value;
                    OnPropertyChanged("txtRegionsIntersectionErrorText");
                }
            }

            /// <summary>
            /// The title's notice fires only for this name, regardless of whether the paired Text
            /// property has been set.
            /// </summary>
            public string txtRegionsIntersectionErrorTitle
            {
                get { return _txtRegionsIntersectionErrorTitle; }
                set
                {
                    _txtRegionsIntersectionErrorTitle = value;
                    OnPropertyChanged("txtRegionsIntersectionErrorTitle");
                }
            }

            /// <summary>
            /// The NNN sequence is part of the property name and must be matched exactly in the
            /// literal. The setter does not parse or substitute anything inside the stored string.
            /// </summary>
            public string txtRuleNNNisDisabled_EnableRuleQuestion
            {
                get { return _txtRuleNNNisDisabled_EnableRuleQuestion; }
                set
                {
                    _txtRuleNNNisDisabled_EnableRuleQuestion = value;
                    OnPropertyChanged("txtRuleNNNisDisabled_EnableRuleQuestion");
                }
            }

            /// <summary>
            /// Stored exactly as given. Any token inside the text is left for the code that reads
            /// this property to replace.
            /// </summary>
            public string txtDoYouWantEnableRuleNNN
            {
                get { return _txtDoYouWantEnableRuleNNN; }
                set
                {
                    _txtDoYouWantEnableRuleNNN = value;
                    OnPropertyChanged("txtDoYouWantEnableRuleNNN");
                }
            }

            /// <summary>
            /// Separate from txtDoYouWantEnableRuleNNN. Each holds its own string and raises its
            /// own notice.
            /// </summary>
            public string txtDoYouWantEnableScenarioNNN
            {
                get { return _txtDoYouWantEnableScenarioNNN; }
                set
                {
                    _txtDoYouWantEnableScenarioNNN = value;
                    OnPropertyChanged("txtDoYouWantEnableScenarioNNN");
                }
            }

            /// <summary>
            /// txtIs holds a single stored string with no composition. Readers that join it with
            /// txtEnabled or txtDisabled must do so themselves, because this class does not.
            /// </summary>
            public string txtIs
            {
                get { return _txtIs; }
                set
                {
                    _txtIs = value;
                    OnPropertyChanged("txtIs");
                }
            }

            /// <summary>
            /// txtEnabled and txtDisabled are independent. Setting one does not clear or change the
            /// other.
            /// </summary>
            public string txtEnabled
            {
                get { return _txtEnabled; }
                set
                {
                    _txtEnabled = value;
                    OnPropertyChanged("txtEnabled");
                }
            }

            /// <summary>
            /// Assigning null here is allowed. Bindings then receive null from the getter after the
            /// notice.
            /// </summary>
            public string txtDisabled
            {
                get { return _txtDisabled; }
                set
                {
                    _txtDisabled = value;
                    OnPropertyChanged("txtDisabled");
                }
            }

            /// <summary>
            /// txtRuleColon and txtStateColon are plain strings. The class adds no punctuation, so
            /// any colon must be in the assigned value itself.
            /// </summary>
            public string txtRuleColon
            {
                get { return _txtRuleColon; }
                set
                {
                    _txtRuleColon = value;
                    OnPropertyChanged("txtRuleColon");
                }
            }

            /// <summary>
            /// Notifies only under txtStateColon. txtRuleColon bindings are unaffected.
            /// </summary>
            public string txtStateColon
            {
                get { return _txtStateColon; }
                set
                {
                    _txtStateColon = value;
                    OnPropertyChanged("txtStateColon");
                }
            }

            /// <summary>
            /// This name starts with SwiftEl rather than txt. The literal keeps that prefix
            /// exactly, and the behaviour matches every other setter.
            /// </summary>
            public string SwiftElUserModule
            {
                get { return _SwiftElUserModule; }
                set
                {
                    _SwiftElUserModule = value;
                    OnPropertyChanged("SwiftElUserModule");
                }
            }

            /// <summary>
            /// The setter replaces the field and announces txtDeallocateRadio. It neither checks
            /// nor converts the value.
            /// </summary>
            public string txtDeallocateRadio
            {
                get { return _txtDeallocateRadio; }
                set
                {
                    _txtDeallocateRadio = value;
                    OnPropertyChanged("txtDeallocateRadio");
                }
            }

            /// <summary>
            /// Independent of txtStartScenario and txtStopScenario. Assigning this action text does
            /// not refresh either of them.
            /// </summary>
            public string txtStartStopScenarioAction
            {
                get { return _txtStartStopScenarioAction; }
                set
                {
                    _txtStartStopScenarioAction = value;
                    OnPropertyChanged("txtStartStopScenarioAction");
                }
            }

            /// <summary>
            /// txtStartRule and txtExecuteUserRuleLowercase are separate fields. The Lowercase
            /// suffix is part of a name and causes no case conversion in the code.
            /// </summary>
            public string txtStartRule
            {
                get { return _txtStartRule; }
                set
                {
                    _txtStartRule = value;
                    OnPropertyChanged("txtStartRule");
                }
            }

            /// <summary>
            /// Returns the stored string unchanged. Whatever case the assigned text has is what
            /// readers see.
            /// </summary>
            public string txtExecuteUserRuleLowercase
            {
                get { return _txtExecuteUserRuleLowercase; }
                set
                {
                    _txtExecuteUserRuleLowercase = value;
                    OnPropertyChanged("txtExecuteUserRuleLowercase");
                }
            }

            /// <summary>
            /// txtSetTelemetry and txtToggleTelemetry are set and announced separately, like the
            /// Flag pair earlier.
            /// </summary>
            public string txtSetTelemetry
            {
                get { return _txtSetTelemetry; }
                set
                {
                    _txtSetTelemetry = value;
                    OnPropertyChanged("txtSetTelemetry");
                }
            }

            /// <summary>
            /// Notice under txtToggleTelemetry only. The field is written first so that a reader
            /// sees the new value.
            /// </summary>
            public string txtToggleTelemetry
            {
                get { return _txtToggleTelemetry; }
                set
                {
                    _txtToggleTelemetry = value;
                    OnPropertyChanged("txtToggleTelemetry");
                }
            }

            /// <summary>
            /// txtToOn and txtToOff are distinct from txtFlagOn and txtFlagOff. Each of the four
            /// has its own field and notice.
            /// </summary>
            public string txtToOn
            {
                get { return _txtToOn; }
                set
                {
                    _txtToOn = value;
                    OnPropertyChanged("txtToOn");
                }
            }

            /// <summary>
            /// The same string may be assigned again, and each time it produces a fresh notice,
            /// because there is no equality check.
            /// </summary>
            public string txtToOff
            {
                get { return _txtToOff; }
                set
                {
                    _txtToOff = value;
                    OnPropertyChanged("txtToOff");
                }
            }

            /// <summary>
            /// txtMJ and txtMI are used as they stand. They are separate from txtMajor and
            /// txtMinor, and the code ties them to nothing else.
            /// </summary>
            public string txtMJ
            {
                get { return _txtMJ; }
                set
                {
                    _txtMJ = value;
                    OnPropertyChanged("txtMJ");
                }
            }

            /// <summary>
            /// Notifies only under txtMI, so a binding on txtMJ is not refreshed.
            /// </summary>
            public string txtMI
            {
                get { return _txtMI; }
                set
                {
                    _txtMI = value;
                    OnPropertyChanged("txtMI");
                }
            }

            /// <summary>
            /// txtIf, txtAnd and txtInRange are separate strings. The class performs no sentence
            /// assembly from them.
            /// </summary>
            public string txtIf
            {
                get { return _txtIf; }
                set
                {
                    _txtIf = value;
                    OnPropertyChanged("txtIf");
                }
            }

            /// <summary>
            /// Distinct from txtiBeaconInRange. Changing one leaves the other's bound text as it
            /// was.
            /// </summary>
            public string txtInRange
            {
                get { return _txtInRange; }
                set
                {
                    _txtInRange = value;
                    OnPropertyChanged("txtInRange");
                }
            }

            /// <summary>
            /// txtiBeacon differs by case from the iBeacon-prefixed members. The literal must keep
            /// the lowercase i after txt to match.
            /// </summary>
            public string txtiBeacon
            {
                get { return _txtiBeacon; }
                set
                {
                    _txtiBeacon = value;
                    OnPropertyChanged("txtiBeacon");
                }
            }

            /// <summary>
            /// txtLocatedInside and txtLocatedOutside are independent. Updating one does not
            /// announce a change for the other.
            /// </summary>
            public string txtLocatedInside
            {
                get { return _txtLocatedInside; }
                set
                {
                    _txtLocatedInside = value;
                    OnPropertyChanged("txtLocatedInside");
                }
            }

            /// <summary>
            /// The same store-then-notify order as the rest of the class, so a reader notified here
            /// sees the new value.
            /// </summary>
            public string txtLocatedOutside
            {
                get { return _txtLocatedOutside; }
                set
                {
                    _txtLocatedOutside = value;
                    OnPropertyChanged("txtLocatedOutside");
                }
            }

            /// <summary>
            /// Separate from txtFlagIsOn and txtStateColon. Each name notifies only its own
            /// bindings.
            /// </summary>
            public string txtStateIsOn
            {
                get { return _txtStateIsOn; }
                set
                {
                    _txtStateIsOn = value;
                    OnPropertyChanged("txtStateIsOn");
                }
            }

            /// <summary>
            /// A null or repeated assignment is stored and announced like any other value.
            /// </summary>
            public string txtStateIsOff
            {
                get { return _txtStateIsOff; }
                set
                {
                    _txtStateIsOff = value;
                    OnPropertyChanged("txtStateIsOff");
                }
            }

            /// <summary>
            /// txtPressButton is a different member from txtPressKey above. The two strings are set
            /// separately.
            /// </summary>
            public string txtPressButton
            {
                get { return _txtPressButton; }
                set
                {
                    _txtPressButton = value;
                    OnPropertyChanged("txtPressButton");
                }
            }

            /// <summary>
            /// txtAnd is independent of txtLogical_And further down. A binding must name the exact
            /// property it wants.
            /// </summary>
            public string txtAnd
            {
                get { return _txtAnd; }
                set
                {
                    _txtAnd = value;
                    OnPropertyChanged("txtAnd");
                }
            }

            /// <summary>
            /// txtScenarios and txtScenario are distinct properties that differ by one letter.
            /// Their literals must keep that difference for notices to reach the right bindings.
            /// </summary>
            public string txtScenarios
            {
                get { return _txtScenarios; }
                set
                {
                    _txtScenarios = value;
                    OnPropertyChanged("txtScenarios");
                }
            }

            /// <summary>
            /// The underscore in txtScenario_Info belongs to the name and is repeated exactly in
            /// the notification literal.
            /// </summary>
            public string txtScenario_Info
            {
                get { return _txtScenario_Info; }
                set
                {
                    _txtScenario_Info = value;
                    OnPropertyChanged("txtScenario_Info");
                }
            }

            /// <summary>
            /// txtAddScenario and txtEditScenario are separate fields, each raising its own notice.
            /// </summary>
            public string txtAddScenario
            {
                get { return _txtAddScenario; }
                set
                {
                    _txtAddScenario = value;
                    OnPropertyChanged("txtAddScenario");
                }
            }

            /// <summary>
            /// Assigning this value leaves txtAddScenario and its bindings untouched.
            /// </summary>
            public string txtEditScenario
            {
                get { return _txtEditScenario; }
                set
                {
                    _txtEditScenario = value;
                    OnPropertyChanged("txtEditScenario");
                }
            }

            /// <summary>
            /// txtStart and txtStop are short, generic members with no link to txtStartScenario or
            /// txtStopScenario.
            /// </summary>
            public string txtStart
            {
                get { return _txtStart; }
                set
                {
                    _txtStart = value;
                    OnPropertyChanged("txtStart");
                }
            }

            /// <summary>
            /// Announced only under txtStop. The field holds the reference until the next set.
            /// </summary>
            public string txtStop
            {
                get { return _txtStop; }
                set
                {
                    _txtStop = value;
                    OnPropertyChanged("txtStop");
                }
            }

            /// <summary>
            /// The setter stores and announces the value without checking it, so the caller is
            /// responsible for supplying a usable string.
            /// </summary>
            public string txtScenarioActionFunction
            {
                get { return _txtScenarioActionFunction; }
                set
                {
                    _txtScenarioActionFunction = value;
                    OnPropertyChanged("txtScenarioActionFunction");
                }
            }

            /// <summary>
            /// Singular counterpart of txtScenarios. Setting either one never refreshes the other.
            /// </summary>
            public string txtScenario
            {
                get { return _txtScenario; }
                set
                {
                    _txtScenario = value;
                    OnPropertyChanged("txtScenario");
                }
            }

            /// <summary>
            /// txtStartScenario and txtStopScenario are separate from txtStartStopScenarioAction.
            /// All three are assigned independently.
            /// </summary>
            public string txtStartScenario
            {
                get { return _txtStartScenario; }
                set
                {
                    _txtStartScenario = value;
                    OnPropertyChanged("txtStartScenario");
                }
            }

            /// <summary>
            /// Same pattern as txtStartScenario: write the field, then notify under this exact
            /// name.
            /// </summary>
            public string txtStopScenario
            {
                get { return _txtStopScenario; }
                set
                {
                    _txtStopScenario = value;
                    OnPropertyChanged("txtStopScenario");
                }
            }

            /// <summary>
            /// txtDisplayTextOnRadio and txtDisplayTextLowercase are two different fields. The
            /// Lowercase suffix only names a member; no code here converts case.
            /// </summary>
            public string txtDisplayTextOnRadio
            {
                get { return _txtDisplayTextOnRadio; }
                set
                {
                    _txtDisplayTextOnRadio = value;
                    OnPropertyChanged("txtDisplayTextOnRadio");
                }
            }

            /// <summary>
            /// Returns the stored text exactly as assigned.
            /// </summary>
            public string txtDisplayTextLowercase
            {
                get { return _txtDisplayTextLowercase; }
                set
                {
                    _txtDisplayTextLowercase = value;
                    OnPropertyChanged("txtDisplayTextLowercase");
                }
            }

            /// <summary>
            /// txtChannelAndZoneCondition and its Title variant are independent. Updating the body
            /// text does not refresh a title binding.
            /// </summary>
            public string txtChannelAndZoneCondition
            {
                get { return _txtChannelAndZoneCondition; }
                set
                {
                    _txtChannelAndZoneCondition = value;
                    OnPropertyChanged("txtChannelAndZoneCondition");
                }
            }

            /// <summary>
            /// Notifies only under txtChannelAndZoneConditionTitle.
            /// </summary>
            public string txtChannelAndZoneConditionTitle
            {
                get { return _txtChannelAndZoneConditionTitle; }
                set
                {
                    _txtChannelAndZoneConditionTitle = value;
                    OnPropertyChanged("txtChannelAndZoneConditionTitle");
                }
            }

            /// <summary>
            /// txtSelectedChannel is a stored string that is announced on every assignment,
            /// including a repeat of the same value.
            /// </summary>
            public string txtSelectedChannel
            {
                get { return _txtSelectedChannel; }
                set
                {
                    _txtSelectedChannel = value;
                    OnPropertyChanged("txtSelectedChannel");
                }
            }

            /// <summary>
            /// txtTelemetry and txtTelemetryii are separate members, and the literal must keep the
            /// trailing ii exactly.
            /// </summary>
            public string txtTelemetry
            {
                get { return _txtTelemetry; }
                set
                {
                    _txtTelemetry = value;
                    OnPropertyChanged("txtTelemetry");
                }
            }

            /// <summary>
            /// The name is used as it stands. It is announced only under txtTelemetryii and is
            /// unrelated in code to txtTelemetry.
            /// </summary>
            public string txtTelemetryii
            {
                get { return _txtTelemetryii; }
                set
                {
                    _txtTelemetryii = value;
                    OnPropertyChanged("txtTelemetryii");
                }
            }

            /// <summary>
            /// The value is stored without validation. What counts as an invalid file name is
            /// decided by whatever code reads this property, not by the setter.
            /// </summary>
            public string txtFileNameIsInvalid
            {
                get { return _txtFileNameIsInvalid; }
                set
                {
                    _txtFileNameIsInvalid = value;
                    OnPropertyChanged("txtFileNameIsInvalid");
                }
            }

            /// <summary>
            /// The setter accepts null or any other string and announces txtEmptyVoiceData once per
            /// assignment.
            /// </summary>
            public string txtEmptyVoiceData
            {
                get { return _txtEmptyVoiceData; }
                set
                {
                    _txtEmptyVoiceData = value;
                    OnPropertyChanged("txtEmptyVoiceData");
                }
            }

            /// <summary>
            /// Independent member. Changing it does not affect txtTokenNotInRange or any other
            /// message property.
            /// </summary>
            public string txtNoAnswerFromDevice
            {
                get { return _txtNoAnswerFromDevice; }
                set
                {
                    _txtNoAnswerFromDevice = value;
                    OnPropertyChanged("txtNoAnswerFromDevice");
                }
            }

            /// <summary>
            /// txtParameter is a single stored string with no formatting applied by this class.
            /// </summary>
            public string txtParameter
            {
                get { return _txtParameter; }
                set
                {
                    _txtParameter = value;
                    OnPropertyChanged("txtParameter");
                }
            }

            /// <summary>
            /// The singular and plural forms (ItsUsed and TheyUsed) are separate properties. A
            /// caller must set and read the one that matches its case, because the code never
            /// selects between them.
            /// </summary>
            public string txtCanNotDeleteScenarioDueItsUsed
            {
                get { return _txtCanNotDeleteScenarioDueItsUsed; }
                set
                {
                    _txtCanNotDeleteScenarioDueItsUsed = value;
                    OnPropertyChanged("txtCanNotDeleteScenarioDueItsUsed");
                }
            }

            /// <summary>
            /// Plural counterpart. It has its own field and notice, so updating it leaves the
            /// singular message as it was.
            /// </summary>
            public string txtCanNotDeleteScenariosDueTheyUsed
            {
                get { return _txtCanNotDeleteScenariosDueTheyUsed; }
                set
                {
                    _txtCanNotDeleteScenariosDueTheyUsed = value;
                    OnPropertyChanged("txtCanNotDeleteScenariosDueTheyUsed");
                }
            }

            /// <summary>
            /// The title is independent of both delete messages above and notifies only under its
            /// own name.
            /// </summary>
            public string txtDeleteScenarioTitle
            {
                get { return _txtDeleteScenarioTitle; }
                set
                {
                    _txtDeleteScenarioTitle = value;
                    OnPropertyChanged("txtDeleteScenarioTitle");
                }
            }

            /// <summary>
            /// Same singular/plural split as the delete messages. Each name has its own field and
            /// literal.
            /// </summary>
            public string txtCanNotDisableScenarioDueItsUsed
            {
                get { return _txtCanNotDisableScenarioDueItsUsed; }
                set
                {
                    _txtCanNotDisableScenarioDueItsUsed = value;
                    OnPropertyChanged("txtCanNotDisableScenarioDueItsUsed");
                }
            }

            /// <summary>
            /// Announced under txtCanNotDisableScenariosDueTheyUsed only. The singular version is
            /// unaffected.
            /// </summary>
            public string txtCanNotDisableScenariosDueTheyUsed
            {
                get { return _txtCanNotDisableScenariosDueTheyUsed; }
                set
                {
                    _txtCanNotDisableScenariosDueTheyUsed = value;
                    OnPropertyChanged("txtCanNotDisableScenariosDueTheyUsed");
                }
            }

            /// <summary>
            /// txtDisableScenarioTitle and txtDeleteScenarioTitle are different members. Swapping
            /// the names at a binding would show the wrong title, with no error raised.
            /// </summary>
            public string txtDisableScenarioTitle
            {
                get { return _txtDisableScenarioTitle; }
                set
                {
                    _txtDisableScenarioTitle = value;
                    OnPropertyChanged("txtDisableScenarioTitle");
                }
            }

            /// <summary>
            /// The region messages follow the same singular/plural pattern as the scenario ones and
            /// are likewise independent of each other.
            /// </summary>
            public string txtCanNotDeleteRegionDueItsUsed
            {
                get { return _txtCanNotDeleteRegionDueItsUsed; }
                set
                {
                    _txtCanNotDeleteRegionDueItsUsed = value;
                    OnPropertyChanged("txtCanNotDeleteRegionDueItsUsed");
                }
            }

            /// <summary>
            /// Plural region message with its own field. The literal must keep the exact spelling
            /// DueTheyUsed.
            /// </summary>
            public string txtCanNotDeleteRegionsDueTheyUsed
            {
                get { return _txtCanNotDeleteRegionsDueTheyUsed; }
                set
                {
                    _txtCanNotDeleteRegionsDueTheyUsed = value;
                    OnPropertyChanged("txtCanNotDeleteRegionsDueTheyUsed");
                }
            }

            /// <summary>
            /// The stored string is returned unchanged. This class performs no range check of its
            /// own.
            /// </summary>
            public string txtTokenNotInRange
            {
                get { return _txtTokenNotInRange; }
                set
                {
                    _txtTokenNotInRange = value;
                    OnPropertyChanged("txtTokenNotInRange");
                }
            }

            /// <summary>
            /// The setter does not interpret the string, so any period values in the message must
            /// be supplied by its reader.
            /// </summary>
            public string txtInvalidPeriod
            {
                get { return _txtInvalidPeriod; }
                set
                {
                    _txtInvalidPeriod = value;
                    OnPropertyChanged("txtInvalidPeriod");
                }
            }

            /// <summary>
            /// txtConditionAsIs is assigned and announced like every other property, with no
            /// transformation of its value.
            /// </summary>
            public string txtConditionAsIs
            {
                get { return _txtConditionAsIs; }
                set
                {
                    _txtConditionAsIs = value;
                    OnPropertyChanged("txtConditionAsIs");
                }
            }

            /// <summary>
            /// Independent member that is refreshed only through its own setter.
            /// </summary>
            public string txtGeoRoaming
            {
                get { return _txtGeoRoaming; }
                set
                {
                    _txtGeoRoaming = value;
                    OnPropertyChanged("txtGeoRoaming");
                }
            }

            /// <summary>
            /// txtModule is a generic name distinct from the SwiftEl-prefixed module members. None
            /// of them is derived from another.
            /// </summary>
            public string txtModule
            {
                get { return _txtModule; }
                set
                {
                    _txtModule = value;
                    OnPropertyChanged("txtModule");
                }
            }

            /// <summary>
            /// txtChangeVolume and the four volume members that follow are five separate fields.
            /// Setting the group label does not refresh the individual entries.
            /// </summary>
            public string txtChangeVolume
            {
                get { return _txtChangeVolume; }
                set
                {
                    _txtChangeVolume = value;
                    OnPropertyChanged("txtChangeVolume");
                }
            }

            /// <summary>
            /// txtIncreaseVolume and txtDecreaseVolume are independent. Each notifies only under
            /// its own name.
            /// </summary>
            public string txtIncreaseVolume
            {
                get { return _txtIncreaseVolume; }
                set
                {
                    _txtIncreaseVolume = value;
                    OnPropertyChanged("txtIncreaseVolume");
                }
            }

            /// <summary>
            /// Same store-then-notify order, so a handler reading the getter sees the new text.
            /// </summary>
            public string txtDecreaseVolume
            {
                get { return _txtDecreaseVolume; }
                set
                {
                    _txtDecreaseVolume = value;
                    OnPropertyChanged("txtDecreaseVolume");
                }
            }

            /// <summary>
            /// txtSetMaxVolume and txtSetMinVolume hold plain strings. No numeric limit is stored
            /// or enforced here.
            /// </summary>
            public string txtSetMaxVolume
            {
                get { return _txtSetMaxVolume; }
                set
                {
                    _txtSetMaxVolume = value;
                    OnPropertyChanged("txtSetMaxVolume");
                }
            }

            /// <summary>
            /// Announced only under txtSetMinVolume, whichever value is assigned.
            /// </summary>
            public string txtSetMinVolume
            {
                get { return _txtSetMinVolume; }
                set
                {
                    _txtSetMinVolume = value;
                    OnPropertyChanged("txtSetMinVolume");
                }
            }

            /// <summary>
            /// txtChangeRadioChannel is separate from txtIncrementChannel and txtDecrementChannel,
            /// which follow. Each is assigned on its own.
            /// </summary>
            public string txtChangeRadioChannel
            {
                get { return _txtChangeRadioChannel; }
                set
                {
                    _txtChangeRadioChannel = value;
                    OnPropertyChanged("txtChangeRadioChannel");
                }
            }

            /// <summary>
            /// Increment and decrement texts have separate fields. Updating one leaves the other's
            /// bindings as they were.
            /// </summary>
            public string txtIncrementChannel
            {
                get { return _txtIncrementChannel; }
                set
                {
                    _txtIncrementChannel = value;
                    OnPropertyChanged("txtIncrementChannel");
                }
            }

            /// <summary>
            /// Writes the field and then announces txtDecrementChannel. There is no comparison with
            /// the previous value.
            /// </summary>
            public string txtDecrementChannel
            {
                get { return _txtDecrementChannel; }
                set
                {
                    _txtDecrementChannel = value;
                    OnPropertyChanged("txtDecrementChannel");
                }
            }

            /// <summary>
            /// SwiftElPlcDataErrorEventModule and SwiftElPlcDataChangedEventModule differ only in
            /// the middle word, and each literal must match its own property exactly.
            /// </summary>
            public string SwiftElPlcDataErrorEventModule
            {
                get { return _SwiftElPlcDataErrorEventModule; }
                set
                {
                    _SwiftElPlcDataErrorEventModule = value;
                    OnPropertyChanged("SwiftElPlcDataErrorEventModule");
                }
            }

            /// <summary>
            /// Independent of the error-event member above, with its own notice.
            /// </summary>
            public string SwiftElPlcDataChangedEventModule
            {
                get { return _SwiftElPlcDataChangedEventModule; }
                set
                {
                    _SwiftElPlcDataChangedEventModule = value;
                    OnPropertyChanged("SwiftElPlcDataChangedEventModule");
                }
            }

            /// <summary>
            /// Same SwiftEl prefix pattern. Its notice is separate from txtDistanceMonitorEvent.
            /// </summary>
            public string SwiftElDistanceMonitorModule
            {
                get { return _SwiftElDistanceMonitorModule; }
                set
                {
                    _SwiftElDistanceMonitorModule = value;
                    OnPropertyChanged("SwiftElDistanceMonitorModule");
                }
            }

            /// <summary>
            /// txtDistanceMonitorEvent and the two PLC event texts below are distinct from their
            /// SwiftEl-prefixed module counterparts.
            /// </summary>
            public string txtDistanceMonitorEvent
            {
                get { return _txtDistanceMonitorEvent; }
                set
                {
                    _txtDistanceMonitorEvent = value;
                    OnPropertyChanged("txtDistanceMonitorEvent");
                }
            }

            /// <summary>
            /// Notifies only under txtPlcDataErrorEvent. The changed-event text is unaffected.
            /// </summary>
            public string txtPlcDataErrorEvent
            {
                get { return _txtPlcDataErrorEvent; }
                set
                {
                    _txtPlcDataErrorEvent = value;
                    OnPropertyChanged("txtPlcDataErrorEvent");
                }
            }

            /// <summary>
            /// Same store-then-notify sequence as its error-event sibling.
            /// </summary>
            public string txtPlcDataChangedEvent
            {
                get { return _txtPlcDataChangedEvent; }
                set
                {
                    _txtPlcDataChangedEvent = value;
                    OnPropertyChanged("txtPlcDataChangedEvent");
                }
            }

            /// <summary>
            /// txtModbus and the Modbus members that follow are all separate fields. Setting the
            /// general label refreshes none of the specific ones.
            /// </summary>
            public string txtModbus
            {
                get { return _txtModbus; }
                set
                {
                    _txtModbus = value;
                    OnPropertyChanged("txtModbus");
                }
            }

            /// <summary>
            /// txtModbusCoil, txtModbusDiscreteInput, txtModbusHoldingRegister and
            /// txtModbusInputRegister are four independent strings, each announced under its own
            /// name.
            /// </summary>
            public string txtModbusCoil
            {
                get { return _txtModbusCoil; }
                set
                {
                    _txtModbusCoil = value;
                    OnPropertyChanged("txtModbusCoil");
                }
            }

            /// <summary>
            /// The stored value is returned as assigned. This class does not map it to any Modbus
            /// object type.
            /// </summary>
            public string txtModbusDiscreteInput
            {
                get { return _txtModbusDiscreteInput; }
                set
                {
                    _txtModbusDiscreteInput = value;
                    OnPropertyChanged("txtModbusDiscreteInput");
                }
            }

            /// <summary>
            /// Distinct from txtModbusInputRegister. A binding must name the exact member it wants,
            /// because the code does not cross-link them.
            /// </summary>
            public string txtModbusHoldingRegister
            {
                get { return _txtModbusHoldingRegister; }
                set
                {
                    _txtModbusHoldingRegister = value;
                    OnPropertyChanged("txtModbusHoldingRegister");
                }
            }

            /// <summary>
            /// Announced only under txtModbusInputRegister.
            /// </summary>
            public string txtModbusInputRegister
            {
                get { return _txtModbusInputRegister; }
                set
                {
                    _txtModbusInputRegister = value;
                    OnPropertyChanged("txtModbusInputRegister");
                }
            }

            /// <summary>
            /// txtModbusId, txtModbusConnection and txtModbusAddress hold plain text. None of them
            /// is parsed or validated here.
            /// </summary>
            public string txtModbusId
            {
                get { return _txtModbusId; }
                set
                {
                    _txtModbusId = value;
                    OnPropertyChanged("txtModbusId");
                }
            }

            /// <summary>
            /// Independent field. Each assignment produces exactly one notice under
            /// txtModbusConnection.
            /// </summary>
            public string txtModbusConnection
            {
                get { return _txtModbusConnection; }
                set
                {
                    _txtModbusConnection = value;
                    OnPropertyChanged("txtModbusConnection");
                }
            }

            /// <summary>
            /// The address label is stored as a string. This class does no numeric conversion.
            /// </summary>
            public string txtModbusAddress
            {
                get { return _txtModbusAddress; }
                set
                {
                    _txtModbusAddress = value;
                    OnPropertyChanged("txtModbusAddress");
                }
            }

            /// <summary>
            /// txtDataType is generic and has no tie to the Modbus group in code.
            /// </summary>
            public string txtDataType
            {
                get { return _txtDataType; }
                set
                {
                    _txtDataType = value;
                    OnPropertyChanged("txtDataType");
                }
            }

            /// <summary>
            /// txtModbusCondition and txtModbusValue are set separately, and each raises its own
            /// notice.
            /// </summary>
            public string txtModbusCondition
            {
                get { return _txtModbusCondition; }
                set
                {
                    _txtModbusCondition = value;
                    OnPropertyChanged("txtModbusCondition");
                }
            }

            /// <summary>
            /// The value text is kept exactly as assigned, including null.
            /// </summary>
            public string txtModbusValue
            {
                get { return _txtModbusValue; }
                set
                {
                    _txtModbusValue = value;
                    OnPropertyChanged("txtModbusValue");
                }
            }

            /// <summary>
            /// The txtLogical_ members are each stored and announced on their own. The class
            /// performs no comparison or logic with them.
            /// </summary>
            public string txtLogical_Equal
            {
                get { return _txtLogical_Equal; }
                set
                {
                    _txtLogical_Equal = value;
                    OnPropertyChanged("txtLogical_Equal");
                }
            }

            /// <summary>
            /// txtLogical_NotEqual is independent of txtLogical_Equal. Setting one never refreshes
            /// the other.
            /// </summary>
            public string txtLogical_NotEqual
            {
                get { return _txtLogical_NotEqual; }
                set
                {
                    _txtLogical_NotEqual = value;
                    OnPropertyChanged("txtLogical_NotEqual");
                }
            }

            /// <summary>
            /// txtLogical_GreaterOrEqual and txtLogical_Greater are distinct names. The literal
            /// must keep the full OrEqual suffix.
            /// </summary>
            public string txtLogical_GreaterOrEqual
            {
                get { return _txtLogical_GreaterOrEqual; }
                set
                {
                    _txtLogical_GreaterOrEqual = value;
                    OnPropertyChanged("txtLogical_GreaterOrEqual");
                }
            }

            /// <summary>
            /// Same as txtLogical_GreaterOrEqual: one field, one notice, under this exact name.
            /// </summary>
            public string txtLogical_LessOrEqual
            {
                get { return _txtLogical_LessOrEqual; }
                set
                {
                    _txtLogical_LessOrEqual = value;
                    OnPropertyChanged("txtLogical_LessOrEqual");
                }
            }

            /// <summary>
            /// A plain stored string. Its notice does not reach bindings on
            /// txtLogical_GreaterOrEqual.
            /// </summary>
            public string txtLogical_Greater
            {
                get { return _txtLogical_Greater; }
                set
                {
                    _txtLogical_Greater = value;
                    OnPropertyChanged("txtLogical_Greater");
                }
            }

            /// <summary>
            /// Announced only under txtLogical_Less.
            /// </summary>
            public string txtLogical_Less
            {
                get { return _txtLogical_Less; }
                set
                {
                    _txtLogical_Less = value;
                    OnPropertyChanged("txtLogical_Less");
                }
            }

            /// <summary>
            /// txtLogical_And is separate from txtAnd earlier in the class. Each has its own field
            /// and literal.
            /// </summary>
            public string txtLogical_And
            {
                get { return _txtLogical_And; }
                set
                {
                    _txtLogical_And = value;
                    OnPropertyChanged("txtLogical_And");
                }
            }

            /// <summary>
            /// Not and plain variants are stored independently. This class never derives one from
            /// the other.
            /// </summary>
            public string txtLogical_NotAnd
            {
                get { return _txtLogical_NotAnd; }
                set
                {
                    _txtLogical_NotAnd = value;
                    OnPropertyChanged("txtLogical_NotAnd");
                }
            }

            /// <summary>
            /// txtLogical_Or holds its own string and is refreshed only through this setter.
            /// </summary>
            public string txtLogical_Or
            {
                get { return _txtLogical_Or; }
                set
                {
                    _txtLogical_Or = value;
                    OnPropertyChanged("txtLogical_Or");
                }
            }

            /// <summary>
            /// Independent of txtLogical_Or. Each notice names only its own property.
            /// </summary>
            public string txtLogical_NotOr
            {
                get { return _txtLogical_NotOr; }
                set
                {
                    _txtLogical_NotOr = value;
                    OnPropertyChanged("txtLogical_NotOr");
                }
            }

            /// <summary>
            /// Same store-then-notify pattern as the other txtLogical_ members.
            /// </summary>
            public string txtLogical_Xor
            {
                get { return _txtLogical_Xor; }
                set
                {
                    _txtLogical_Xor = value;
                    OnPropertyChanged("txtLogical_Xor");
                }
            }

            /// <summary>
            /// Announced only under txtLogical_NotXor. txtLogical_Xor keeps its value and bindings.
            /// </summary>
            public string txtLogical_NotXor
            {
                get { return _txtLogical_NotXor; }
                set
                {
                    _txtLogical_NotXor = value;
                    OnPropertyChanged("txtLogical_NotXor");
                }
            }

            /// <summary>
            /// iBeaconMajID and iBeaconMinID are separate from txtMajor, txtMinor, txtMJ and txtMI.
            /// No setter keeps them in step.
            /// </summary>
            public string iBeaconMajID
            {
                get { return _iBeaconMajID; }
                set
                {
                    _iBeaconMajID = value;
                    OnPropertyChanged("iBeaconMajID");
                }
            }

            /// <summary>
            /// Announced only under iBeaconMinID.
            /// </summary>
            public string iBeaconMinID
            {
                get { return _iBeaconMinID; }
                set
                {
                    _iBeaconMinID = value;
                    OnPropertyChanged("iBeaconMinID");
                }
            }

            /// <summary>
            /// The Colon suffix is only part of the name. The class adds no punctuation, so any
            /// colon must be in the assigned string.
            /// </summary>
            public string iBeaconRssiThresholdColon
            {
                get { return _iBeaconRssiThresholdColon; }
                set
                {
                    _iBeaconRssiThresholdColon = value;
                    OnPropertyChanged("iBeaconRssiThresholdColon");
                }
            }

            /// <summary>
            /// Another SwiftEl-prefixed member, separate from txtMenuItem and
            /// txtCustomMenuItemDescription.
            /// </summary>
            public string SwiftElMenuEventModule
            {
                get { return _SwiftElMenuEventModule; }
                set
                {
                    _SwiftElMenuEventModule = value;
                    OnPropertyChanged("SwiftElMenuEventModule");
                }
            }

            /// <summary>
            /// Stored and announced independently. Updating the description does not refresh a
            /// binding on txtMenuItem.
            /// </summary>
            public string txtCustomMenuItemDescription
            {
                get { return _txtCustomMenuItemDescription; }
                set
                {
                    _txtCustomMenuItemDescription = value;
                    OnPropertyChanged("txtCustomMenuItemDescription");
                }
            }

            /// <summary>
            /// txtMenuItem holds a single string, changed only through this setter.
            /// </summary>
            public string txtMenuItem
            {
                get { return _txtMenuItem; }
                set
                {
                    _txtMenuItem = value;
                    OnPropertyChanged("txtMenuItem");
                }
            }

            /// <summary>
            /// The name is used as it stands, with Dtfm spelled as shown, and the notification
            /// literal must repeat it exactly.
            /// </summary>
            public string SwiftElFuncSendDtfm
            {
                get { return _SwiftElFuncSendDtfm; }
                set
                {
                    _SwiftElFuncSendDtfm = value;
                    OnPropertyChanged("SwiftElFuncSendDtfm");
                }
            }

            /// <summary>
            /// txtPreamble, txtTransmit, txtDelay and txtSequence are four separate strings, each
            /// with its own notice.
            /// </summary>
            public string txtPreamble
            {
                get { return _txtPreamble; }
                set
                {
                    _txtPreamble = value;
                    OnPropertyChanged("txtPreamble");
                }
            }

            /// <summary>
            /// Announced only under txtTransmit. The neighbouring members are unaffected.
            /// </summary>
            public string txtTransmit
            {
                get { return _txtTransmit; }
                set
                {
                    _txtTransmit = value;
                    OnPropertyChanged("txtTransmit");
                }
            }

            /// <summary>
            /// Stored as text. This class does not parse or enforce any delay value.
            /// </summary>
            public string txtDelay
            {
                get { return _txtDelay; }
                set
                {
                    _txtDelay = value;
                    OnPropertyChanged("txtDelay");
                }
            }

            /// <summary>
            /// Last member of the class, following the same pattern: the field is written first,
            /// then the change is announced under txtSequence so that a reader sees the new value.
            /// </summary>
            public string txtSequence
            {
                get { return _txtSequence; }
                set
                {
                    _txtSequence = value;
                    OnPropertyChanged("txtSequence");
                }
            }
        }
    }
}

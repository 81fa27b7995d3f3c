/*
 * Edits a rule action that starts or stops a user scenario, and describes such an action as text.
 * ShowFunctionEditor accepts only SwiftElFunExecuteUserModule or SwiftElFunStopEventModuleAction.
 * It fills comboBoxScenarioName with one ScenarioWrapper per SwiftElUserModule in the
 * configuration. Next it selects the module the function names and sets StartStop, and only then
 * opens the modal dialog. ModuleStrongName exists only as the combo's selection, so items must be
 * loaded before it is set. The OK handler refuses an empty selection and can enable a disabled
 * scenario before accepting. GetDescriptionText resolves the display name through
 * findModuleNameShort.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows;
    using System.Windows.Documents;
    using System.ComponentModel;
    using GALVETIX.Swift.WpfControls.ExtensionMethods;
    using GALVETIX.Common.Enums;
    using GALVETIX.Swift.EL.Modules;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Modules.Functions;
    using GALVETIX.Swift.WpfControls.Helpers;
    using GALVETIX.Swift.EL.Extentions;
    using GALVETIX.Swift.EL.Objects;
    using GALVETIX.Swift.EL.Modules.UserModule;
    using GALVETIX.Swift.WpfControls.NumericControl;

    /// <summary>
    /// Interaction logic for StartStopScenarioControl.xaml
    /// </summary>
    public partial class StartStopScenarioControl : UserControl, IFunctionEditor, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered without metadata, so StartStop defaults to the zero value of EnumStartStop
        /// until it is set.
        /// </summary>
        public static readonly DependencyProperty StartStopProperty = DependencyProperty.Register("StartStop", typeof(EnumStartStop), typeof(StartStopScenarioControl));
        public StartStopScenarioControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false without showing anything when function is neither a start nor a stop
        /// action. This method does not write to function; the choice stays readable through
        /// ModuleStrongName and StartStop.
        /// </summary>
        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            {
                var castedStart = function as SwiftElFunExecuteUserModule;
                var castedStop = function as SwiftElFunStopEventModuleAction;
                if (castedStart == null && castedStop == null)
                {
                    return false;
                }
            }

            // Clears the combo first so repeated calls do not pile up duplicate scenarios. Only
            // events that are SwiftElUserModule instances become choices.
            comboBoxScenarioName.Items.Clear();
            foreach (var elModule in elConfig.Events)
            {
                var module = elModule as SwiftElUserModule;
                if (module != null)
                {
                    var scenarioWrapper = new ScenarioWrapper(module);
                    comboBoxScenarioName.Items.Add(scenarioWrapper);
                }
            }

            {
                {
                    // This must run after the combo is filled, because the ModuleStrongName setter
                    // can only select items that are already present.
                    var start = function as SwiftElFunExecuteUserModule;
                    if (start != null)
                    {
                        this.ModuleStrongName = start.ModuleName;
                        this.StartStop = EnumStartStop.Start;
                    }
                    else
                    {
                        var stop = function as SwiftElFunStopEventModuleAction;
                        if (stop != null)
                        {
                            this.ModuleStrongName = stop.ModuleName;
                            this.StartStop = EnumStartStop.Stop;
                        }
                    }
                }
            }

            // The getter reads the current selection. Empty here means the function's module was
            // not found or was blank, so the first scenario becomes a default. With no scenarios,
            // nothing is selected.
            if (string.IsNullOrWhiteSpace(this.ModuleStrongName))
            {
                //select the item 0
                if (comboBoxScenarioName.Items.Count > 0)
                {
                    comboBoxScenarioName.SelectedIndex = 0;
                }
            }

            RuleHelper.ShowWindowDialog(this, parentControl, GALVETIX.Swift.WpfControls.Properties.Resources.txtScenarioActionFunction);
            // Returns what the OK or Cancel handler stored. If neither ran, the value is whatever
            // DialogResult held before, which is false on a new control.
            return this.DialogResult;
        }

        /// <summary>
        /// Has no storage of its own. Reading it returns the selected wrapper's StrongName, or an
        /// empty string when no ScenarioWrapper is selected.
        /// </summary>
        public string ModuleStrongName
        {
            get
            {
                var comboBoxWrapper = comboBoxScenarioName.SelectedItem as ScenarioWrapper;
                if (comboBoxWrapper != null)
                {
                    return comboBoxWrapper.Scenario.StrongName;
                }
                return string.Empty;
            }
            // Selects the first item whose StrongName matches value, ignoring case. If nothing
            // matches, the previous selection is kept, so a missing name does not clear the combo.
            set
            {
                {
                    var index = -1;
                    for (int i = 0; i < comboBoxScenarioName.Items.Count; i++)
                    {
                        var scenarioWrapper = comboBoxScenarioName.Items[i] as ScenarioWrapper;
                        if (scenarioWrapper != null)
                        {
                            if (string.Compare(scenarioWrapper.Scenario.StrongName, value, true) == 0)
                            {
                                index = i;
                                break;
                            }
                        }
                    }
                    if (index >= 0)
                    {
                        comboBoxScenarioName.SelectedIndex = index;
                    }
                }
            }
        }

        #region IFunctionEditor Members

        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule ruleModule)
        {
            var descriptionStrings = new List<KeyValuePair<bool, string>>();

            {
                // Returns an empty list for any other function type.
                var castedStart = function as SwiftElFunExecuteUserModule;
                var castedStop = function as SwiftElFunStopEventModuleAction;
                if (castedStart == null && castedStop == null)
                {
                    return descriptionStrings;
                }
            }

            foreach (var elModule in elConfig.Events)
            {
                var module = elModule as SwiftElUserModule;
                if (module != null)
                {
                    var scenarioWrapper = new ScenarioWrapper(module);
                    comboBoxScenarioName.Items.Add(scenarioWrapper);
                }
            }

            KeyValuePair<bool, string> functionText;
            KeyValuePair<bool, string> scenarioName;

            {
                // The else branch can only be reached with a non-null stop. The early return above
                // guarantees that start or stop is set, and start is null here.
                var start = function as SwiftElFunExecuteUserModule;
                var stop = function as SwiftElFunStopEventModuleAction;
                if (start != null)
                {
                    // Builds the pair (false, txtStartScenario) followed by (true, scenario name).
                    // For a stop action the first text is txtStopScenario.
                    functionText = new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.txtStartScenario);

                    var andThen = findModuleNameShort(elConfig, start.ModuleName);
                    scenarioName = new KeyValuePair<bool, string>(true, andThen);
                }
                else
                {
                    functionText = new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.txtStopScenario);

                    var andThen = findModuleNameShort(elConfig, stop.ModuleName);
                    scenarioName = new KeyValuePair<bool, string>(true, andThen);
                }
            }

            descriptionStrings.Add(functionText);
            descriptionStrings.Add(scenarioName);

            return descriptionStrings;
        }

        /// <summary>
        /// Returns the module's Name, or "???" when no scenario matches moduleStrongName or its
        /// Name is blank. For example, a match whose Name is "" still yields "???".
        /// </summary>
        private static string findModuleNameShort(SwiftElConfiguration elConfig, string moduleStrongName)
        {
            string ret = "???";
            var module = RuleHelper.FindScenarioModule(elConfig, moduleStrongName);
            if (module != null)
            {
                if (!string.IsNullOrWhiteSpace(module.Name))
                {
                    ret = module.Name;
                }
            }
            return ret;
        }
        #endregion
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checking for null covers the case where no handler is subscribed.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// The value lives in the dependency property. Only the CLR setter raises PropertyChanged,
        /// so a change made through SetValue or a binding does not raise it.
        /// </summary>
        public EnumStartStop StartStop
        {
            get
            {
                return (EnumStartStop)this.GetValue(StartStopProperty);
            }
            set
            {
                this.SetValue(StartStopProperty, value);
                this.onPropertyChanged("StartStop");
            }
        }

        /// <summary>
        /// Auto-property, false until a button handler sets it.
        /// </summary>
        public bool DialogResult { get; set; }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // With no scenario selected, shows an error and returns without closing, so the dialog
            // stays open.
            if (string.IsNullOrWhiteSpace(this.ModuleStrongName))
            {
                GALVETIX.Common.Base.ShowException(new Exception("Invalid Module StrongName"), this, false);
                return;
            }
            // This wrapper is non-null here, because a non-empty ModuleStrongName means the
            // selected item is a ScenarioWrapper.
            var scenarioWrapper = this.comboBoxScenarioName.SelectedItem as ScenarioWrapper;
            // For a disabled scenario the action is accepted only if the user agrees to enable it.
            if (scenarioWrapper.Scenario.IsEnabled == false)
            {
                var question = string.Format(GALVETIX.Swift.WpfControls.Properties.Resources.txtScenarioNNNIsDisabled_DoYouWantEnable, scenarioWrapper.ToString());
                var answer = GALVETIX.Common.Base.MessageBox.ShowMessage(question, this.GetWindowTitle(), EnumMsgIcons.Question, EnumMessageDialogMode.System, EnumMsgBtns.YesNo, this);

                // A No answer, or an answer without a value, leaves DialogResult unchanged and the
                // window open, so the user can pick another scenario or cancel.
                if (answer.Result.HasValue)
                {
                    bool resultValue = answer.Result.Value;
                    if (resultValue)
                    {
                        // Enabling happens before the dialog closes, as a side effect on the
                        // wrapped scenario.
                        scenarioWrapper.Scenario.IsEnabled = true;
                        //dialog result is true, because we do this action
                        this.DialogResult = true;
                        this.CloseWindow();
                    }
                    else
                    {
                        //dialog result is false, because we don't do this action
                    }
                }
                else
                {
                    //DialogResult is false, because we don't do this action
                }

            }
            else
            {
                this.DialogResult = true;
                this.CloseWindow();
            }

        }

        /// <summary>
        /// Stores false before closing so ShowFunctionEditor reports the edit as cancelled.
        /// </summary>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.CloseWindow();
        }
    }
}

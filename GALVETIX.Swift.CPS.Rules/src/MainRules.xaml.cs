/*
 * A WPF control that shows the rules of a MainViewModel2 in a data grid and lets the user add,
 * edit and delete them. The constructor creates the view model and fills the static
 * HelperNames.NamesResult with the distinct names of each rule's conditions, actions, event and
 * the rule itself. Adding and double-click editing both go through OpenRuleEditor, which opens a
 * modal RuleBase window with the shared regions. Deleting asks for confirmation in a message box
 * first. Setting ChangeLanguageContent switches the resource and thread cultures and reassigns the
 * view model's ActivaStatus to itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Rules.Helper;
using GALVETIX.Swift.EL.Objects.Decorator;
using System.Globalization;
using System.Linq;
using System.Threading;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.CPS.Rules.View;
using GALVETIX.Swift.CPS.Rules.ViewModel;
using Application = System.Windows.Application;
using UserControl = System.Windows.Controls.UserControl;
using Rule = GALVETIX.Swift.EL.Objects.Decorator.Rule;

namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Логика взаимодействия для MainRules.xaml
    /// </summary>
    public partial class MainRules : UserControl
    {
        public ObservableCollection<string> DeletedGPS
        {
            get { return (ObservableCollection<string>)GetValue(DeletedGPSProperty); }
            set { SetValue(DeletedGPSProperty, value); }
        }
   
        /// <summary>
        /// Registered with a null default and no change callback.
        /// </summary>
        public static readonly DependencyProperty DeletedGPSProperty = DependencyProperty.Register("DeletedGPS",
            typeof(ObservableCollection<string>),
            typeof(MainRules), new FrameworkPropertyMetadata(null, null));

        public string ChangeLanguageContent
        {
            get { return (string)GetValue(ChangeLanguageContentProperty); }
            set { SetValue(ChangeLanguageContentProperty, value); }
        }

        /// <summary>
        /// Starts as an empty string; OnLanguageChanged runs each time the value changes.
        /// </summary>
        public static readonly DependencyProperty ChangeLanguageContentProperty = DependencyProperty.Register( "ChangeLanguageContent",
            typeof(string),
            typeof(MainRules), new FrameworkPropertyMetadata(string.Empty, OnLanguageChanged));

        private static void OnLanguageChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var main = obj as MainRules;
            var oldValue = (string)e.OldValue;
            var newValue = (string)e.NewValue;

            if (oldValue != newValue)
            {
                if (obj != null)
                {
                    // Only the part after the dash is kept, lower-cased, and "us" maps to "en":
                    // "en-US" gives "us", then "en", while "de" stays "de".
                    var changeLanguageName = newValue.Contains("-") ? newValue.Split('-')[1].ToLower() : newValue.ToLower();
                    if (changeLanguageName == "us")
                    {
                        changeLanguageName = "en";
                    }
                    Properties.Resources.Culture = new CultureInfo(changeLanguageName);

                    // The culture set just above is replaced at once by one built from the full
                    // value, for example "en-US", and the thread's UI and formatting cultures take
                    // the same value.
                    Properties.Resources.Culture = new CultureInfo(newValue);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(newValue);
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(newValue);

                    // obj is cast to MainRules, so the view model comes from this control;
                    // assigning ActivaStatus its own value makes its setter run again.
                    var viewModel = main.DataContext as MainViewModel2;
                    if (viewModel != null)
                        viewModel.ActivaStatus = viewModel.ActivaStatus;
                }
            }
        }

        public MainRules()
        {
            InitializeComponent();
            var model = new MainViewModel2();
            DataContext = model;
            // The style is applied only when the resource is a Style.
            var style = FindResource("DataGridStyle") as System.Windows.Style;
            if (style != null)
            {
                dataGrid.Style = style;
            }

            if (model != null)
            {
                // When any rule reports an error, the grid starts with no row selected.
                if (model.Rules.Any(x => x.Error))
                {
                    dataGrid.SelectedIndex = -1;
                }

                model.AddRegionsByRules();
                foreach (var rule in model.Rules)
                {
                    if (rule.ConditionList != null && rule.ConditionList.Any())
                    {
                        // Slots for null conditions stay null, and such a null is then added to
                        // NamesResult once, like any other name.
                        var arrayNameConditionList = new string[rule.ConditionList.Count()];
                        for (var i = 0; i < rule.ConditionList.Count(); i++)
                        {
                            if (rule.ConditionList[i] != null)
                                arrayNameConditionList[i] = rule.ConditionList[i].GetName();
                        }
                        foreach (var name in arrayNameConditionList)
                        {
                            // A name is added only when NamesResult lacks it, so the list stays
                            // distinct across all rules and across every MainRules created, since
                            // the collection is static.
                            if (!(from x in HelperNames.NamesResult where x == name select x).Any())
                            {
                                HelperNames.NamesResult.Add(name);
                            }
                        }
                    }
                    if (rule.ActionList.Count > 0)
                    {
                        var arrayNameActionList = rule.ActionList.Select(y => y.GetName()).ToArray();
                        foreach (var name in arrayNameActionList)
                        {
                            if (!(from x in HelperNames.NamesResult where x == name select x).Any())
                            {
                                HelperNames.NamesResult.Add(name);
                            }
                        }
                    }
                    if (rule.Events != null)
                    {
                        var tempName = ((IModels)rule.Events).GetName();
                        // Event and rule names get a trailing space unless they already end in
                        // one: "Start" becomes "Start ", so it stays a separate entry from a
                        // condition or action named "Start".
                        var nameResult = !tempName.EndsWith(" ") ? tempName + " " : tempName;
                        if (!(from x in HelperNames.NamesResult where x == nameResult select x).Any())
                        {
                            HelperNames.NamesResult.Add(nameResult);
                        }
                    }
                    var ruleName = !rule.Name.EndsWith(" ") ? rule.Name + " " : rule.Name;
                    if (!(from x in HelperNames.NamesResult where x == ruleName select x).Any())
                    {
                        HelperNames.NamesResult.Add(ruleName);
                    }
                }
            }
        }
       
        private void MainRuleLoaded(object sender, EventArgs e)
        {
            // Unsubscribes itself, so it runs on the first Loaded only.
            Loaded -= MainRuleLoaded;

            var model = DataContext;
        }

        private void DataGrid_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
        }

        private void AddRule_OnClick(object sender, RoutedEventArgs e)
        {
            OpenRuleEditor(null);
        }

        private void DataGrid_OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Nothing opens when the selected item is not a Rule.
            var rule = dataGrid.SelectedItem as Rule;
            if (rule != null)
                OpenRuleEditor(rule);
        }

        /// <summary>
        /// Opens the rule editor on the given rule, or on a new one that joins the list once the
        /// editor saved it. The editor offers the shared regions.
        /// </summary>
        private void OpenRuleEditor(Rule rule)
        {
            var model = DataContext as MainViewModel2;
            if (model == null)
                return;

            // The owner is the window holding this control, so the modal editor opens over it.
            var editor = new RuleBase { Owner = Window.GetWindow(this), Regions2 = HelperRegions.AllRegions };
            if (rule != null)
                editor.Model = rule;
            // The rule is read from the editor's RuleViewModel, so for a new rule it is the one
            // the editor created; it gets the plain regions and then the radial regions.
            var edited = ((RuleViewModel)editor.DataContext).Rule;
            edited.SetRegions(HelperRegions.AllRegions);
            edited.SetRegions(HelperRegions.AllRadialRegions);

            editor.ShowDialog();

            // Only a new rule is added, and only when the editor set its Tag to true; edits to an
            // existing rule add nothing to the list here.
            if (rule == null && true.Equals(editor.Tag))
                model.Rules.Add(edited);
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            if (btn != null)
            {
                var model = DataContext as MainViewModel2;
                if (model != null)
                {
                    var rule = btn.DataContext as Rule;
                    // A confirmation is shown for each open window with this title, so with no
                    // such window nothing is deleted.
                    foreach (var win in Application.Current.Windows)
                    {
                        if (((System.Windows.Window)win).Title == "RalreNex Swift CPS")
                        {
                            var resultMessage = new DeleteRule();
                            // The DeleteRule text is bound to this control's Tag, which is then
                            // read as the message.
                            resultMessage.SetBinding(this, TagProperty);
                            var res = GALVETIX.Swift.MessageBox.MessageBox.Show(Tag.ToString(),
                                GALVETIX.Swift.MessageBox.SwiftMessageBoxType.Warning,
                                "Delete Rule",
                                GALVETIX.Swift.MessageBox.SwiftMessageBoxButtons.YesAndNo,
                                (System.Windows.Window)win,
                                null,
                                null);

                            // The rule is removed only on Yes and only when the button's
                            // DataContext is a Rule.
                            if (res == GALVETIX.Swift.MessageBox.SwiftMessageBoxResult.Yes)
                            {
                                if (rule != null)
                                {
                                    model.Rules.Remove(rule);
                                }
                            }
                        }
                    }
                }

            }
        }

    }
}

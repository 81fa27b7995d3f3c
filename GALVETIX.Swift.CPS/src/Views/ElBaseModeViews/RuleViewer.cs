using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.UserModule;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Rule;
using GALVETIX.Swift.WpfControls.Rule.Actions;
using GALVETIX.Swift.WpfControls.Rule.RuleCustomControls;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// The rules or (isScenarios) the scenarios of the event logic: the list with each one's
    /// switch, name and kind; adding one of a chosen kind, its editor (RuleHelper's editor of the
    /// kind, else its plain settings), removing; and for the chosen one its conditions and the
    /// actions of its first step, which can be added, edited with 002's function editors and
    /// removed.
    /// </summary>
    public class RuleViewer : UserControl
    {
        private readonly SwiftElConfiguration m_configuration;
        private readonly bool m_isScenarios;
        private readonly DataGrid m_list = new DataGrid
        {
            AutoGenerateColumns = false,
            CanUserAddRows = false,
            CanUserDeleteRows = false,
            SelectionMode = DataGridSelectionMode.Single,
            MinHeight = 150
        };
        private readonly ComboBox m_kinds = new ComboBox { MinWidth = 200, DisplayMemberPath = "Value", SelectedValuePath = "Key" };
        private readonly ListBox m_conditions = new ListBox { MinHeight = 40 };
        private readonly ListBox m_actions = new ListBox { MinHeight = 60, DisplayMemberPath = "Value" };
        private readonly ComboBox m_actionKinds = new ComboBox { MinWidth = 200, DisplayMemberPath = "Value", SelectedValuePath = "Key" };

        public RuleViewer(SwiftElConfiguration configuration, bool isScenarios)
        {
            m_configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            m_isScenarios = isScenarios;

            m_list.Columns.Add(new DataGridCheckBoxColumn { Header = Properties.Resources.txtEnabled, Binding = new Binding("IsEnabled") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged } });
            m_list.Columns.Add(new DataGridTextColumn { Header = "Name", Binding = new Binding("Name"), Width = new DataGridLength(1, DataGridLengthUnitType.Star) });
            m_list.Columns.Add(new DataGridTextColumn { Header = "Kind", Binding = new Binding("TypeName"), IsReadOnly = true });
            m_list.MouseDoubleClick += (s, e) => editRule();
            m_list.SelectionChanged += (s, e) => showDetails();

            m_kinds.ItemsSource = RuleKinds(isScenarios).Select(t => new KeyValuePair<Type, string>(t, ElModulesPage.TypeTitle(t))).ToList();
            m_kinds.SelectedIndex = 0;
            m_actionKinds.ItemsSource = RuleHelper.SwiftElFuncDescriptionsFullList.ToList();
            m_actionKinds.SelectedIndex = 0;

            var ruleButtons = row(
                m_kinds,
                button("Add", addRule),
                button(Properties.Resources.txtEdit, editRule),
                button("Delete", deleteRule));
            var actionButtons = row(
                m_actionKinds,
                button("Add", addAction),
                button(Properties.Resources.txtEdit, editAction),
                button("Delete", deleteAction));

            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock
            {
                Text = isScenarios ? Properties.Resources.txtScenarios : "Rules",
                FontWeight = FontWeights.Bold,
                Margin = new Thickness(0, 0, 0, 6)
            });
            panel.Children.Add(ruleButtons);
            panel.Children.Add(m_list);
            panel.Children.Add(new TextBlock { Text = "Conditions", Margin = new Thickness(0, 8, 0, 2) });
            panel.Children.Add(m_conditions);
            panel.Children.Add(new TextBlock { Text = "Actions", Margin = new Thickness(0, 8, 0, 2) });
            panel.Children.Add(actionButtons);
            panel.Children.Add(m_actions);
            Content = new ScrollViewer { Content = panel, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };

            refreshList();
        }

        /// <summary>
        /// The kinds a new entry may be of: scenarios are user modules; rules are the other
        /// event kinds of the event logic.
        /// </summary>
        public static IEnumerable<Type> RuleKinds(bool isScenarios)
        {
            if (isScenarios)
            {
                return new[] { typeof(SwiftElUserModule) };
            }
            return SwiftElEventModule.GetModuleTypes()
                .Where(t => !RuleHelper.IsScenarioType(t) && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => ElModulesPage.TypeTitle(t));
        }

        /// <summary>
        /// The configuration's rules or scenarios, in their order.
        /// </summary>
        public static List<SwiftElEventModule> Entries(SwiftElConfiguration configuration, bool isScenarios)
        {
            return configuration.Events.Where(m => RuleHelper.IsScenarioType(m.GetType()) == isScenarios).ToList();
        }

        private SwiftElEventModule Selected
        {
            get { return m_list.SelectedItem as SwiftElEventModule; }
        }

        private static Button button(string text, Action onClick)
        {
            var b = new Button { Content = text, MinWidth = 75, Margin = new Thickness(5, 0, 0, 0) };
            b.Click += (s, e) => onClick();
            return b;
        }

        private static StackPanel row(params UIElement[] children)
        {
            var p = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 2, 0, 4) };
            foreach (var c in children)
                p.Children.Add(c);
            return p;
        }

        private void refreshList(SwiftElEventModule select = null)
        {
            m_list.ItemsSource = Entries(m_configuration, m_isScenarios);
            if (select != null)
                m_list.SelectedItem = select;
            showDetails();
        }

        private void showDetails()
        {
            var rule = Selected;
            m_conditions.ItemsSource = rule == null
                ? null
                : rule.Conditions.Select(c => RuleHelper.GetConditionText(c, rule, m_configuration)).ToList();
            m_actions.ItemsSource = rule == null || rule.Action.TimeSteps.Count == 0
                ? null
                : rule.Action.TimeSteps[0].Functions.Select(f => new KeyValuePair<SwiftElFunction, string>(f, describe(f))).ToList();
        }

        private static string describe(SwiftElFunction function)
        {
            string text;
            return RuleHelper.SwiftElFuncDescriptionsFullList.TryGetValue(function.GetType(), out text)
                ? text
                : ElModulesPage.TypeTitle(function.GetType());
        }

        private void addRule()
        {
            var kind = m_kinds.SelectedValue as Type;
            if (kind == null)
                return;
            try
            {
                var rule = SwiftElEventModule.Create(kind, m_configuration, true);
                refreshList(rule);
                editRule();
            }
            catch (Exception e)
            {
                MessageBoxManager.ShowError(e.Message);
            }
        }

        private void editRule()
        {
            var rule = Selected;
            if (rule == null)
                return;
            Control editor = RuleHelper.CreateCustomRuleEditorControl(m_configuration, rule)
                             ?? new ModulePropertiesEditor(m_configuration, rule, string.Empty);
            var host = new UserControl();
            host.Content = ElPropertiesPanel.WithButtons(host, editor, () => (editor as ISave)?.Save());
            host.ShowDialog(this, rule.Name);
            refreshList(rule);
        }

        private void deleteRule()
        {
            var rule = Selected;
            if (rule == null)
                return;
            if (MessageBoxManager.ShowWarningReq(string.Format("{0}: {1}?", "Delete", rule.Name)) != true)
                return;
            m_configuration.Events.Remove(rule);
            refreshList();
        }

        private void addAction()
        {
            var rule = Selected;
            var kind = m_actionKinds.SelectedValue as Type;
            if (rule == null || kind == null)
                return;
            var function = (SwiftElFunction)Activator.CreateInstance(kind);
            if (rule.Action.TimeSteps.Count == 0)
                rule.Action.TimeSteps.Add(new SwiftElTimeStepMoule());
            // A function with an editor is added only when its editor is confirmed.
            var editor = RuleHelper.GetFunctionEditControl(function, m_configuration) as IFunctionEditor;
            if (editor != null && !editor.ShowFunctionEditor(function, this, m_configuration))
                return;
            rule.Action.TimeSteps[0].Functions.Add(function);
            showDetails();
        }

        private void editAction()
        {
            var rule = Selected;
            if (rule == null || !(m_actions.SelectedItem is KeyValuePair<SwiftElFunction, string>))
                return;
            var function = ((KeyValuePair<SwiftElFunction, string>)m_actions.SelectedItem).Key;
            RuleHelper.ShowFunctionEditor(function, this, m_configuration);
            showDetails();
        }

        private void deleteAction()
        {
            var rule = Selected;
            if (rule == null || rule.Action.TimeSteps.Count == 0 || !(m_actions.SelectedItem is KeyValuePair<SwiftElFunction, string>))
                return;
            var function = ((KeyValuePair<SwiftElFunction, string>)m_actions.SelectedItem).Key;
            rule.Action.TimeSteps[0].Functions.Remove(function);
            showDetails();
        }
    }
}

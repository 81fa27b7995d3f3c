using System.Windows.Controls;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Editor of an event rule that has no form of its own: the rule's type and name, then the
    /// settings its event type adds (see ElPropertiesPanel), written back by Save. Like the other
    /// rule editors it gives the rule a first action step.
    /// </summary>
    public class ModulePropertiesEditor : UserControl, ISave, IDescription
    {
        private readonly SwiftElConfiguration m_elConfig;
        private readonly SwiftElEventModule m_module;
        private readonly ElPropertiesPanel m_panel;
        private readonly string m_infoText;

        public ModulePropertiesEditor(SwiftElConfiguration elConfig, SwiftElEventModule rule, string infoText)
        {
            m_elConfig = elConfig;
            m_module = rule;
            m_infoText = infoText;
            if (rule.Action.TimeSteps.Count == 0)
            {
                rule.Action.TimeSteps.Add(new SwiftElTimeStepMoule());
            }
            var ruleTypeName = new RuleTypeNameControl();
            if (elConfig != null)
            {
                ruleTypeName.Init(elConfig, rule);
            }
            else
            {
                ruleTypeName.Init(rule);
            }
            m_panel = new ElPropertiesPanel(rule, typeof(SwiftElEventModule), ElPropertiesPanel.RegionChoices(elConfig));
            var panel = new StackPanel();
            panel.Children.Add(ruleTypeName);
            panel.Children.Add(m_panel);
            Content = panel;
        }

        public void Save()
        {
            // As in the other event editors: switching this rule's debug output on first switches
            // it off in the rest of the configuration.
            if (m_elConfig != null && m_panel.GetFieldValue(nameof(IEnableDebugOutput.EnableDebugOutput)) as bool? == true)
            {
                RuleHelper.SetDebuModeForElConfig(m_elConfig, false);
            }
            m_panel.Save(m_module);
        }

        public string InfoText
        {
            get { return m_infoText; }
        }
    }
}

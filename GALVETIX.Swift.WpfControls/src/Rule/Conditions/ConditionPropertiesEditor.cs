using System.Collections.Generic;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.Rule.Actions;

namespace GALVETIX.Swift.WpfControls.Rule.Conditions
{
    /// <summary>
    /// Editor of a rule condition: the settings its condition type adds (see ElPropertiesPanel)
    /// in a dialog named after the condition, written back on OK.
    /// </summary>
    public class ConditionPropertiesEditor : UserControl, IConditionEditor
    {
        private readonly SwiftElConfiguration m_elConfig;
        private bool m_dialogResult;

        public ConditionPropertiesEditor(SwiftElConfiguration elConfig, SwiftElEventModule rule,
            SwiftElCondition condition, SwiftElTimeStepMoule step)
        {
            // The rule, condition and step passed here are not kept. ShowConditionEditor falls
            // back on this configuration when it gets none.
            m_elConfig = elConfig;
        }

        public bool ShowConditionEditor(SwiftElCondition condition, object parentControl,
            SwiftElConfiguration elConfig, SwiftElTimeStepMoule step)
        {
            var panel = new ElPropertiesPanel(condition, typeof(SwiftElCondition),
                ElPropertiesPanel.RegionChoices(elConfig ?? m_elConfig));
            // This is reset for each showing; only the OK callback sets it, so a result from an
            // earlier showing is never reused.
            m_dialogResult = false;
            Content = ElPropertiesPanel.WithButtons(this, panel, () => m_dialogResult = true);
            RuleHelper.ShowWindowDialog(this, parentControl, getTitle(condition));
            // The flag is read once the dialog call has returned.
            if (!m_dialogResult)
            {
                return false;
            }
            // The panel writes into the condition only after OK; on cancel the condition is left
            // as it was.
            panel.Save(condition);
            return true;
        }

        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElCondition condition, SwiftElConfiguration elConfig)
        {
            var text = new List<KeyValuePair<bool, string>>
            {
                new KeyValuePair<bool, string>(false, getTitle(condition))
            };
            text.AddRange(ElPropertiesPanel.Describe(condition, typeof(SwiftElCondition)));
            return text;
        }

        private static string getTitle(SwiftElCondition condition)
        {
            string title;
            // A condition type without a description is titled by its type name.
            return RuleHelper.SwiftElConditionDescriptions.TryGetValue(condition.GetType(), out title)
                ? title
                : condition.GetType().Name;
        }
    }
}

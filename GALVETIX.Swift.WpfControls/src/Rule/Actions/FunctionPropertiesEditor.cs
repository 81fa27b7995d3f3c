using System.Collections.Generic;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of a rule function that has no form of its own: the settings its function type
    /// adds (see ElPropertiesPanel) in a dialog named after the function, written back on OK.
    /// </summary>
    public class FunctionPropertiesEditor : UserControl, IFunctionEditor
    {
        private bool m_dialogResult;

        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            var panel = new ElPropertiesPanel(function, typeof(SwiftElFunction), null);
            m_dialogResult = false;
            Content = ElPropertiesPanel.WithButtons(this, panel, () => m_dialogResult = true);
            RuleHelper.ShowWindowDialog(this, parentControl, function.GetFunctionLocalization(elConfig));
            if (!m_dialogResult)
            {
                return false;
            }
            panel.Save(function);
            return true;
        }

        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function,
            SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var text = new List<KeyValuePair<bool, string>>
            {
                new KeyValuePair<bool, string>(false, function.GetFunctionLocalization(elConfig))
            };
            text.AddRange(ElPropertiesPanel.Describe(function, typeof(SwiftElFunction)));
            return text;
        }
    }
}

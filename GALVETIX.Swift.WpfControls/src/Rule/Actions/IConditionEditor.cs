/*
 * ShowConditionEditor takes a condition, a parent control typed as object, the configuration and a
 * time-step module, and returns a bool; GetDescriptionText returns bool-and-string pairs for a
 * condition.
 */
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Modules;
using System.Collections.Generic;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public interface IConditionEditor
    {
        bool ShowConditionEditor(SwiftElCondition condition, object parentControl, SwiftElConfiguration elConfig, SwiftElTimeStepMoule step);
        List<KeyValuePair<bool,string>> GetDescriptionText(SwiftElCondition condition, SwiftElConfiguration elConfig);
    }
}

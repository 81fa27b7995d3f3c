using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.Conditions
{
    /// <summary>
    /// Editor of the user flag condition, built from its settings.
    /// </summary>
    public class UserFlagConditionControl : ConditionPropertiesEditor
    {
        public UserFlagConditionControl(SwiftElConfiguration elConfig, SwiftElEventModule rule, SwiftElConditionUserGlobalFlagsBit condition, SwiftElTimeStepMoule step)
            : base(elConfig, rule, condition, step)
        {
        }
    }
}

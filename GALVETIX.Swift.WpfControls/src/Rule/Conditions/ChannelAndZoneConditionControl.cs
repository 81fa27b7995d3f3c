using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.Conditions
{
    /// <summary>
    /// Editor of the channel and zone condition, built from its settings.
    /// </summary>
    public class ChannelAndZoneConditionControl : ConditionPropertiesEditor
    {
        public ChannelAndZoneConditionControl(SwiftElConfiguration elConfig, SwiftElEventModule rule, SwiftElCndtnExChannelZoneState condition, SwiftElTimeStepMoule step)
            : base(elConfig, rule, condition, step)
        {
        }
    }
}

using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Editor of the speed limit event rule, built from its settings.
    /// </summary>
    public class SpeedLimitControl : ModulePropertiesEditor
    {
        public SpeedLimitControl(SwiftElSpeedLimitModule rule)
            : base(null, rule, Properties.Resources.txtSpeedLimitDescription)
        {
        }
    }
}

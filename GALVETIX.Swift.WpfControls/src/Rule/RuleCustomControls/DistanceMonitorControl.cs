using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Editor of the distance monitor event rule, built from its settings.
    /// </summary>
    public class DistanceMonitorControl : ModulePropertiesEditor
    {
        public DistanceMonitorControl(SwiftElConfiguration elConfig, SwiftElDistanceMonitorModule rule)
            : base(elConfig, rule, string.Empty)
        {
        }
    }
}

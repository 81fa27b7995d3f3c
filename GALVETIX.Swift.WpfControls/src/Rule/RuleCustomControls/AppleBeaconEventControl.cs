using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Editor of the iBeacon event rule, built from its settings.
    /// </summary>
    public class AppleBeaconEventControl : ModulePropertiesEditor
    {
        public AppleBeaconEventControl(SwiftElConfiguration elConfig, SwiftElBconEventModule rule)
            : base(elConfig, rule, Properties.Resources.txtInfoiBeaconEvent)
        {
        }
    }
}

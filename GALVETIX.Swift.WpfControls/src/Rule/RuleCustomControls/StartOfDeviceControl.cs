using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Editor of the start-of-device event rule, built from its settings.
    /// </summary>
    public class StartOfDeviceControl : ModulePropertiesEditor
    {
        public StartOfDeviceControl(SwiftElConfiguration elConfig, SwiftElStartOfDeviceEventModule rule)
            : base(elConfig, rule, Properties.Resources.txtInfoStartOfDevice)
        {
        }
    }
}

using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Editor of the safe driving event rule, built from its settings.
    /// </summary>
    public class SwiftElSafeDrivingModuleControl : ModulePropertiesEditor
    {
        public SwiftElSafeDrivingModuleControl(SwiftElConfiguration elConfig, SwiftElSafeDrivingModule rule)
            : base(elConfig, rule, Properties.Resources.txtSwiftElSafeDrivingModuleDescription)
        {
        }
    }
}

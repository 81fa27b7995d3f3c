using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Editor of the lone worker event rule, built from its settings.
    /// </summary>
    public class LoneWorkerControl : ModulePropertiesEditor
    {
        public LoneWorkerControl(SwiftElConfiguration elConfig, SwiftElLoneworkerModule rule)
            : base(elConfig, rule, Properties.Resources.txtInfoLoneWorkerEvent)
        {
        }
    }
}

using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Editor of the Wi-Fi status event rule, built from its settings.
    /// </summary>
    public class WiFiStatusControl : ModulePropertiesEditor
    {
        public WiFiStatusControl(SwiftElWiFiStatusModule rule)
            : base(null, rule, Properties.Resources.txtInfoWiFiNetworkEvent)
        {
        }
    }
}

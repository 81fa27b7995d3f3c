using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.Conditions
{
    /// <summary>
    /// Editor of the beacon present condition, built from its settings.
    /// </summary>
    public class BeaconPresentConditionControl : ConditionPropertiesEditor
    {
        public BeaconPresentConditionControl(SwiftElConfiguration elConfig, SwiftElEventModule rule, SwiftElConditionExBeacon condition, SwiftElTimeStepMoule step)
            : base(elConfig, rule, condition, step)
        {
        }
    }
}

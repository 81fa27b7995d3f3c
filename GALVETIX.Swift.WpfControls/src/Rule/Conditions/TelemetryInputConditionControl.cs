using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.Conditions
{
    /// <summary>
    /// Editor of the telemetry input condition, built from its settings.
    /// </summary>
    public class TelemetryInputConditionControl : ConditionPropertiesEditor
    {
        public TelemetryInputConditionControl(SwiftElConfiguration elConfig, SwiftElEventModule rule, SwiftElConditionExPins condition, SwiftElTimeStepMoule step)
            : base(elConfig, rule, condition, step)
        {
        }
    }
}

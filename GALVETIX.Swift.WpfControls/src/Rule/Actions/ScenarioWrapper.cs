using GALVETIX.Swift.EL.Modules.UserModule;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// A user scenario as an item of a scenario list, shown by its name.
    /// </summary>
    public class ScenarioWrapper
    {
        public ScenarioWrapper(SwiftElUserModule scenario)
        {
            Scenario = scenario;
        }

        public SwiftElUserModule Scenario { get; private set; }

        public override string ToString()
        {
            return Scenario.Name;
        }
    }
}

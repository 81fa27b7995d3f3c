using System.Linq;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.Rule;
using Xunit;

namespace GALVETIX.Swift.WpfControls.Tests
{
    /// <summary>
    /// The rule helpers the configurator's pages call: debug output switched off everywhere before
    /// one module takes it, where a region is used before it is deleted, a renamed report profile
    /// followed by the rules that name it.
    /// </summary>
    public class RuleHelperTests
    {
        private static SwiftElTimeStepMoule firstStep(SwiftElEventModule rule)
        {
            var step = new SwiftElTimeStepMoule();
            rule.Action.TimeSteps.Add(step);
            return step;
        }

        [Fact]
        public void Debug_output_is_switched_in_modules_and_rules_alike()
        {
            var cfg = new SwiftElConfiguration();
            var beacons = new SwiftElBconModule { EnableDebugOutput = true };
            var lastLocation = new SwiftElLastLocation { EnableDebugOutput = false };
            var manDown = new SwiftElMandownModule { Name = "Man down", EnableDebugOutput = true };
            cfg.Modules.Add(beacons);
            cfg.Modules.Add(lastLocation);
            cfg.Events.Add(manDown);
            string moduleName = null;
            int turned = 0, found = 0;

            RuleHelper.SetDebuModeForElConfig(cfg, false, ref moduleName, ref turned, ref found);

            Assert.False(beacons.EnableDebugOutput);
            Assert.False(lastLocation.EnableDebugOutput);
            Assert.False(manDown.EnableDebugOutput);
            Assert.Equal(2, turned);
            Assert.Equal(3, found);
            Assert.Equal("Man down", moduleName);
        }

        [Fact]
        public void A_region_is_found_in_region_events_and_step_conditions_whatever_its_case()
        {
            var cfg = new SwiftElConfiguration();
            var border = new SwiftElRegionControlModule { Name = "Border", Region = "DEPOT" };
            firstStep(border);
            var speeding = new SwiftElSpeedLimitModule { Name = "Speeding" };
            firstStep(speeding);
            SwiftElTimeStepMoule second = firstStep(speeding);
            second.Conditions.Add(new SwiftElConditionRegion { Region = "Depot" });
            second.Conditions.Add(new SwiftElConditionRegion { Region = "Yard" });
            cfg.Events.Add(border);
            cfg.Events.Add(speeding);

            var usages = RuleHelper.FindGeoRegionDependencies(cfg, "depot");

            Assert.Equal(2, usages.Count);
            Assert.Same(border, usages[0].Rule);
            Assert.Same(speeding, usages[1].Rule);
            Assert.Equal(2, usages[1].StepIndex);
            Assert.Empty(RuleHelper.FindGeoRegionDependencies(cfg, " "));
        }

        [Fact]
        public void Renaming_a_profile_renames_it_in_the_rules_that_set_it()
        {
            var cfg = new SwiftElConfiguration();
            var rule = new SwiftElMandownModule { Name = "Man down" };
            SwiftElTimeStepMoule step = firstStep(rule);
            var uses = new SwiftElFunSetTransportParams { TransportParams = "Radio A" };
            var other = new SwiftElFunSetTransportParams { TransportParams = "Radio B" };
            step.Functions.Add(uses);
            step.Functions.Add(other);
            cfg.Events.Add(rule);

            RuleHelper.RenameProfileDependencies(cfg, "radio a", "Radio C");

            Assert.Equal("Radio C", uses.TransportParams);
            Assert.Equal("Radio B", other.TransportParams);
            Assert.Single(RuleHelper.FindProfileDependencies(cfg, "Radio C"));
        }
    }
}

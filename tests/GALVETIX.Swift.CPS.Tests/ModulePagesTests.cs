using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4;
using GALVETIX.Swift.EL.Modules.Ergonomic.Menu;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Modules.Plc;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// The event-logic pages (WPF, only followed) put their modules into the tab's
    /// SwiftElConfiguration.Modules, new as the pages make them; writing the tab compiles them.
    /// </summary>
    public class ModulePagesTests
    {
        [Fact]
        public void ModulesThePagesTurnOnCompileTogether()
        {
            var cfg = new SwiftElConfiguration();
            var beacons = new SwiftElBconModule();
            cfg.Modules.Add(new SwiftElGeoRoamingModule { Enabled = true });
            // The beacon pages add the beacon module with its state report, which finds it by type.
            cfg.Modules.Add(beacons);
            cfg.Modules.Add(new SwiftElBconReportModule());
            cfg.Modules.Add(new SwiftElLastLocation());
            cfg.Modules.Add(new SwiftElDataForwarderModule());
            cfg.Modules.Add(new SwiftElMenuCoreModule());
            cfg.Modules.Add(new SwiftElPlcModule());
            cfg.Modules.Add(new SwiftElReportSettingsModule { Name = "Fast" });
            cfg.Modules.Add(new SwiftElRadioTransportSettingsModule());
            cfg.Modules.Add(new CanLogB4Module());

            Assert.Same(beacons, SwiftElBconModule.GetInstance(cfg));
            var bytes = cfg.ToMessage(65536, out var info);
            Assert.True(info.IsValidly, info.GetActualValidationMessage().ToString());
            Assert.NotNull(bytes);
        }
    }
}

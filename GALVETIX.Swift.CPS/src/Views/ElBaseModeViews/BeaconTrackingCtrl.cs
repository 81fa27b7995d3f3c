using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Beacon tracking page: the beacon module (the iBeacon range the radio listens to), the
    /// table of sighted beacons written periodically, the beacon data added to status reports and
    /// the beacon trace sent over WiFi, each put into the event logic or taken out.
    /// </summary>
    public class BeaconTrackingCtrl : ElModulesPage
    {
        public BeaconTrackingCtrl(SwiftElConfiguration configuration)
            : base(configuration, "Beacon Tracking",
                  typeof(SwiftElBconModule),
                  typeof(SwiftElCustomBconTraceModule),
                  typeof(SwiftElBconReportModule),
                  typeof(SwiftElBeaconsWiFiTraceModule))
        {
        }
    }
}

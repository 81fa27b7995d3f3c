using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Beacon allocation page: the tied-beacon module that allots beacons to the radio (its
    /// presence events are rules of their own).
    /// </summary>
    public class BeaconAllocationCtrl : ElModulesPage
    {
        public BeaconAllocationCtrl(SwiftElConfiguration configuration)
            : base(configuration, "Beacon Allocation", typeof(SwiftElTiedBeaconCoreModule))
        {
        }
    }
}

/*
 * Byte enums with implicit values: Leaving is 0 and Entering 1, Beacons is 0 and Regions 1, so
 * reordering the members changes these numbers.
 */
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    public enum RegionEvents : byte
    {
        Leaving,
        Entering
    }

    public enum GeoRoamingEventPriority : byte
    {
        Beacons,
        Regions
    }
}

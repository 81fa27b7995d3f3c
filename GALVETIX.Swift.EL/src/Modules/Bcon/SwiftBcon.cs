using GALVETIX.Swift.EL.Modules.GeoRoaming;

namespace GALVETIX.Swift.EL.Modules.Bcon
{
    /// <summary>
    ///   Indicates type of Swift iBeacon event
    /// </summary>
    public enum iBeaconEvents
    {
        /// <summary>
        /// Found is 0 and Lost is 1, from declaration order.
        /// </summary>
        Found,
        Lost
    }

    /// <summary>
    ///   Indicates type of Swift presence event
    /// </summary>
    public enum PresenceEvents
    {
        /// <summary>
        /// Lost is set explicitly to 3, so 2 has no name.
        /// </summary>
        Unassigned,
        Assigned,
        Lost = 0x03
    }
}

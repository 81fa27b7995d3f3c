/*
 * Byte region codes; the default value is Unknown, and 5 and 6 match no member.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
    public enum RegionTypes : byte
    {
        Unknown = 0,
        NorthAmerica = 1,
        LatinAmerica = 2,
        EMEA = 3,
        Asia = 4,
        Japan = 7
    }
}

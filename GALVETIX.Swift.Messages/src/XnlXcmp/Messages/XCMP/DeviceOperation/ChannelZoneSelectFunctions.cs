/*
 * Byte functions for stepping, setting or querying channel and zone: changes at 0x01–0x07, the
 * three queries at 0x80 and above.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
    public enum ChannelZoneSelectFunctions : byte
    {
        IncrementZone = 0x01,
        DecrementZone = 0x02,
        IncrementChannel = 0x03,
        DecrementChannel = 0x04,
        SetChannelZone = 0x05,
        SetChannel = 0x06,
        SetZone = 0x07,
        QueryChannelZone = 0x80,
        QueryZoneCount = 0x81,
        QueryChannelCount = 0x82
    }
}

/*
 * Byte priorities; Low to Highest ascend 1–4, but Default and User lie numerically above Highest.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public enum XcmpCallPriority : byte
    {
        None = 0x00,
        Low = 0x01,
        Medium = 0x02,
        High = 0x03,
        Highest = 0x04,
        Default = 0x05,
        User = 0x06
    }
}

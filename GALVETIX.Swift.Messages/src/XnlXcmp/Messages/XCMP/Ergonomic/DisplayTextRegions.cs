/*
 * Byte display text regions; Overlay is 0 and so the default value.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public enum DisplayTextRegions : byte
    {
        Overlay = 0x00,
        Primary = 0x01,
        Secondary = 0x02
    }
}

/*
 * Byte text encoding selector: ISO is 0 and the default, UCS2 is 1.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public enum DisplayTextEncodes : byte
    {
        ISO = 0x00,
        UCS2 = 0x01
    }
}

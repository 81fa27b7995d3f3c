/*
 * Byte display text functions; 0x01 has no member between Update and Close.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public enum DisplayTextFunctions : byte
    {
        Update = 0x00,
        Close = 0x02
    }
}

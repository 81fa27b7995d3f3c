/*
 * Byte display text classes from 1 to 4; no member is 0, the default.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public enum DisplayTextClasses : byte
    {
        HomeScreen = 0x01,
        GroupCall = 0x02,
        Menu = 0x03,
        Momentary = 0x04
    }
}

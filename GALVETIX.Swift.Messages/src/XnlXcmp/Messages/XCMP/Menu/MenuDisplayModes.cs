/*
 * Byte display modes; Menu is 0 and so the default.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu
{
    public enum MenuDisplayModes : byte
    {
        Menu = 0,
        Items = 1,
        List = 2
    }
}

/*
 * Byte codes for form item kinds: menus and wizards use 0x1_, editors use 0x2_.
 */
namespace GALVETIX.Swift.Messages.Swift.Forms
{
    public enum ItemType : byte
    {
        Simple = 0x00,
        Menu = 0x10,
        Wizard = 0x11,
        Editor = 0x20,
        EditorNum = 0x23,
        EditorTxt = 0x25,
        EditorPswd = 0x26
    }
}

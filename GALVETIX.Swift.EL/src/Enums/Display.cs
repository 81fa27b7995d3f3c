/*
 * Byte codes for where display text goes: its class, where TMenu is 0 and so the default, and its
 * region from 0 to 6, where OverlayText is 0.
 */
namespace GALVETIX.Swift.EL.Enums
{
    public enum TDisplayTextClass : byte
    {
        THomeScreen = 0x1,
        TGroupCall = 0x2,
        TMenu = 0x0,
        TMomentaryDisplays = 0x4
    }

    public enum TDisplayTextRegion : byte
    {
        OverlayText = 0x0,
        Region1 = 0x1,
        Region2 = 0x2,
        Region3 = 0x3,
        Region4 = 0x4,
        Region5 = 0x5,
        Region6 = 0x6
    }
}

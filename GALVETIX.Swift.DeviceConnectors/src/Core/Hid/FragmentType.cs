/*
 * Fragment position codes in the top two bits of a byte; Implemented aliases Last.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
    internal enum FragmentType
    {
        Single		= 0x00,
        First		= 0x40,
        Middle		= 0x80,
        Last		= 0xc0,
        Implemented	= Last
    }
}

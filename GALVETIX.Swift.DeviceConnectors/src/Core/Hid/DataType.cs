/*
 * Data type codes spaced as multiples of 0x10; Implemented is an alias of Type3, the highest
 * value.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
    public enum DataType
    {
        ControlCommand		= 0x00,
        Type1				= 0x10,
        RalrenexData			= 0x20,
        Type3				= 0x30,
        Implemented			= Type3
    }
}

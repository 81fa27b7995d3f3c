/*
 * Byte power levels, Low 0 and High 0x3; 1 and 2 are unnamed.
 */
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Enums
{
    public enum PowerLevels : byte
    {
        Low = 0,
        High = 0x3
    }

}

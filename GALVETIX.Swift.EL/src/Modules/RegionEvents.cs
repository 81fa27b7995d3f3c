/*
 * Defines geofence events as bit flags. Entering (0x01) and Leaving (0x02) combine to 0x03, which
 * means both, and no member stands for 0.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;

namespace GALVETIX.Swift.EL.Modules
{
    /// <summary>
    /// Geofence modes for SwiftEL Script
    /// </summary>
    [Flags]
    public enum RegionEvents : byte
    {
        Entering = 0x01,
        Leaving = 0x02
    }
}

using GALVETIX.Swift.EL.Config.Actions;
using GALVETIX.Swift.EL.Config.Geofence;
using GALVETIX.Swift.EL.Config.Groups;
using GALVETIX.Swift.EL.Geofence;
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions.BooleanFunctions;
using GALVETIX.Swift.EL.Config.Functions.SwiftFuncSimple;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.Localization;
using GALVETIX.Swift.EL.Config.Functions.SwiftFuncPacked.ArithmeticFunctions;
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
        /// <summary>
        /// Flags can combine: Entering|Leaving = 0x03 reacts to both crossings.
        /// </summary>
        Entering = 0x01,
        Leaving = 0x02
    }
}

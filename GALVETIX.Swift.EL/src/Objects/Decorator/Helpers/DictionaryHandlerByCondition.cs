/*
 * Maps each condition type to the name of the configuration handler list its handlers go into;
 * both RegionCondition and RadialRegionRadiusCondition map to "SwiftRegionHandlers".
 */
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Objects.Decorator.Condition;
using System;
using System.Collections.Generic;

namespace GALVETIX.Swift.EL.Objects.Decorator.Helpers
{
    public static class DictionaryHandlerByCondition
    {
        /// <summary>
        /// Lookups match the exact Type key, and the dictionary is public and writable.
        /// </summary>
        public static Dictionary<Type, string> Handlers = new Dictionary<Type, string>
        {
            { typeof(RegionCondition),"SwiftRegionHandlers" },
            { typeof(PinsCondition),"SwiftPinsHandlers" },
            { typeof(PhysicalUserInputCondition),"SwiftPhysicalUserInputHandlers" },
            { typeof(ReceivedDataCondition),"SwiftReceivedDataHandlers" },
            { typeof(RadialRegionRadiusCondition),"SwiftRegionHandlers" }  
        };
    }
}

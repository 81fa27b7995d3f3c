/*
 * Describes engine temperature in "C" for the CAN log module. By default it sends on a threshold,
 * with a Greater condition and a threshold of 100. Add registers one handler that reads the " I"
 * key as three decimal characters. There is no GetSupportedTriggers override here, so the trigger
 * choices come from the base class.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using static GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionBaseLogical;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Engine temperature
    /// </summary>
    [LocalizByResource("TemperatureCanLogValue")]
    public class TemperatureCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Temperature;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription => "C";

        /// <summary>
        /// A reading must exceed 100, not merely equal it, to satisfy the Greater condition.
        /// </summary>
        public TemperatureCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            Threshold = 100;
            ThresholdCondition = SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /// <summary>
        /// The handler is added to the collection before its parser is attached, and the same
        /// instance is returned.
        /// </summary>
        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var temperatureHandler = new SwiftElHandler() { Name = "temperatureHandler" };
            collection.Add(temperatureHandler);
            AddParser(temperatureHandler, " I", TPackAlgorithm.Dec_3Char);
            return temperatureHandler;
        }
        
    }
}

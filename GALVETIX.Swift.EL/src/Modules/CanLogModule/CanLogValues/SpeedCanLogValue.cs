/*
 * Describes the current vehicle speed for the CAN log module, labelled "km_h". By default it sends
 * on a threshold, with a Greater condition and a threshold of 100. Add registers one handler that
 * reads the " J" key as three decimal characters. GetSupportedTriggers limits the offered triggers
 * to the main timer and the value threshold.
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
    /// Current vehicle speed
    /// </summary>
    [LocalizByResource("SpeedCanLogValue")]
    public class SpeedCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Speed;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription => "km_h";
        
        public SpeedCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXX0;
            Threshold = 100;
            ThresholdCondition = SwiftLogicalConditionID.Greater;
            // The default trigger lies within the set returned by GetSupportedTriggers.
            Trigger = SendTrigger.ByValueThreshold;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var speedHandler = new SwiftElHandler() { Name = "speedHandler" };
            collection.Add(speedHandler);
            AddParser(speedHandler, " J", TPackAlgorithm.Dec_3Char);
            return speedHandler;
        }

        /// <summary>
        /// The flags are combined with bitwise OR; value-change triggering is not offered for
        /// speed.
        /// </summary>
        public override SendTrigger GetSupportedTriggers()
        {
            return SendTrigger.ByMainTimer | SendTrigger.ByValueThreshold;
        }

    }
}

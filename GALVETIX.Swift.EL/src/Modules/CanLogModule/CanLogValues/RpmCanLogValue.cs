/*
 * Describes engine RPM for the CAN log module. By default it sends on a threshold, with a Greater
 * condition and a threshold of 6000. Add registers one handler that reads the " H" key as four
 * decimal characters. GetSupportedTriggers narrows the trigger choices offered for this value to
 * two flags.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.ElContainers;
using static GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionBaseLogical;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Current engine RPM
    /// </summary>
    [LocalizByResource("RpmCanLogValue")]
    public class RpmCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Rpm; 

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription { get; } = "rpm";

        public RpmCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXX00;
            Threshold = 6000;
            ThresholdCondition = SwiftLogicalConditionID.Greater;
            // The default trigger is one of the two flags that GetSupportedTriggers returns.
            Trigger = SendTrigger.ByValueThreshold;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var rpmHandler = new SwiftElHandler() { Name = "rpmHandler" };
            collection.Add(rpmHandler);
            AddParser(rpmHandler, " H", TPackAlgorithm.Dec_4Char);
            return rpmHandler;
        }

        /// <summary>
        /// Combines the main timer and value threshold flags with bitwise OR. ByValueChange is not
        /// among the supported triggers here.
        /// </summary>
        public override SendTrigger GetSupportedTriggers()
        {
            return SendTrigger.ByMainTimer | SendTrigger.ByValueThreshold;
        }

    }
}

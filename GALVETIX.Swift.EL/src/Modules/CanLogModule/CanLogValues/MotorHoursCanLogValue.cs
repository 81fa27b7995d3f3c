/*
 * Describes engine motor hours for the CAN log module, labelled "Hour" and sent on value change
 * with a Greater condition. Add registers two handlers, one for the " A" key and one for the " B"
 * key, and gives neither an explicit packing algorithm. Only the " A" handler is returned. The "
 * B" handler is reachable only through the collection.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using LocalizByResourceAttribute = GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute;
using static GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionBaseLogical;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Motor hours
    /// </summary>
    [SortByGroup(CanLogEnum.General), LocalizByResource("MotorHoursCanLogValue")]
    public class MotorHoursCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.MotorHours;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription => "Hour";

        /// <summary>
        /// No Threshold is assigned here, so it keeps the base class's starting value.
        /// </summary>
        public MotorHoursCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            ThresholdCondition = SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueChange;
        }

        /// <summary>
        /// Handlers are appended in order, " A" before " B", each added before its parser is
        /// attached.
        /// </summary>
        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var motorhoursAFinder = new SwiftElHandler() { Name = "motorhoursAFinder" };
            collection.Add(motorhoursAFinder);
            AddParser(motorhoursAFinder, " A");
            var motorhoursBFinder = new SwiftElHandler() { Name = "motorhoursBFinder" };
            collection.Add(motorhoursBFinder);
            AddParser(motorhoursBFinder, " B");
            return motorhoursAFinder;
        }
        
    }
}

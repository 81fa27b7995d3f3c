/*
 * Describes the odometer reading in km for the CAN log module, sent on value change with a Greater
 * condition. Add registers two handlers, first for the " D" key and then for the " C" key, with no
 * explicit packing algorithm. It returns only the " D" handler, so the " C" handler lives solely
 * in the collection.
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
    /// Current odometer reading
    /// </summary>
    [SortByGroup(CanLogEnum.General), LocalizByResource("OdometerCanLogValue")]
    public class OdometerCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Odometer;


        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;
        
        public override string DividerDescription => "km";

        /// <summary>
        /// Threshold is not assigned, so the base class's starting value applies.
        /// </summary>
        public OdometerCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            Trigger = SendTrigger.ByValueChange;
            ThresholdCondition = SwiftLogicalConditionID.Greater;
        }

        /// <summary>
        /// The returned handler is the first one added, " D"; the " C" handler is added second.
        /// </summary>
        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var odometerDFinder = new SwiftElHandler() { Name = "odometerDFinder" };
            collection.Add(odometerDFinder);
            AddParser(odometerDFinder, " D");
            var odometerCFinder = new SwiftElHandler() { Name = "odometerCFinder" };
            collection.Add(odometerCFinder);
            AddParser(odometerCFinder, " C");
            return odometerDFinder;
        }
        
    }
}

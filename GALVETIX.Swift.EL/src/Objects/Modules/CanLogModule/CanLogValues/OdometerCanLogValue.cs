/*
 * Describes the odometer reading, which comes from two codes. Add registers a handler for " D" and
 * then one for " C", and returns the " D" handler. The constructor sets divider XXXXX,
 * ByValueChange sending and the Greater condition, and leaves Threshold unset. The properties
 * report the Odometer event type, the zero extended type and the "km" label. It sorts under
 * CanLogEnum.General.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;

using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
#region OdometerCanLogValue

    [LocalizByResource("OdometerCanLogValue")]
    [SortByGroup(CanLogEnum.General)]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class OdometerCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Odometer; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // Zero here means no extended type goes with Odometer.
                return 0;
            }
        }

        public override string DividerDescription
        {
            get
            {
                return "km";
            }
        }

        public OdometerCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            // These defaults match the motor-hours and fuel-consumption values: send on change,
            // condition Greater.
            Trigger = SendTrigger.ByValueChange; //Default value for 'Send by'
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            // Both parsers use TPackAlgorithm.None.
            SwiftElHandler container = (new SwiftElHandler() { Name = "odometerDFinder" });
            collection.Add(container);
            AddParser(container, " D", Enums.TPackAlgorithm.None);

            SwiftElHandler containerL = (new SwiftElHandler() { Name = "odometerCFinder" });
            collection.Add(containerL);
            // The " C" handler is added after " D" and is not returned; it can be reached only
            // through the collection.
            AddParser(containerL, " C", Enums.TPackAlgorithm.None);

            return container;
        }
    }

#endregion
}

/*
 * Harvesting time as an extended CanLog x10 number value. The base event type is ExtendedValue,
 * and the extended type TimeHarvesting identifies the actual quantity. The constructor presets the
 * divider, a threshold rule and sending on value change. Add creates one handler that parses the "
 * WB" tag with the zero read algorithm.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
    [LocalizByResource("TimeHarvestingCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class TimeHarvestingCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.ExtendedValue; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get { return CanLogEventExtendedTypes.TimeHarvesting; }
        }

        public override string DividerDescription
        {
            get
            {
                return "Hour";
            }
        }

        public TimeHarvestingCanLogValue()
        {
            // Writes the inherited divider field directly to XXXX0 instead of going through a
            // property.
            m_divider = Enumes.CanLogCapacityDivider.XXXX0;
            // Threshold 24 combined with the Greater comparison in the next line.
            Threshold = 24;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler handler = new SwiftElHandler
            {
                Name = "TimeHarvestingHandler",
            };
            collection.Add(handler);
            AddParser(handler, " WB", 0);
            return handler;
        }
    }
}

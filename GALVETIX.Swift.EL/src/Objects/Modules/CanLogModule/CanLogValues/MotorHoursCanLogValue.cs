/*
 * Describes the engine-hours reading, which comes from two codes, " A" and " B". Add registers a
 * handler for each, in that order, and returns the " A" one. The constructor sets divider XXXXX,
 * the Greater condition and ByValueChange triggering, with no threshold. The properties give the
 * MotorHours event type and the "Hour" label. It is grouped under CanLogEnum.General.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;

using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
#region MotorHoursCanLogValue

    [LocalizByResource("MotorHoursCanLogValue")]
    [SortByGroup(CanLogEnum.General)]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class MotorHoursCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.MotorHours; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // The zero extended type goes with MotorHours.
                return 0;
            }
        }

        public override string DividerDescription
        {
            get
            {
                return "Hour";
            }
        }

        public MotorHoursCanLogValue()
        {
            // No Threshold is assigned, so the base value stays in place next to these defaults.
            m_divider = CanLogCapacityDivider.XXXXX;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater; //Default value for 'Logical'
            Trigger = SendTrigger.ByValueChange; //Default value for 'Send by'
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            // Both handlers use TPackAlgorithm.None and stay in the collection. Only the first is
            // returned, so code that needs the " B" handler must find it in the collection.
            SwiftElHandler container = (new SwiftElHandler() { Name = "motorhoursAFinder" });
            collection.Add(container);
            AddParser(container, " A", Enums.TPackAlgorithm.None);

            SwiftElHandler containerB = (new SwiftElHandler() { Name = "motorhoursBFinder" });
            collection.Add(containerB);
            AddParser(containerB, " B", Enums.TPackAlgorithm.None);

            return container;
        }
    }

    #endregion
}

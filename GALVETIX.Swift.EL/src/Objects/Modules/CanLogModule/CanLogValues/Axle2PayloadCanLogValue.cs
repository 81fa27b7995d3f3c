/*
 * Describes the axle 2 payload reading. Its constructor gives the base CanLogNumberValue settings
 * their defaults. Its overrides report the Axis2Payload event type, no extended type and the "kg"
 * label. Add puts one handler named "Axle2PayloadHandler" into the caller's collection with a
 * parser for code " L". Only the event type, handler name and code set it apart from the axle 1
 * value.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;

using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
    #region Axle2PayloadCanLogValue

    [LocalizByResource("Axle2PayloadCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class Axle2PayloadCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Axis2Payload; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // Returning 0 leaves the extended type at the enum's zero value.
                return 0;
            }
        }


        public override string DividerDescription
        {
            get
            {
                return "kg";
            }
        }

        public Axle2PayloadCanLogValue()
        {
            // The default rule is Greater than 9000 with ByValueThreshold, the same as axle 1,
            // while axles 3 to 5 default to 7000.
            m_divider = CanLogCapacityDivider.XXX00;
            Threshold = 9000;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater; //Default value for 'Logical'
            Trigger = SendTrigger.ByValueThreshold; //Default value for 'Send by'
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler container = (new SwiftElHandler() { Name = "Axle2PayloadHandler" });
            collection.Add(container);
            // The parser uses Dec_5Char, as for every axle value in this module, which keeps the
            // five axle readings in one format.
            AddParser(container, " L", Enums.TPackAlgorithm.Dec_5Char);
            return container;
        }
    }

    #endregion
}

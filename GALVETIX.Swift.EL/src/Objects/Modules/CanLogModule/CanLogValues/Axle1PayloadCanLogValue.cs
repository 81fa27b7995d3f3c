/*
 * Describes the axle 1 payload reading for the CAN log module. The constructor fills the shared
 * settings of the base CanLogNumberValue (m_divider, Threshold, ThresholdCondition, Trigger) with
 * defaults. The overridden properties give the Axis1Payload event type and the "kg" unit label.
 * Add registers one named handler, with a parser for code " K", in the caller's collection.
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
    #region Axle1PayloadCanLogValue

    [LocalizByResource("Axle1PayloadCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class Axle1PayloadCanLogValue : CanLogNumberValue
    {
        public Axle1PayloadCanLogValue()
        {
            // Together these defaults form the rule "value Greater than 9000, sent by threshold".
            // Axles 1 and 2 start at 9000, and axles 3 to 5 start at 7000.
            m_divider = CanLogCapacityDivider.XXX00;
            Threshold = 9000;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater; //Default value for 'Logical'
            Trigger = SendTrigger.ByValueThreshold; //Default value for 'Send by'
        }

        public override string DividerDescription
        {
            get
            {
                return "kg";
            }
        }

        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Axis1Payload; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // The literal 0 converts implicitly to the enum type, so no named extended type
                // goes with Axis1Payload.
                return 0;
            }
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler container = (new SwiftElHandler() { Name = "Axle1PayloadHandler" });
            collection.Add(container);
            // The handler is already in the collection when its parser is attached, and that same
            // instance is returned. The code " K" differs from the codes " L" to " O" used by the
            // other axle values.
            AddParser(container, " K", Enums.TPackAlgorithm.Dec_5Char);
            return container;
        }
    }

    #endregion
}

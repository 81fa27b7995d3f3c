/*
 * Describes the engine speed reading. The constructor sets divider XXX00 and a default rule of
 * Greater than 6000, sent by threshold. The overrides give the Rpm event type and the "rpm" label.
 * Add registers one handler with a Dec_4Char parser for code " H". GetSupportedTriggers narrows
 * which send triggers this value offers.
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
#region RpmCanLogValue

    [LocalizByResource("RpmCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class RpmCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Rpm; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // The zero extended type goes with Rpm.
                return 0;
            }
        }


        public override string DividerDescription
        {
            get
            {
                return "rpm";
            }
        }

        public RpmCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXX00;
            // The default trigger, ByValueThreshold, is within the set that GetSupportedTriggers
            // returns.
            Threshold = 6000;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater; //Default value for 'Logical'
            Trigger = SendTrigger.ByValueThreshold; //Default value for 'Send by'
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler container = (new SwiftElHandler() { Name = "rpmHandler" });
            collection.Add(container);
            // Dec_4Char differs from the Dec_5Char used by the axle values and the Dec_3Char used
            // by speed and temperature.
            AddParser(container, " H", Enums.TPackAlgorithm.Dec_4Char);
            return container;
        }

        public override SendTrigger GetSupportedTriggers()
        {
            // This is a bitwise OR of two trigger flags: only main-timer and threshold sending are
            // offered for this value, so ByValueChange is not among them.
            return SendTrigger.ByMainTimer | SendTrigger.ByValueThreshold;
        }
    }
#endregion
}

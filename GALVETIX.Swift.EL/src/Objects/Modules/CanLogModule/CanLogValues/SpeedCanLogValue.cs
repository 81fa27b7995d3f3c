/*
 * Describes the vehicle speed reading. The constructor sets divider XXXX0 and a default rule of
 * Greater than 100, sent by threshold. The overrides report the Speed event type, the zero
 * extended type and the "km_h" label. Add registers one handler with a Dec_3Char parser for code "
 * J". Like the rpm value, GetSupportedTriggers offers only main-timer and threshold sending.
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
    #region SpeedCanLogValue

    [LocalizByResource("SpeedCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class SpeedCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Speed; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // The zero enum value goes with Speed, since no extended type applies.
                return 0;
            }
        }

        public override string DividerDescription
        {
            get
            {
                return "km_h";
            }
        }

        public SpeedCanLogValue()
        {
            // Divider XXXX0 is used only by this value; the others use XXX00 or XXXXX.
            m_divider = CanLogCapacityDivider.XXXX0;
            Threshold = 100;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater; //Default value for 'Logical'
            Trigger = SendTrigger.ByValueThreshold; //Default value for 'Send by'
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler container = (new SwiftElHandler() { Name = "speedHandler" });
            collection.Add(container);
            // Speed and temperature both use Dec_3Char but with different codes, " J" and " I".
            AddParser(container, " J", Enums.TPackAlgorithm.Dec_3Char);
            return container;
        }

        public override SendTrigger GetSupportedTriggers()
        {
            // The OR of the two flags excludes ByValueChange, and the default ByValueThreshold
            // stays inside this set.
            return SendTrigger.ByMainTimer | SendTrigger.ByValueThreshold;
        }
    }
    #endregion
}

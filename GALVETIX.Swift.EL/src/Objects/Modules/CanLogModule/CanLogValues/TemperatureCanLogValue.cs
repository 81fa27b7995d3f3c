/*
 * Describes the temperature reading. The constructor sets divider XXXXX and a default rule of
 * Greater than 100, sent by threshold. The overrides report the Temperature event type, the zero
 * extended type and the "C" label. Add registers one handler with a Dec_3Char parser for code " I"
 * and returns it.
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
    #region TemperatureCanLogValue

    [LocalizByResource("TemperatureCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class TemperatureCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Temperature; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // Zero converts implicitly to the extended-type enum, so none is named here.
                return 0;
            }
        }

        public override string DividerDescription
        {
            get
            {
                return "C";
            }
        }

        public TemperatureCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            // This has the same threshold and rule as speed, but with divider XXXXX instead of
            // XXXX0.
            Threshold = 100;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater; //Default value for 'Logical'
            Trigger = SendTrigger.ByValueThreshold; //Default value for 'Send by'
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler container = (new SwiftElHandler() { Name = "temperatureHandler" });
            collection.Add(container);
            // No GetSupportedTriggers override appears here, so the trigger set comes from the
            // base CanLogNumberValue.
            AddParser(container, " I", Enums.TPackAlgorithm.Dec_3Char);
            return container;
        }
    }
    #endregion
}

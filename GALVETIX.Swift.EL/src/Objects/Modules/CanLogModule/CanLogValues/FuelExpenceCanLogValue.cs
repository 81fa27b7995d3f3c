/*
 * Describes the fuel-consumption reading, which comes from two codes: Add registers handlers for "
 * E" and " F" and returns only the first. The constructor sets divider XXXXX, a Greater condition
 * and ByValueChange triggering. No Threshold is set, so the base value stays in place. It derives
 * from CanLogNumberX10Value and is grouped under CanLogEnum.General.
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
    #region FuelExpenceCanLogValue

    [LocalizByResource("FuelExpenceCanLogValue")]
    [SortByGroup(CanLogEnum.General)]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class FuelExpenceCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.FuelExpence; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // Zero means FuelExpence carries no named extended type.
                return 0;
            }
        }


        public override string DividerDescription
        {
            get
            {
                // This label is fixed, unlike the fuel-level value, whose label follows its unit
                // setting.
                return "liter";
            }
        }

        public FuelExpenceCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater; //Default value for 'Logical'
            // ByValueChange here differs from the axle, speed, rpm and temperature values, which
            // default to ByValueThreshold.
            Trigger = SendTrigger.ByValueChange; //Default value for 'Send by'
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            // Both handlers go into the collection in the order E then F, and both parsers use
            // TPackAlgorithm.None. The caller receives only the " E" handler, so the " F" handler
            // can be reached only through the collection.
            SwiftElHandler highContainer = (new SwiftElHandler() { Name = "fuelConsumEFinder" });
            collection.Add(highContainer);
            AddParser(highContainer, " E", Enums.TPackAlgorithm.None);

            SwiftElHandler lowContainer = (new SwiftElHandler() { Name = "fuelConsumFFinder" });
            collection.Add(lowContainer);
            AddParser(lowContainer, " F", Enums.TPackAlgorithm.None);

            return highContainer;
        }
    }
    #endregion
}

/*
 * Describes the fuel-level reading, whose behaviour depends on the FuelUnits setting. That setting
 * picks the event type (FuelLevel or FuelLevelLiters), the unit label, and which single handler
 * Add registers: " G" for percent or " R" for liters. The constructor sets a default rule of
 * LessOrEqual 10, sent on value change. Precents is the enum's first member, so a new instance
 * reports in percent until FuelUnits is set, for example from its XML attribute during
 * deserialization.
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
    #region FuelLevelCanLogValue

    [LocalizByResource("FuelLevelCanLogValue")]
    [SortByGroup(CanLogEnum.General)]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class FuelLevelCanLogValue : CanLogNumberX10Value
    {
        [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
        public enum FuelLevelUnits
        {
            /// <summary>
            /// Precents is the zero value, so it is also the default of FuelUnits.
            /// </summary>
            Precents,
            Liters
        };

        internal override CanLogEventTypes CanLogEventType
        {
            get
            {
                // Any value other than Precents, including an undefined one, maps to
                // FuelLevelLiters here.
                if (FuelUnits == FuelLevelUnits.Precents)
                    return CanLogEventTypes.FuelLevel;
                else
                    return CanLogEventTypes.FuelLevelLiters;
            }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // The extended type stays at zero whichever unit is chosen.
                return 0;
            }
        }

        [XmlAttribute]
        public FuelLevelUnits FuelUnits { get; set; }

        public override string DividerDescription
        {
            get
            {
                // Here the test runs the other way: only Liters gives "liter", and any other
                // value, including an undefined one, gives "precents".
                if (FuelUnits == FuelLevelUnits.Liters)
                    return "liter";
                else
                    return "precents";

            }
        }

        public FuelLevelCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            // The default rule is fuel level LessOrEqual 10, sent by ByValueChange, so it is aimed
            // at low levels, unlike the Greater rules of the other number values.
            Threshold = 10; //Threshold value for 'Value'
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual; //Default value for 'Logical'
            Trigger = SendTrigger.ByValueChange; //Default value for 'Send by'
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            // Each branch adds exactly one handler and returns it; the handler name and code
            // follow FuelUnits.
            switch (FuelUnits)
            {
                case FuelLevelUnits.Precents:
                    SwiftElHandler percentsContainer = (new SwiftElHandler() { Name = "fuelPercentsHandler" });
                    collection.Add(percentsContainer);
                    AddParser(percentsContainer, " G", Enums.TPackAlgorithm.None);
                    return percentsContainer;
                case FuelLevelUnits.Liters:
                    SwiftElHandler litersContainer = (new SwiftElHandler() { Name = "fuelLitersHandler" });
                    collection.Add(litersContainer);
                    AddParser(litersContainer, " R", Enums.TPackAlgorithm.None);
                    return litersContainer;
            }
            // This line is reached only for a FuelUnits value outside the two members, such as
            // (FuelLevelUnits)2. In that case nothing is added to the collection and the caller
            // gets null.
            return null;
        }
    }

    #endregion
}

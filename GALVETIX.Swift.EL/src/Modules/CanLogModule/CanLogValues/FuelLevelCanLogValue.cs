/*
 * Describes the current fuel level for the CAN log module in one of two units chosen by FuelUnits.
 * That single XML-serialized setting drives the event type, the unit text and the key that Add
 * parses. Percents map to FuelLevel and the " G" key, liters to FuelLevelLiters and the " R" key.
 * The getters read FuelUnits on every call, but Add reads it only once. A handler already added
 * therefore stays on its key after FuelUnits changes. Defaults: send on value change, LessOrEqual
 * condition, threshold 10.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using LocalizByResourceAttribute = GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute;
using static GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionBaseLogical;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Current external fuel level
    /// </summary>
    [SortByGroup(CanLogEnum.General), LocalizByResource("FuelLevelCanLogValue")]
    public class FuelLevelCanLogValue : CanLogNumberX10Value
    {
        /// <summary>
        /// Precents is the first member, so a new instance, whose FuelUnits starts at the enum
        /// default, reports percents.
        /// </summary>
        public enum FuelLevelUnits { Precents, Liters }

        internal override CanLogEventTypes CanLogEventType
        {
            get
            {
                // Every value other than Precents, including an undefined cast value, reports the
                // liters event type.
                if (FuelUnits == FuelLevelUnits.Precents)
                    return CanLogEventTypes.FuelLevel;
                else
                    return CanLogEventTypes.FuelLevelLiters;                
            }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        [XmlAttribute]
        public FuelLevelUnits FuelUnits { get; set; }

        public override string DividerDescription
        {
            get
            {
                // Only Liters yields "liter"; every other value falls back to the percents text.
                if (FuelUnits == FuelLevelUnits.Liters)
                    return "liter";
                else
                    return "precents";
            }
        }

        public FuelLevelCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            Threshold = 10;
            ThresholdCondition = SwiftLogicalConditionID.LessOrEqual;
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {

            var unit = FuelUnits;
            // For a FuelUnits value outside the two members, the default branch adds nothing and
            // returns null, so callers must allow a null handler.
            switch (unit)
            {
                case FuelLevelUnits.Precents:
                    var fuelPrecentsHndlr = new SwiftElHandler() { Name = "fuelPercentsHandler" };
                    collection.Add(fuelPrecentsHndlr);
                    AddParser(fuelPrecentsHndlr, " G");
                    return fuelPrecentsHndlr;

                case FuelLevelUnits.Liters:
                    var fuelLitersHndlr = new SwiftElHandler() { Name = "fuelLitersHandler" };
                    collection.Add(fuelLitersHndlr);
                    AddParser(fuelLitersHndlr, " R");
                    return fuelLitersHndlr;

                default:
                    return null;
            }

        }
        
    }
}

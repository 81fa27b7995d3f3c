/*
 * Configures the fuel-level CAN log entry, which reports either a percentage or a value in liters
 * depending on FuelUnits. FuelUnits is serialized as an XML attribute. It selects three things
 * together: the event type (FuelLevel or FuelLevelLiters), the unit text, and which single handler
 * and marker Add registers. The constructor sets a threshold of 10 compared with LessOrEqual and a
 * ByValueChange trigger.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class FuelLevelCanLogValue : CanLogNumberX10Value
    {
        /* ---------------------------------- Nested types -------------------------------- */

        public enum FuelLevelUnits
        {
            /// <summary>
            /// First member, value 0. A new instance, or XML without the FuelUnits attribute,
            /// therefore reads as Precents, giving event type FuelLevel and unit text "precents".
            /// </summary>
            Precents,
            Liters
        }

        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => FuelUnits == FuelLevelUnits.Precents ? CanLogEventTypes.FuelLevel : CanLogEventTypes.FuelLevelLiters;

        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        [XmlAttribute]
        public FuelLevelUnits FuelUnits { get; set; }

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => FuelUnits == FuelLevelUnits.Liters ? "liter" : "precents";

        /* ----------------------------------  -------------------------------- */
        public FuelLevelCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            // The threshold of 10 with LessOrEqual stays the same whichever unit FuelUnits
            // selects, because nothing here changes it with the unit.
            Threshold = 10;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual;
            Trigger = SendTrigger.ByValueChange;
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // Example: with FuelUnits = Liters, only fuelLitersHandler with marker ' R' is added.
            // With the default Precents, only fuelPercentsHandler with ' G' is added. Either way,
            // one handler is added per call.
            if(FuelUnits == FuelLevelUnits.Liters)
            {
                var fuelLitersHandler = new SwiftElHandler { Name = "fuelLitersHandler" };
                collection.Add(fuelLitersHandler);
                AddParser(dataHandler, fuelLitersHandler, " R");
                // This return stops the percent handler from also being added in liters mode.
                return;
            }

            var fuelPercentsHandler = new SwiftElHandler { Name = "fuelPercentsHandler" };
            collection.Add(fuelPercentsHandler);
            AddParser(dataHandler, fuelPercentsHandler, " G");
        }
    }
}

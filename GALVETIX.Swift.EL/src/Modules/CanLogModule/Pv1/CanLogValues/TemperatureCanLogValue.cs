/*
 * Describes the temperature CAN-LOG value, labelled in C, with no extended type. By default it is
 * sent by threshold, with Threshold 100, condition Greater and divider XXXXX set in the
 * constructor.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class TemperatureCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Temperature; }
        }

        internal override CanLogEventExtendedTypes CanLogExtendedEventType
        {
            get { return CanLogEventExtendedTypes.None; }
        }

        public override string DividerDescription
        {
            get { return "C"; }
        }

        public TemperatureCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            Threshold = 100;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /// <summary>
        /// Adds temperatureHandler to the collection and registers a parser on dataHandler for the
        /// " I" tag, read as three decimal characters with 0 as the last argument.
        /// </summary>
        internal override void Add(SwiftElHandler dataHandler, ICollection<SwiftElContainer> collection)
        {
            var numberHandler = new SwiftElHandler { Name = "temperatureHandler" };
            collection.Add(numberHandler);
            AddParser(dataHandler, numberHandler, " I", TPackAlgorithm.Dec_3Char, 0);
        }
    }
}

/*
 * Describes the tacho driver-card-present CAN-LOG value: a plain event type with no extended type,
 * sent whenever the value changes.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class TachoStateDriverCardPresentCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.TachoStateDriverCardPresent; }
        }

        internal override CanLogEventExtendedTypes CanLogExtendedEventType
        {
            get { return CanLogEventExtendedTypes.None; }
        }

        public override string DividerDescription
        {
            get { return "km"; }
        }

        public TachoStateDriverCardPresentCanLogValue()
        {
            Trigger = SendTrigger.ByValueChange;
        }

        /// <summary>
        /// Adds a handler named tachoStateDriverCardPresentHandler to the collection and registers
        /// a parser on dataHandler for the " TA" tag, read as one decimal character with 0 as the
        /// last argument.
        /// </summary>
        internal override void Add(SwiftElHandler dataHandler, ICollection<SwiftElContainer> collection)
        {
            var numberHandler = new SwiftElHandler { Name = "tachoStateDriverCardPresentHandler" };
            collection.Add(numberHandler);
            AddParser(dataHandler, numberHandler, " TA", TPackAlgorithm.Dec_1Char, 0);
        }
    }
}

/*
 * Describes a CAN log value whose Add creates two handlers, each conditioned on received data
 * containing a tag string, adds both to the collection and returns the first. The constructor sets
 * the trigger to value change.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    [LocalizByResource("TachoStateCanLogValue")]
    public class TachoDriverNameCanLogValue : CanLogValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.TachographDriver1;
        internal override CanLogEventExtendedTypes CanLogExtededEventType => CanLogEventExtendedTypes.Time;

        public TachoDriverNameCanLogValue()
        {
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var handler1 = new SwiftElHandler {Name = "tachoStateDriver1CardPresentHandler"};
            collection.Add(handler1);

            // This class's AddParser ignores the read algorithm and offset and uses only the tag,
            // so Auto and 0 here have no effect.
            AddParser(handler1, " TB", TPackAlgorithm.Auto, 0);

            var handler2 = new SwiftElHandler { Name = "tachoStateDriver2CardPresentHandler" };
            collection.Add(handler2);
            AddParser(handler2, " TD", TPackAlgorithm.Auto, 0);

            // Both handlers are in the collection, but only the first is returned to the caller.
            return handler1;
        }

        protected override void AddParser(SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm, byte tagOffset)
        {
            handler.SwiftConditions.Add(new Conditions.SwiftElConditionRxDataHasStringWAutoInc() { Data = tag });
        }
    }
}

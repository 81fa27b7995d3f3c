/*
 * Watches received data for two driver-card tags and gives each its own named handler, which is
 * added to the caller's collection and fires when its tag appears in the data.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class TachoDriverNameCanLogValue : CanLogValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.TachographDriver1;
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => default(CanLogEventExtendedTypes);

        public TachoDriverNameCanLogValue()
        {
            // With ByValueChange, the value is sent only when it differs from the last one.
            Trigger = SendTrigger.ByValueChange;
        }

        internal override void Add(SwiftElHandler dataHandler, ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler driver1Container = new SwiftElHandler { Name = "tachoStateDriver1CardPresentHandler" };
            collection.Add(driver1Container);
            // The handler is in the collection before its condition is added, so it is registered
            // even though it starts out with no condition.
            AddParser(dataHandler, driver1Container, " TB", TPackAlgorithm.Dec_2Char, 0);

            SwiftElHandler driver2Container = new SwiftElHandler { Name = "tachoStateDriver2CardPresentHandler" };
            collection.Add(driver2Container);
            AddParser(dataHandler, driver2Container, " TD", TPackAlgorithm.Dec_2Char, 0);
        }

        protected override void AddParser(SwiftElHandler dataHandler, SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm, byte tagOffset)
        {
            // This override adds only the string-match condition and emits no read or store
            // instructions of its own.
            handler.SwiftConditions.Add(new SwiftElConditionRxDataHasStringWAutoInc { Data = tag });
        }
    }
}

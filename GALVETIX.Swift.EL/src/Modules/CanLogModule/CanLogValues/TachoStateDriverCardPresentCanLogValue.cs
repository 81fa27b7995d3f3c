/*
 * Describes the tachograph's driver-card-present state for the CAN log module. It sends on value
 * change. Add registers one handler that reads the " TA" key as a single decimal character.
 * Divider, threshold and condition are left at the base class's values.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    [LocalizByResource("TachoStateDriverCardPresentCanLogValue")]
    public class TachoStateDriverCardPresentCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.TachoStateDriverCardPresent;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription => "km";

        /// <summary>
        /// Only Trigger is set; divider, threshold and condition keep the base class's starting
        /// values.
        /// </summary>
        public TachoStateDriverCardPresentCanLogValue()
        {
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var tachoStateDriverCardPresentHandler =
                new SwiftElHandler() { Name = "tachoStateDriverCardPresentHandler" };
            collection.Add(tachoStateDriverCardPresentHandler);

            // The " TA" key is also parsed by the trip and vehicle mileage values, each with
            // different parser arguments.
            AddParser(tachoStateDriverCardPresentHandler, " TA", TPackAlgorithm.Dec_1Char);
            return tachoStateDriverCardPresentHandler;
        }
    }
}

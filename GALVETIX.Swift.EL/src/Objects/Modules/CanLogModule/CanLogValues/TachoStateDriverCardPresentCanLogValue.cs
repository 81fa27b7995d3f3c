/*
 * CanLog number value for driver card presence, sent on value change. Add creates one handler and
 * passes it to the inherited parser, which reads a one-character decimal field for the " TA" tag
 * with the tag offset left at its default. The other " TA" values in this folder share that tag
 * but pass their own offsets and read algorithm.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System.Collections.Generic;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
    [LocalizByResource("TachoStateDriverCardPresentCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class TachoStateDriverCardPresentCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.TachoStateDriverCardPresent; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get { return CanLogEventExtendedTypes.NA; }
        }

        public override string DividerDescription
        {
            get
            {
                return "km";
            }
        }

        public TachoStateDriverCardPresentCanLogValue()
        {
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler handler = new SwiftElHandler
            {
                Name = "tachoStateDriverCardPresentHandler",
            };
            collection.Add(handler);
            // Only two parser arguments are given, so the tag offset takes the default declared on
            // AddParser.
            AddParser(handler, " TA", TPackAlgorithm.Dec_1Char);
            return handler;
        }
    }
}

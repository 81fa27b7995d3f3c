/*
 * CanLog value sent on value change that builds two handlers, one per driver slot. Each handler is
 * gated on the received data containing its own tag: " TB" for the first, " TD" for the second.
 * The AddParser override replaces the inherited parser with a single string-match condition. Both
 * handlers go into the collection, but Add returns only the first.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Render;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
    [LocalizByResource("TachoStateCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class TachoDriverNameCanLogValue : CanLogValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.TachographDriver1; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get { return CanLogEventExtendedTypes.NA; }
        }

        public TachoDriverNameCanLogValue()
        {
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler handler1 = new SwiftElHandler
            {
                Name = "tachoStateDriver1CardPresentHandler",
            };

            collection.Add(handler1);
            // The literal 0 converts implicitly to TPackAlgorithm as its zero value; it has no
            // effect here because this AddParser does not use it.
            AddParser(handler1, " TB", 0);

            SwiftElHandler handler2 = new SwiftElHandler
            {
                Name = "tachoStateDriver2CardPresentHandler",
            };

            collection.Add(handler2);
            AddParser(handler2, " TD", 0);

            return handler1;
        }

        /// <summary>
        /// Uses only the tag: readAlgorithm and tagOffset are ignored, and no value-reading step is
        /// added beyond the condition on the received string.
        /// </summary>
        protected override void AddParser(SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm, byte tagOffset = 0)
        {
            handler.SwiftConditions.Add(new SwiftElConditionRxDataHasStringWAutoInc { Data = tag });
        }
    }
}

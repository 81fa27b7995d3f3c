/*
 * Describes the main state of special machinery as a flag set for the CAN log module. Unlike the
 * plain values, it reports the generic ExtendedValue event type and names its real kind through
 * CanLogSpecialMachineryMainState. The threshold is stored in the inherited uint m_threshold,
 * typed as CanLogSpecialMachineryMainStates, serialized as an XML attribute and localized under
 * its own resource key. Add parses the three-character " WA" key as eight hex characters.
 * AddFlgasToThreshold ORs flags into the threshold.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.ElContainers;
using LocalizByResourceAttribute = GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Main state of Special machinery - SC04
    /// </summary>
    [LocalizByResource("SpecialMachineryMainStateCanLogValue")]
    public class SpecialMachineryMainStateCanLogValue : CanLogEnumerableValue
    {

        /// <summary>
        /// ExtendedValue alone does not identify this value; it is read together with the extended
        /// type on the next line.
        /// </summary>
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.ExtendedValue;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => CanLogEventExtendedTypes.CanLogSpecialMachineryMainState;

        [XmlAttribute]
        [LocalizByResource("CanLogThrechold")]
        public CanLogSpecialMachineryMainStates Threshold
        {
            // Casting from uint returns the stored bits unchanged, whether or not they match a
            // named member.
            get => (CanLogSpecialMachineryMainStates) m_threshold;
            set
            {
                m_threshold = (uint) value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Builds the handler, adds it to the collection and returns it.
        /// </summary>
        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var specialMachineryMainStateHndlr = new SwiftElHandler() { Name = "SpecialMachineryMainStateHandler" };
            collection.Add(specialMachineryMainStateHndlr);
            AddParser(specialMachineryMainStateHndlr, " WA", TPackAlgorithm.Hex_8Char);
            return specialMachineryMainStateHndlr;
        }
        
        /// <summary>
        /// OR keeps existing flags and uses the setter, so a property-change notification is
        /// raised. A boxed value of an unrelated type throws on the unboxing cast.
        /// </summary>
        public override void AddFlgasToThreshold(object flag)
        {
            Threshold |= (CanLogSpecialMachineryMainStates) flag;
        }
        
    }


}

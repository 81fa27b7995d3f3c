/*
 * Describes the security state flags for the CAN log module. The threshold lives in the inherited
 * unsigned m_threshold field and is exposed as a CanLogSequrityStates enum, serialized as an XML
 * attribute, with a property-change notification on each set. Add registers one handler for its
 * key. AddFlgasToThreshold accumulates extra flags into the threshold.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using LocalizByResourceAttribute = GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Security states flags - SC03
    /// </summary>
    [SortByGroup(CanLogEnum.General), LocalizByResource("SecurityCanLogValue")]
    public class SecurityCanLogValue : CanLogEnumerableValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Security;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        [XmlAttribute]
        public CanLogSequrityStates Threshold
        {
            // The uint-to-enum cast preserves any bit combination, including ones with no named
            // member.
            get => (CanLogSequrityStates) m_threshold;
            set
            {
                m_threshold = (uint) value;
                OnPropertyChanged();
            }
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var securityFlagsHandler = new SwiftElHandler() { Name = "securityFlagsHandler" };
            collection.Add(securityFlagsHandler);
            // The key is " S", parsed as six hex characters.
            AddParser(securityFlagsHandler, " S", TPackAlgorithm.Hex_6Char);
            return securityFlagsHandler;
        }

        /// <summary>
        /// OR merges the flag into those already set and routes through the setter, so listeners
        /// are notified. A boxed value of an unrelated type makes the unboxing cast throw.
        /// </summary>
        public override void AddFlgasToThreshold(object flag)
        {
            Threshold |= (CanLogSequrityStates) flag;
        }

    }
}

/*
 * Describes the crash-control flag set for the CAN log module. The threshold is stored in the
 * inherited unsigned field m_threshold and exposed as a CanLogCrashControlStates enum, so
 * XmlSerializer writes it as an attribute by enum name. Each set raises a property-change
 * notification. Add registers one handler reading the " P" key as eight hex characters.
 * AddFlgasToThreshold merges further flags into the threshold through the same setter.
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
    /// Crash control - SC01
    /// </summary>
    [SortByGroup(CanLogEnum.General), LocalizByResource("CrashControlCanLogValue")]
    public class CrashControlCanLogValue : CanLogEnumerableValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.CrashControl;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        [XmlAttribute]
        public CanLogCrashControlStates Threshold
        {
            // Casting back from uint also returns bit combinations that have no named member,
            // unchanged.
            get => (CanLogCrashControlStates) m_threshold;
            set
            {
                m_threshold = (uint) value;
                OnPropertyChanged();
            }
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var crashFlagsHandler = new SwiftElHandler(){Name = "crashFlagsHandler"};
            collection.Add(crashFlagsHandler);
            AddParser(crashFlagsHandler, " P", TPackAlgorithm.Hex_8Char);
            return crashFlagsHandler;
        }

        /// <summary>
        /// Bitwise OR keeps the flags already set, so adding a flag twice changes nothing. A boxed
        /// value of an unrelated type makes the unboxing cast throw InvalidCastException.
        /// </summary>
        public override void AddFlgasToThreshold(object flag)
        {
            Threshold |= (CanLogCrashControlStates) flag;
        }

    }
}

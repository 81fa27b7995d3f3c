/*
 * Describes the security flags value. Its threshold is the base's uint m_threshold, seen as
 * CanLogSequrityStates flags. AddFlgasToThreshold merges single flags into it. Add registers one
 * handler that parses code " S". It has the same structure as the crash-control value, but with a
 * different flags enum, code and packing, and it sorts under CanLogEnum.General.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
    #region SecurityCanLogValue

    [LocalizByResource("SecurityCanLogValue")]
    [SortByGroup(CanLogEnum.General)]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class SecurityCanLogValue : CanLogEnumerableValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Security; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // No extended type goes with Security, so zero is returned.
                return 0;
            }
        }

        [XmlAttribute]
        public CanLogSequrityStates Threshold
        {
            // The getter casts the stored uint to the flags enum, and the setter casts it back and
            // raises the change event. This keeps m_threshold as the single storage.
            get { return (CanLogSequrityStates)m_threshold; }
            set
            {
                m_threshold = (uint)value; OnPropertyChanged("Threshold");
            }
        }

        /// <summary>
        /// The code is " S". It is parsed with Hex_6Char, six hex characters, which is up to 24
        /// flag bits.
        /// </summary>
        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            // The handler is put into the collection before its parser is attached, and that same
            // instance is returned.
            SwiftElHandler container = (new SwiftElHandler() { Name = "securityFlagsHandler" });
            collection.Add(container);
            AddParser(container, " S", Enums.TPackAlgorithm.Hex_6Char);
            return container;
        }

        public override void AddFlgasToThreshold(object flag)
        {
            // The flag is ORed in through the setter, so bits build up and are never cleared here.
            // For example, 0x2 then 0x8 gives 0xA. The argument must unbox to
            // CanLogSequrityStates, or the cast throws InvalidCastException.
            Threshold |= (CanLogSequrityStates)flag;
        }
    }
    #endregion
}

/*
 * Describes the special-machinery main-state value. It is the only value in this module whose
 * event type is ExtendedValue, and it names its actual kind through
 * CanLogSpecialMachineryMainState in the extended type. Its threshold is the base's uint
 * m_threshold, seen as CanLogSpecialMachineryMainStates flags, and flags are merged in one at a
 * time. Add registers a handler for the three-character code " WA" with Hex_8Char packing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
    #region SpecialMachineryMainStateCanLogValue

    [LocalizByResource("SpecialMachineryMainStateCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class SpecialMachineryMainStateCanLogValue : CanLogEnumerableValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get
            {
                // ExtendedValue is paired with the extended type below; every other value in this
                // module returns a concrete event type and a zero extended type.
                return CanLogEventTypes.ExtendedValue;
            }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // This is the only non-zero extended type returned by the values in this module.
                return CanLogEventExtendedTypes.CanLogSpecialMachineryMainState;
            }
        }

        [XmlAttribute]
        [LocalizByResource("CanLogThrechold")]
        public CanLogSpecialMachineryMainStates Threshold
        {
            get { return (CanLogSpecialMachineryMainStates)m_threshold; }
            set
            {
                // The enum is stored as uint in the base field, and the change event is raised
                // after the store.
                m_threshold = (uint)value;
                OnPropertyChanged("Threshold");
            }
        }

        /// <summary>
        /// Like the other values, this handler is added to the collection and the same instance,
        /// which carries the parser, is returned.
        /// </summary>
        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler container = new SwiftElHandler() { Name = "SpecialMachineryMainStateHandler" };
            collection.Add(container);
            // " WA" is the only three-character code among these values; the other codes are a
            // space and one letter.
            AddParser(container, " WA", Enums.TPackAlgorithm.Hex_8Char);
            return container;
        }

        public override void AddFlgasToThreshold(object flag)
        {
            // Flags are ORed in, so adding the same flag twice leaves Threshold unchanged. The
            // argument must unbox to CanLogSpecialMachineryMainStates.
            Threshold |= (CanLogSpecialMachineryMainStates)flag;
        }

    }
    #endregion
}

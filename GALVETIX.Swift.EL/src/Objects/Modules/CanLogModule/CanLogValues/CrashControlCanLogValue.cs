/*
 * Describes the crash-control flags value. It keeps a flags threshold in the base's uint
 * m_threshold and exposes it as CanLogCrashControlStates. Flags can be merged in one at a time.
 * Its handler parses code " P" with Hex_8Char. The SortByGroup attribute places it under
 * CanLogEnum.General.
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
    #region CrashControlCanLogValue

    [LocalizByResource("CrashControlCanLogValue")]
    [SortByGroup(CanLogEnum.General)]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class CrashControlCanLogValue : CanLogEnumerableValue
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.CrashControl; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get
            {
                // No extended type goes with CrashControl, so the zero enum value is returned.
                return 0;
            }
        }

        [XmlAttribute]
        public CanLogCrashControlStates Threshold
        {
            // The getter reinterprets the stored uint as the flags enum. The setter stores the
            // value back as uint and raises the change event, so m_threshold is the only storage.
            get { return (CanLogCrashControlStates)m_threshold; }
            set
            {
                m_threshold = (uint)value; OnPropertyChanged("Threshold");
            }
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler container = (new SwiftElHandler() { Name = "crashFlagsHandler" });
            collection.Add(container);
            // This value and the special-machinery value use Hex_8Char, while security uses
            // Hex_6Char.
            AddParser(container, " P", Enums.TPackAlgorithm.Hex_8Char);
            return container;
        }

        public override void AddFlgasToThreshold(object flag)
        {
            // ORs the flag in through the Threshold setter, so flags build up and a repeated flag
            // changes nothing. For example, 0x1 followed by 0x4 gives 0x5. The argument is unboxed
            // to CanLogCrashControlStates, so a boxed value of an unrelated type throws
            // InvalidCastException.
            Threshold |= (CanLogCrashControlStates)flag;
        }
    }
    #endregion
}

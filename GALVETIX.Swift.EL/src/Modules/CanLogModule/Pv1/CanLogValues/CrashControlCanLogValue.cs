/*
 * Configures the crash-control CAN log entry as an enumerable value whose threshold is a set of
 * CanLogCrashControlStates flags. Threshold stores the enum as a uint in the inherited m_threshold
 * and raises a change notification. AddFlagsToThreshold ORs further flags into it through that
 * same setter. Add creates one handler and passes it to AddParser with marker ' P' and
 * eight-character hex packing.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class CrashControlCanLogValue : CanLogEnumerableValue
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.CrashControl;

        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        [XmlAttribute]
        public CanLogCrashControlStates Threshold
        {
            get
            {
                // Casts the stored uint back to the enum unchanged. A combined value with no
                // single named member is still returned as that combination.
                return (CanLogCrashControlStates)m_threshold;
            }
            set
            {
                m_threshold = (uint)value;
                // Raised on every assignment, including each OR made by AddFlagsToThreshold.
                OnPropertyChanged("Threshold");
            }
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            var crashFlagsHandler = new SwiftElHandler { Name = "crashFlagsHandler" };
            collection.Add(crashFlagsHandler);
            // Hex_8Char packing is used for this flag value, in contrast to the decimal packing
            // used by the number values.
            AddParser(dataHandler, crashFlagsHandler, " P", TPackAlgorithm.Hex_8Char);
        }

        public override void AddFlagsToThreshold(object flag)
        {
            // flag is unboxed to CanLogCrashControlStates, so it must box that enum or its
            // underlying type, or an InvalidCastException is thrown. For example, adding flag A
            // and then flag B leaves Threshold as A | B.
            Threshold |= (CanLogCrashControlStates)flag;
        }
    }
}

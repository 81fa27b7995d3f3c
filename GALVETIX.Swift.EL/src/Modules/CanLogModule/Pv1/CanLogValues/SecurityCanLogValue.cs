/*
 * Configures the security CAN log entry as an enumerable value whose threshold is a set of
 * CanLogSecurityStates flags. Threshold keeps the enum as a uint in the inherited m_threshold and
 * raises a change notification on each set. AddFlagsToThreshold ORs a further flag into it. Add
 * registers one handler with marker ' S' and six-character hex packing.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class SecurityCanLogValue : CanLogEnumerableValue
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Security;

        /// <summary>
        /// None means that Security alone names this event.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        [XmlAttribute]
        public CanLogSecurityStates Threshold
        {
            get
            {
                // The stored uint is cast back unchanged, so a combination of flags comes back as
                // that combination.
                return (CanLogSecurityStates)m_threshold;
            }
            set
            {
                m_threshold = (uint)value;
                // Fires on every set, including each call to AddFlagsToThreshold.
                OnPropertyChanged("Threshold");
            }
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            var securityFlagsHandler = new SwiftElHandler { Name = "securityFlagsHandler" };
            collection.Add(securityFlagsHandler);
            // Hex_6Char is used here, where crash control and special machinery use Hex_8Char.
            AddParser(dataHandler, securityFlagsHandler, " S", TPackAlgorithm.Hex_6Char);
        }

        public override void AddFlagsToThreshold(object flag)
        {
            // flag must box CanLogSecurityStates or its underlying type, otherwise the unbox
            // throws InvalidCastException. Flags that are already set stay set after the OR.
            Threshold |= (CanLogSecurityStates)flag;
        }
    }
}

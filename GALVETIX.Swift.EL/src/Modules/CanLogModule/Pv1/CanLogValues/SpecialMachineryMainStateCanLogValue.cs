/*
 * Configures a CAN log entry for the special-machinery main state as an enumerable value with flag
 * threshold CanLogSpecialMachineryMainStates. It is the only value in this group that reports
 * through ExtendedValue with a non-None extended type. Threshold stores the enum as a uint in
 * m_threshold, and AddFlagsToThreshold ORs flags into it. Add registers one handler with the
 * two-letter marker ' WA' and Hex_8Char packing.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class SpecialMachineryMainStateCanLogValue : CanLogEnumerableValue
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.ExtendedValue;

        /// <summary>
        /// This pairs with the ExtendedValue main type. Both values are needed to identify this
        /// entry, since the main type alone is the general ExtendedValue.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.CanLogSpecialMachineryMainState;

        /* ----------------------------------  -------------------------------- */
        [XmlAttribute]
        public CanLogSpecialMachineryMainStates Threshold
        {
            get
            {
                // Returns the stored uint as the enum without any check.
                return (CanLogSpecialMachineryMainStates)m_threshold;
            }
            set
            {
                m_threshold = (uint) value;
                // Change notification is raised on every assignment, including ORs made through
                // AddFlagsToThreshold.
                OnPropertyChanged("Threshold");
            }
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            var dataMainStateHandler = new SwiftElHandler { Name = "SpecialMachineryMainStateHandler" };
            collection.Add(dataMainStateHandler);
            // ' WA' is the one marker in this group made of two letters after the space.
            AddParser(dataHandler, dataMainStateHandler, " WA", TPackAlgorithm.Hex_8Char);
        }
        
        public override void AddFlagsToThreshold(object flag)
        {
            // The unbox requires a boxed CanLogSpecialMachineryMainStates or its underlying type,
            // otherwise InvalidCastException is thrown.
            Threshold |= (CanLogSpecialMachineryMainStates) flag;
        }
    }
}

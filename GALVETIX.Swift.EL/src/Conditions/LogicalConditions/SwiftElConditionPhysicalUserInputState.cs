/*
 * Defines an event condition that compares a physical user input state. The constructor fixes
 * Operand1 at 113 and Operation at Equal, and Operand2 carries a byte-sized PuiState, starting at
 * Press. The condition is allowed in the physical user input and handlers pool collections.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     When you press the button
    /// </summary>
    [ElGroup(ElGroup.Events, ElGroup.PinsAndKeysEvents)]
    [ElItemLocalization(ElCulture.En, "When you press the radio MOTOTRBO")]
    [ElItemLocalization(ElCulture.Ru, "При нажатии кнопки радиостанции MOTOTRBO")]
    [AllowInSwiftEventCollection(typeof (SwiftPhysicalUserInputHandlersCollection),
        typeof (SwiftElHandlersPoolCollection))]
    [XmlType(TypeName = "If_PUI_State")]
    public class SwiftElConditionPhysicalUserInputState : SwiftElConditionBaseLogical
    {
        public SwiftElConditionPhysicalUserInputState()
        {
            Operand1 = 113;
            State = PuiState.Press;
            Operation = SwiftLogicalConditionID.Equal;
        }

        /// <summary>
        ///     Defines the State.
        /// </summary>
        [XmlAttribute("PuiState")]
        public PuiState State
        {
            // Only the low byte of Operand2 is read back as the state.
            get { return (PuiState)(byte)Operand2; }
            set
            {
                Operand2 = (byte)value;
                // The notification carries the name "PuiState", which matches the XML attribute
                // name, not the property name State.
                OnPropertyChanged("PuiState");
            }
        }
    }
}

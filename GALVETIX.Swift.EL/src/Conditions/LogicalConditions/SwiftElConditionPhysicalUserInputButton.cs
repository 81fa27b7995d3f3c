/*
 * Defines an event condition that compares a physical user input button. The constructor fixes
 * Operand1 at 112 and Operation at Equal, and Operand2 carries the chosen ButtonControlOpcode. The
 * class attributes allow it in the physical user input and handlers pool collections.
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
    [XmlType(TypeName = "If_PUI_Button")]
    public class SwiftElConditionPhysicalUserInputButton : SwiftElConditionBaseLogical
    {
        public SwiftElConditionPhysicalUserInputButton()
        {
            Operand1 = 112;
            // The default button is set through the property, so Operand2 is filled and a change
            // is raised during construction.
            Button = ButtonControlOpcode.BttnOn_Off;
            Operation = SwiftLogicalConditionID.Equal;
        }
        /// <summary>
        ///     Defines the Button.
        /// </summary>
        [XmlAttribute(AttributeName = "PuiButton")]
        public ButtonControlOpcode Button
        {
            // The getter reads only the low 16 bits of Operand2, so only opcodes that fit a ushort
            // round-trip.
            get { return (ButtonControlOpcode)(ushort)Operand2; }
            set
            {
                Operand2 = (ushort)value;
                OnPropertyChanged();
            }
        }
    }
}

/*
 * Defines two XML-serialized "If" conditions. The first compares a global variable with a
 * constant, and the second compares two global variables. Both keep their operands in the base
 * class's uint fields Operand1 and Operand2, and their typed properties cast to and from those
 * fields. Each setter raises a property-change notification. Only the variable-versus-variable
 * form overrides RenderParameters with its own byte layout.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    [XmlType(TypeName = "If")]
    [ElGroup(ElGroup.Conditions, ElGroup.ObsoleteConditions)]
    [ElItemLocalization(ElCulture.En, "Comparison of the Global Variable with the specified value")]
    [ElItemLocalization(ElCulture.Ru, "Сравнение Глобальной Переменной с указанным значением")]
    public class SwiftElConditionLogical : SwiftElConditionBaseLogical
    {
        [XmlAttribute("Variable")]
        public TGlobalVariable FirstOperand
        {
            // The cast accepts any stored uint, so a number that matches no TGlobalVariable member
            // still comes back as an enum value.
            get { return (TGlobalVariable)Operand1; }
            set
            {
                Operand1 = (uint)value;
                OnPropertyChanged();
                // Validation of the enum value runs after the change notification has already been
                // raised.
                OnValidated(ValidateEnumPropAttributes("FirstOperand", value));
            }
        }

        [XmlAttribute("Value")]
        public uint SecondOperand
        {
            // This is a plain constant, not a variable index, and it is written to the "Value" XML
            // attribute.
            get { return Operand2; }
            set
            {
                Operand2 = value;
                OnPropertyChanged();
            }
        }
    }

    [XmlType(TypeName = "If_GlovalVariable")]
    [ElGroup(ElGroup.Conditions, ElGroup.ObsoleteConditions)]
    [ElItemLocalization(ElCulture.En, "A comparison of the two Global Variables")]
    [ElItemLocalization(ElCulture.Ru, "Сравнение значений двух Глобальных Переменных")]
    public class SwiftElConditionLogicalGVar : SwiftElConditionBaseLogical
    {
        [XmlAttribute("Variable")]
        public TGlobalVariable FirstOperand
        {
            get { return (TGlobalVariable)Operand1; }
            set
            {
                Operand1 = (uint)value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute("Variable2")]
        public TGlobalVariable SecondOperand
        {
            get { return (TGlobalVariable)Operand2; }
            set
            {
                Operand2 = (uint)value;
                OnPropertyChanged();
            }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            // Bit 0x10 is ORed over the operation code to mark the variable-to-variable form. For
            // example, Operation 2 gives 0x12, and 0x92 when not last.
            var opByte = (byte)((byte)Operation | 0x10);

            // The 0x80 bit is set on every condition except the last one in the list.
            if (!islast)
                opByte |= 0x80;

            stream.WriteByte(opByte);

            // The operands are written after the header byte, Operand1 first and then Operand2.
            SwiftFormatter.PackU32var(stream, Operand1);
            SwiftFormatter.PackU32var(stream, Operand2);
        }
    }
}

using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.ArithmeticFunctions
{
    /// <summary>
    /// A bit operation on a global variable; the bit (or mask) is given as a constant.
    /// </summary>
    [ElItemLocalization(ElCulture.En, @"Bit operations with Global Variables", "")]
    [ElItemLocalization(ElCulture.Ru, @"Битовые операции с Глобальными Переменными", "")]
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
    [XmlType(TypeName = @"BitArithmetic_WConst")]
    public class SwiftElFuncBitArithmeticWConst : SwiftElFuncArithmetic
    {
        private BitArithmeticWConst m_action;
        /// <summary>
        /// Holds a bit number for the bit actions and a mask for the mask actions.
        /// </summary>
        private uint m_bit;

        [XmlAttribute]
        public BitArithmeticWConst Action
        {
            get { return m_action; }
            set
            {
                m_action = value;
                OnPropertyChanged("Action");
            }
        }

        [XmlAttribute]
        public uint Bit
        {
            get { return m_bit; }
            set
            {
                m_bit = value;
                OnPropertyChanged("Bit");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            // The header carries the operation type and action code. Bit follows it, packed by
            // PackU32var, while the variable form writes a single byte instead.
            RenderHeader(stream, ArithmeticType.BitArithmeticWConst, (byte)Action);
            SwiftFormatter.PackU32var(stream, Bit);
        }
    }
}

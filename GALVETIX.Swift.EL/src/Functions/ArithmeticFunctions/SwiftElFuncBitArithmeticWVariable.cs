using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.ArithmeticFunctions
{
    /// <summary>
    /// A bit operation on a global variable; the bit (or mask) is given as another global variable.
    /// </summary>
    [ElItemLocalization(ElCulture.En, @"Bit operations with Global Variables", "")]
    [ElItemLocalization(ElCulture.Ru, @"Битовые операции с Глобальными Переменными", "")]
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
    [XmlType(TypeName = @"BitArithmetic_WVariable")]
    public class SwiftElFuncBitArithmeticWVariable : SwiftElFuncArithmetic
    {
        /// <summary>
        /// The same codes as the constant form, BitArithmeticWConst.
        /// </summary>
        public enum BitArithmeticWVariable : byte
        {
            /// <summary>
            /// Member order fixes the codes 0 to 5 that go into the header. They must match
            /// BitArithmeticWConst, so do not reorder or insert members.
            /// </summary>
            SetBit,
            ResetBit,
            ToggleBit,
            SetBitsMask,
            ResetBitsMask,
            ToggleBitsMask
        }

        private BitArithmeticWVariable m_action;
        /// <summary>
        /// Names the variable whose run-time value is used as the bit number or mask.
        /// </summary>
        private TGlobalVariable m_bit;

        [XmlAttribute]
        public BitArithmeticWVariable Action
        {
            get { return m_action; }
            set
            {
                m_action = value;
                OnPropertyChanged("Action");
            }
        }

        [XmlAttribute]
        public TGlobalVariable Bit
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
            RenderHeader(stream, ArithmeticType.BitArithmeticWVariable, (byte)Action);
            // The variable ID is written as one byte, so TGlobalVariable values must fit in a
            // byte.
            stream.WriteByte((byte)Bit);
        }
    }
}

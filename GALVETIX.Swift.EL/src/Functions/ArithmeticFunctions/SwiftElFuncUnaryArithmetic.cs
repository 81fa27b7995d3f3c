using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Functions.ArithmeticFunctions
{
    /// <summary>
    /// An operation on a global variable with no operand.
    /// </summary>
    [ElItemLocalization(ElCulture.En, @"Unary operations with Global Variables", "")]
    [ElItemLocalization(ElCulture.Ru, @"Унарные операции с Глобальными Переменными", "")]
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
    [XmlType(TypeName = @"Arithmetic_Unary")]
    public class SwiftElFuncUnaryArithmetic : SwiftElFuncArithmetic
    {
        /// <summary>
        /// No file gives the codes; they are numbered in the order the callers use them. 3 bits.
        /// </summary>
        public enum TUnaryArithmetic : byte
        {
            Reset,
            Inc,
            Dec,
            InvalidValue
        }

        private TUnaryArithmetic m_action;

        [XmlAttribute]
        public TUnaryArithmetic Action
        {
            get { return m_action; }
            set
            {
                m_action = value;
                OnPropertyChanged("Action");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            RenderHeader(stream, ArithmeticType.Unary, (byte)Action);
        }
    }
}

/*
 * Writes an arithmetic action whose operand is a second global variable, not a constant. Action
 * holds the operation and Param holds the operand variable, and each setter raises a
 * property-changed notification. RenderParameters writes the function id with 0x40 set, then the
 * target variable and action in the same packed layout as the constant form, then the operand
 * variable's number.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Enums.GlobalVariable;


namespace GALVETIX.Swift.EL.Functions.ArithmeticFunctions
{
    [ElItemLocalization(ElCulture.En, @"Operation using the values of Global Variables", "")]
    [ElItemLocalization(ElCulture.Ru, @"Операции с использованием двух Глобальных Переменных", "")]
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
    [XmlType(TypeName = @"Arithmetic_WVariable")]
    public class SwiftElFuncArithmeticWVariable : SwiftElFuncArithmetic
    {
        #region Nested types

        /// <summary>
        /// These are the same eight values as the constant form. The range 0 to 7 must hold,
        /// because RenderParameters stores Action in the top three bits of a byte.
        /// </summary>
        public enum TArithmeticWVariable : byte
        {
            Set,
            Inc,
            Dec,
            LogicalAnd,
            LogicalOr,
            LogicalXor,
            Mult,
            Div
        }

        #endregion
        
        #region Fields

        private TArithmeticWVariable m_action;
        private TGlobalVariable m_param;

        #endregion
        #region Properties
        [XmlAttribute]
        public TArithmeticWVariable Action
        {
            get { return m_action; }
            set { m_action = value; OnPropertyChanged(@"Action"); }
        }

        [XmlAttribute("Parameter")]
        public TGlobalVariable Param
        {
            get { return this.m_param; }
            set { this.m_param = value; OnPropertyChanged(@"Param"); }
        }

        #endregion
        #region Methods

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | 0x40));
            // Index 31 is the escape value, so Variable 31 writes 31 with the action bits, then 0.
            if ((byte)base.Variable < 31)
                stream.WriteByte((byte)((byte)base.Variable | (byte)Action << 5));
            else
            {
                stream.WriteByte((byte)(31 | (byte)Action << 5));
                stream.WriteByte((byte)((byte)base.Variable - 31));
            }
            // The operand variable is written as its enum number, widened through int to UInt32
            // and passed to SwiftFormatter.PackU32var, in the same way as the constant in the
            // constant form.
            SwiftFormatter.PackU32var(stream, (UInt32)(int)Param);
        }

        #endregion
    }
}

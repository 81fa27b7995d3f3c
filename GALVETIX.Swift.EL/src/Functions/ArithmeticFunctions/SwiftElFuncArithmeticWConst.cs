/*
 * Writes an arithmetic action that applies a constant to a global variable. Action holds the
 * operation and Param holds the constant, and each setter raises a property-changed notification.
 * RenderParameters emits the function byte, then the variable index packed with the action, then
 * the constant.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.Backbone;


namespace GALVETIX.Swift.EL.Functions.ArithmeticFunctions
{
    [ElItemLocalization(ElCulture.En, @"Operations with numerical values of Global Variables", "")]
    [ElItemLocalization(ElCulture.Ru, @"Операции с числовыми значениями Глобальных Переменных", "")]
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
    [XmlType(TypeName = @"Arithmetic_WValue")]
    public class SwiftElFuncArithmeticWConst : SwiftElFuncArithmetic
    {
        #region Nested types

        /// <summary>
        /// Members run from 0 to 7, which fits the three bits RenderParameters shifts into the top
        /// of a byte. A ninth member would not fit.
        /// </summary>
        public enum TArithmeticWConst : byte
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

        private TArithmeticWConst _action;
        private uint _param;

        #endregion
        #region Properties
        [XmlAttribute]
        public TArithmeticWConst Action
        {
            get { return this._action; }
            set { this._action = value; OnPropertyChanged(@"Action"); }
        }

        [XmlAttribute("Value")]
        public uint Param
        {
            get { return this._param; }
            set { this._param = value; OnPropertyChanged(@"Param"); }
        }

        #endregion
        #region Methods

        public override void RenderParameters(Stream stream)
        {
            // The function id is written with 0x20 ORed in.
            stream.WriteByte((byte)((byte)FunID | 0x20));
            // Indexes 0 to 30 share one byte with the action, the index in the low five bits and
            // the action in the top three, so Variable 5 with Inc gives 5 | 1<<5 = 37. Index 31
            // and above writes 31 as a marker, followed by the remainder: Variable 40 with Dec
            // gives 95, then 9.
            if ((byte)base.Variable < 31)
                stream.WriteByte((byte)((byte)base.Variable | (byte)Action << 5));
            else
            {
                stream.WriteByte((byte)(31 | (byte)Action << 5));
                stream.WriteByte((byte)((byte)base.Variable - 31));
            }
            // The constant comes last and is written through SwiftFormatter.PackU32var.
            SwiftFormatter.PackU32var(stream, Param);

        }

        #endregion
    }
}

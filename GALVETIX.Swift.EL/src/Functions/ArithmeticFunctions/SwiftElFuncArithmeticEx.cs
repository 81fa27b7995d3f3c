/*
 * An arithmetic action on a writable global variable whose operand is a parameter.
 * RenderParameters chooses the encoding by whether Param holds a literal value: a literal gives
 * the WConst header followed by the packed number, and any other operand gives the WVariable
 * header followed by the operand's own rendering. The base class's RenderHeader writes the
 * function byte and the variable-and-action byte.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.ArithmeticFunctions
{
    /// <summary>
    /// An operation on a global variable whose operand is a parameter: a literal renders as the
    /// constant form, any other source as the variable form.
    /// </summary>
    [ElItemLocalization(ElCulture.En, @"Operations with Global Variables", "")]
    [ElItemLocalization(ElCulture.Ru, @"Операции с Глобальными Переменными", "")]
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
    [XmlType(TypeName = @"Arithmetic_Ex")]
    public class SwiftElFuncArithmeticEx : SwiftElFuncArithmetic
    {
        /// <summary>
        /// The same eight codes as the constant and variable forms (3 bits); Add and Sub take the
        /// codes of Inc and Dec there.
        /// </summary>
        public enum ArithmeticWVariable : byte
        {
            /// <summary>
            /// The member order gives the codes 0–7 that RenderHeader places in bits 5–7 of the
            /// variable byte, so reordering changes the encoded action. For example, Sub (2) on
            /// variable 5 gives 5 | 2 &lt;&lt; 5 = 69.
            /// </summary>
            Set,
            Add,
            Sub,
            LogicalAnd,
            LogicalOr,
            LogicalXor,
            Mult,
            Div
        }

        private ArithmeticWVariable m_action;
        /// <summary>
        /// A new function starts with the literal 0, so it renders in the constant form until Param
        /// is replaced.
        /// </summary>
        private SwiftElParam m_param = new SwiftElParam { ParamValue = 0u };

        public SwiftElFuncArithmeticEx()
        {
            // The setter repeats this call, so each replacement parameter goes through the same
            // step.
            ResetProperty(m_param, "Param", this);
        }

        [XmlAttribute]
        public ArithmeticWVariable Action
        {
            get { return m_action; }
            set
            {
                m_action = value;
                OnPropertyChanged("Action");
            }
        }

        public SwiftElParam Param
        {
            get { return m_param; }
            set
            {
                m_param = value;
                ResetProperty(m_param, "Param", this);
                OnPropertyChanged("Param");
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            // Rendering reads Param without checking it, so a missing operand is reported only
            // here.
            if (Param == null)
                result.NestedValidation(new ValidationPropertyInfo("Param", ValidationResults.Invalid, Properties.Resources.Validation_MustHaveValue));
            else
                result.NestedValidation(new ValidationPropertyInfo("Param", Param.Validate()));
            return result;
        }

        public override void RenderParameters(Stream stream)
        {
            // A parameter that has a value is written as a number with PackU32var; otherwise the
            // parameter writes its own reference.
            if (Param.ParamValue.HasValue)
            {
                RenderHeader(stream, ArithmeticType.WConst, (byte)Action);
                SwiftFormatter.PackU32var(stream, Param.ParamValue.Value);
            }
            else
            {
                RenderHeader(stream, ArithmeticType.WVariable, (byte)Action);
                Param.RenderParameters(stream);
            }
        }
    }
}

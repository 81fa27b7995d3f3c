using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.Validation;
using BackBone = GALVETIX.Swift.Backbone;
using static GALVETIX.Swift.EL.Objects.Validation.ValidationExtensions;
using static GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionBaseLogical;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     Conditions Based Status
    /// </summary>
    [ElGroup(Attributes.ElGroup.Conditions, Attributes.ElGroup.ConditionsForData)]
    [ElItemLocalization(Attributes.ElCulture.En, "A comparison of the Global Variable")]
    [ElItemLocalization(Attributes.ElCulture.Ru, "Сравнение значения Глобальной Переменной")]
    [XmlType(TypeName = "If_Global_Variable")]
    public class SwiftElConditionGlobalLogical : SwiftElCondition
    {
        #region Public members

        /// <summary>
        ///     Condition building of the first class in type logic
        /// </summary>
        public SwiftElConditionGlobalLogical()
        {
            // Both operands are created up front so that rendering never has to deal with a null
            // operand on a new object; the setters also take ownership by setting the parent and
            // owner name.
            FirstOperand = new SwiftElParam();
            SecondOperand = new SwiftElParam();
        }

        #endregion

        #region Public properties

        private SwiftLogicalConditionID m_conditionId = SwiftLogicalConditionID.Equal;
        /// <summary>
        ///     Logical condition identifier
        /// </summary>
        [XmlAttribute]
        public SwiftLogicalConditionID Operation
        {
            get => m_conditionId;
            set
            {
                m_conditionId = value;
                OnPropertyChanged(nameof(Operation));
                OnValidated(ValidateConditionId());
            }
        }

        /// <summary>
        /// Typed as the variable parameter, while SecondOperand allows a constant or a variable.
        /// </summary>
        private SwiftElVarParam m_firstOperand = null;

        /// <summary>
        /// First operand
        /// </summary>
        public SwiftElVarParam FirstOperand
        {
            get => m_firstOperand;
            set
            {
                m_firstOperand = value;
                // The null check lets XML deserialization assign null without failing; rendering
                // still requires both operands to be set.
                if (!object.Equals(m_firstOperand, null))
                {
                    m_firstOperand.OwnerPropertyName = nameof(FirstOperand);
                    m_firstOperand.SetParent(this);
                }
            }
        }

        private SwiftElParam m_secondOperand = null;

        /// <summary>
        /// Second operand
        /// </summary>
        public SwiftElParam SecondOperand
        {
            get => m_secondOperand;
            set
            {
                m_secondOperand = value;
                if (!object.Equals(m_secondOperand, null))
                {
                    m_secondOperand.OwnerPropertyName = nameof(SecondOperand);
                    m_secondOperand.SetParent(this);
                }
            }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Validation "core"
        /// </summary>    
        protected virtual ValidationInfo ValidateConditionId()
        {
            // Catches numeric values with no named member that arrive through XML or a cast.
            if (!Enum.IsDefined(typeof(SwiftLogicalConditionID), Operation))
                return new ValidationPropertyInfo(nameof(Operation), ValidationResults.InternalError,
                    Properties.Resources.Validation_InvalidEnumValue);

            return new ValidationPropertyInfo(nameof(Operation), ValidationResults.Success, null);
        }

        #endregion
        #region Overriden
        /// <summary>
        /// Check the integrity
        /// </summary>    
        /// <returns>Result of check in the format Failure / Success + debug information (string)</returns>
        public override ValidationObjectInfo Validate()
        {
            var res = base.Validate();
            res.NestedValidation(ValidateConditionId());
            return res;
        }

        /// <summary>
        /// Rendering part. Used for binary serialization and data transfer for
        /// transfer settings.
        /// </summary>
        /// <param name="stream">
        /// The stream.
        /// </param>
        /// <param name="islast">
        /// The islast.
        /// </param>
        public override void RenderParameters(Stream stream, bool islast)
        {
            // Unlike the base class, this renders the logical operation code, which overlaps the
            // 0x20 to 0x2B block of SwiftConditionID.
            byte ch0 = (byte)m_conditionId;

            if (!islast)
                ch0 |= 0x80; // c-xxxxxx if the current condition is not the last in the list

            // Bit 4 marks a variable second operand; because the operation codes 0x20 to 0x2B
            // already leave it clear, it can be set without changing the operation.
            if (!m_secondOperand.ParamValue.HasValue)
                ch0 |= 0x010; // bit 4 set if the second operand is a variable

            // Both operands are encoded before the first byte is written, so a failure while
            // encoding leaves the stream untouched.
            uint firstOprand = this.m_firstOperand.ToUint();
            uint secondOperand = this.m_secondOperand.ToUint();

            stream.WriteByte(ch0);
            BackBone.SwiftFormatter.PackU32var(stream, firstOprand);
            BackBone.SwiftFormatter.PackU32var(stream, secondOperand);
        }
        #endregion
    }
}

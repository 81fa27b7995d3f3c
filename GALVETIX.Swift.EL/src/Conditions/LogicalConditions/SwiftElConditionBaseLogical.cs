using System.IO;
using System.Xml.Serialization;
using static GALVETIX.Swift.EL.Objects.Validation.ValidationExtensions;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     Behind the logical base class to date
    /// </summary>
    public abstract class SwiftElConditionBaseLogical : SwiftElCondition
    {
        /// <summary>
        ///     Identifier logical operation
        /// </summary>
        public enum SwiftLogicalConditionID: byte
        {
            // Comparison conditions
            // cccccs - ccccc - kind of condition s - single byte or double
            /// <summary>
            /// ==
            /// </summary>
            Equal = 0x20,
            /// <summary>
            /// !=
            /// </summary>
            NotEqual = 0x21,
            /// <summary>
            /// &gt;= 
            /// </summary>
            GreaterOrEqual = 0x22,
            /// <summary>
            /// &lt;=
            /// </summary>
            LessOrEqual = 0x23,
            /// <summary>
            /// &gt;
            /// </summary>
            Greater = 0x24,
            /// <summary>
            /// &lt;
            /// </summary>
            Less = 0x25,
            // Logical conditions
            // cccccs - ccccc - kind of condition s - single byte or double
            /// <summary>
            /// &amp;&amp; - And
            /// </summary>
            And = 0x26,
            /// <summary>
            /// &amp;! - And not
            /// </summary>
            NotAnd = 0x27,
            /// <summary>
            /// || - Or
            /// </summary>
            Or = 0x28,
            /// <summary>
            /// |! - Or not
            /// </summary>
            NotOr = 0x29,
            /// <summary>
            /// ^ - Xor
            /// </summary>
            Xor = 0x2A,
            /// <summary>
            /// ^! - Xor not
            /// </summary>
            NotXor = 0x2B,
        }

        /// <summary>
        ///     First operand
        /// </summary>
        protected uint Operand1;
        /// <summary>
        ///     Second operand
        /// </summary>
        protected uint Operand2;

        /// <summary>
        ///     Logical operator
        /// </summary>
        [XmlAttribute("Operation")]
        public SwiftLogicalConditionID Operation
        {
            // Shares its backing field with rendering, so changing Operation changes the first
            // byte written.
            get => m_ConditionId;
            set
            {
                // Assigned with no check for equality, so every assignment raises a change
                // notification and new validation, including from constructors.
                m_ConditionId = value; 
                OnPropertyChanged(nameof(Operation));
                OnValidated(Operation.ValidateEnum(nameof(Operation)));
            }
        }
        #region Overridden methods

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
            // Operation code with bit 7 set when another condition follows; subclasses supply the
            // operand values through Operand1 and Operand2.
            stream.WriteByte(islast ? (byte)m_ConditionId : (byte)((byte)m_ConditionId | 0x80));
            // Operands are written with a variable length encoding, so small values take fewer
            // bytes.
            Backbone.SwiftFormatter.PackU32var(stream, Operand1);
            Backbone.SwiftFormatter.PackU32var(stream, Operand2);
        }
        #endregion

        #region protected

        /// <summary>
        /// Running condition code
        /// </summary>        
        private SwiftLogicalConditionID m_ConditionId = SwiftLogicalConditionID.Equal;

        /// <summary>
        ///     Construction of a class for base logic conditions
        /// </summary>
        protected SwiftElConditionBaseLogical()
        {

        }

        #endregion
    }
}

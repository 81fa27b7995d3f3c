/*
 * Condition comparing a broadcast call type, stored as the second operand of the shared logical
 * base; the base renders the operation byte, this class's fixed first operand and then the type.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     [Condition] If Call Type
    /// </summary>
    [ElGroup(Attributes.ElGroup.Events, Attributes.ElGroup.RadioStatusEvents)]
    [ElItemLocalization(Attributes.ElCulture.En, "If Call Type...")]
    [ElItemLocalization(Attributes.ElCulture.Ru, "Если тип вызова...")]
    [AllowInSwiftEventCollection(
         typeof(RadioStatusBrdcstHandlersCollection),
         typeof(SwiftElHandlersPoolCollection)
         )]
    [XmlType(TypeName = "If_CallType")]

    public class SwiftElConditionCallTypeBrdcst : SwiftElConditionBaseLogical
    {
        #region properies

        /// <summary>
        ///     Type of call
        /// </summary>
        [XmlAttribute("Type")]
        public MototrboCallTypes Type
        {
            get => (MototrboCallTypes)(byte)Operand2;
            set
            {
                // The enum is narrowed to a byte before widening into Operand2, so the getter's
                // byte cast gives back the same value.
                Operand2 = (byte)value;
                OnPropertyChanged(nameof(Type));
            }
        }

        #endregion
        /// <summary>
        ///     Building a new condition class <see cref="SwiftElConditionCallTypeBrdcst"/>
        /// </summary>
        public SwiftElConditionCallTypeBrdcst()
        {
            Operand1 = 177;
            Type = MototrboCallTypes.GroupCall;
            // Operation already defaults to Equal, but going through the setter also raises the
            // change notice and runs enum validation.
            Operation = SwiftLogicalConditionID.Equal;
        }
    }
}

/*
 * Condition that matches a broadcast call-state value: the shared logical base writes the
 * operation byte and two operands, and this class fixes the first operand and keeps the chosen
 * state as the second.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     If Call Bundles [Condition]
    /// </summary>
    [ElGroup(Attributes.ElGroup.Events, Attributes.ElGroup.RadioStatusEvents)]
    [ElItemLocalization(Attributes.ElCulture.En, "If Call State...")]
    [ElItemLocalization(Attributes.ElCulture.Ru, "Если состояние вызова...")]
    [AllowInSwiftEventCollection(
         typeof(RadioStatusBrdcstHandlersCollection),
         typeof(SwiftElHandlersPoolCollection)
         )]
    [XmlType(TypeName = "If_CallState")]

    public class SwiftElConditionCallStateBrdcst : SwiftElConditionBaseLogical
    {
        #region properies

        /// <summary>
        ///     State of the call
        /// </summary>
        [XmlAttribute("State")]
        public MototrboCallStates State
        {
            // Only the low byte of Operand2 is read back as the state, so the value round-trips
            // through the rendered second operand.
            get => (MototrboCallStates)(byte)Operand2;
            set
            {
                Operand2 = (byte)value;
                OnPropertyChanged(nameof(State));
            }
        }

        #endregion
        /// <summary>
        ///     Building a new condition class <see cref="SwiftElConditionCallStateBrdcst"/>
        /// </summary>
        public SwiftElConditionCallStateBrdcst()
        {
            // Fixed first operand written by RenderParameters ahead of the state; it is set before
            // State and Operation so all three are ready for rendering.
            Operand1 = 176;
            State = MototrboCallStates.CallInProgress;
            Operation = SwiftLogicalConditionID.Equal;
        }
    }
}

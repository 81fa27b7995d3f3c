using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     If Battery State [Condition]
    /// </summary>
    [ElGroup(Attributes.ElGroup.Events, Attributes.ElGroup.RadioStatusEvents)]
    [ElItemLocalization(Attributes.ElCulture.En, "If Battery State...")]
    [ElItemLocalization(Attributes.ElCulture.Ru, "Если состояние батареи...")]
    [AllowInSwiftEventCollection(
         typeof(RadioStatusBrdcstHandlersCollection),
         typeof(SwiftElHandlersPoolCollection)
         )]
    [XmlType(TypeName = "If_BatteryState")]

    public class SwiftElConditionBatteryState : SwiftElConditionBaseLogical
    {
        /// <summary>
        ///     Battery state
        /// </summary>
        public enum BatteryState: byte
        {
            /// <summary>
            /// "Battery Okay"
            /// </summary>
            // ReSharper disable once InconsistentNaming
            BatteryOkay,
            /// <summary>
            /// "Battery Low"
            /// </summary>
            // ReSharper disable once InconsistentNaming
            BatteryLow,
        }

        /// <summary>
        ///     Battery level state
        /// </summary>
        [XmlAttribute("State")]
        public BatteryState State
        {
            // The round trip goes through a byte; a value in Operand2 above 255 loses its high
            // bits.
            get => (BatteryState)(byte)Operand2;
            set
            {
                Operand2 = (byte)value;
                OnPropertyChanged(nameof(State));
            }
        }

        /// <summary>
        ///     Building a new condition class <see cref="SwiftElConditionBatteryState"/>
        /// </summary>
        public SwiftElConditionBatteryState()
        {
            // A fixed operand the device uses to pick the battery-state value for comparison; it
            // has no setter and no XML attribute.
            Operand1 = 240;
            // New conditions default to testing for a low battery.
            State = BatteryState.BatteryLow;
            Operation = SwiftLogicalConditionID.Equal;
        }     
    }
}

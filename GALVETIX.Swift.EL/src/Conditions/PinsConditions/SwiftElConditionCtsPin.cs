/*
 * Defines a CTS pin event condition that, unlike the list-based pin conditions, keeps no pin list.
 * The chosen edge is held in ConditionID itself, and rendering writes a fixed pin value of 1. The
 * class attributes allow it in the pin event and handlers pool collections.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.PinsConditions
{
    [ElGroup(ElGroup.Events, ElGroup.PinsAndKeysEvents)]
    [ElItemLocalization(ElCulture.En, "When changing the logic level on CTS pin (SPLC1000)", "Switch CTS pin (SPLC1000)")]
    [ElItemLocalization(ElCulture.Ru, "При изменении состояния логического уровня на контакте CTS (SPLC1000)", "Переключение на контакте CTS (SPLC1000)")]
    [AllowInSwiftEventCollection(typeof(SwiftElPinsEventHandlersCollection),
        typeof(SwiftElHandlersPoolCollection))]
    [XmlType(TypeName = "If_InputCtsPin_Switch")]
    public class SwiftElConditionCtsPin : SwiftElConditionBase
    {
        /// <summary>
        /// These values are stored directly as ConditionID through a cast to SwiftConditionID, so
        /// they double as the rendered header code.
        /// </summary>
        public enum CtsPinConditions : byte
        {
            TurnOnCondition = 71,
            TurnOffCondition = 72,
            SwitchCondition = 73
        }

        /// <summary>
        /// A new condition starts as TurnOnCondition (71).
        /// </summary>
        public SwiftElConditionCtsPin() : base((SwiftConditionID) CtsPinConditions.TurnOnCondition)
        {
        }

        [XmlAttribute]
        public CtsPinConditions Condition
        {
            get { return (CtsPinConditions)ConditionID; }
            set
            {
                // Comparing as bytes means assigning the current value raises no change
                // notification.
                if ((byte)ConditionID != (byte)value)
                {
                    ConditionID = (SwiftConditionID)value;
                    OnPropertyChanged();
                }
            }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            uint pins = 1;
            // The header is the condition code, with 0x80 set on every condition except the last.
            // For example, SwitchCondition 73 (0x49) is written as 0xC9 when more conditions
            // follow.
            stream.WriteByte(islast ? (byte) ConditionID : (byte) ((byte) ConditionID | 0x80)); //header and 0x80 flag
            // The constant pin value 1 is packed as the variable-length payload, in place of the
            // OR-ed pin mask that list-based pin conditions write.
            Backbone.SwiftFormatter.PackU32var(stream, pins); //n in header 
        }
    }
}

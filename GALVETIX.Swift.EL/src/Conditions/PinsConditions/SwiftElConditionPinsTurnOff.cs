/*
 * Defines the pin turn-off event condition with the PinsTurnOffCondition identifier. Its pin list,
 * validation and mask rendering come from SwiftElConditionPins, so an empty pin list fails to
 * render. The class attributes allow it in the pin event and handlers pool collections.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.PinsConditions
{
    [ElGroup(ElGroup.Events, ElGroup.PinsAndKeysEvents)]
    [ElItemLocalization(ElCulture.En, "At loss of the logic level on pin", "Turn off pins")]
    [ElItemLocalization(ElCulture.Ru, "При пропадании логического уровня на контакте", "Выключение контактов")]
    [AllowInSwiftEventCollection(typeof(SwiftElPinsEventHandlersCollection),
        typeof(SwiftElHandlersPoolCollection))]
    [XmlType(TypeName = "If_InputPins_TurnOff")]
    public class SwiftElConditionPinsTurnOff : SwiftElConditionPins
    {
        /// <summary>
        /// The identifier is fixed here and becomes the header code that the base class writes
        /// before the pin mask.
        /// </summary>
        public SwiftElConditionPinsTurnOff() : base(SwiftConditionID.PinsTurnOffCondition)
        {
        }
    }
}

/*
 * Defines the pin-switch event condition with the PinsSwitchCondition identifier. Its pin list,
 * validation and mask rendering come from SwiftElConditionPins, so an empty pin list fails to
 * render. The class attributes allow it in the pin event and handlers pool collections.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.PinsConditions
{
    [ElGroup(ElGroup.Events, ElGroup.PinsAndKeysEvents)]
    [ElItemLocalization(ElCulture.En, "When changing the logic level on pin", "Switch pins")]
    [ElItemLocalization(ElCulture.Ru, "При изменении состояния логического уровня на контакте", "Переключение контактов")]
    [AllowInSwiftEventCollection(typeof(SwiftElPinsEventHandlersCollection),
        typeof(SwiftElHandlersPoolCollection))]
    [XmlType(TypeName = "If_InputPins_Switch")]
    public class SwiftElConditionPinsSwitch : SwiftElConditionPins
    {
        /// <summary>
        /// The identifier is fixed here and becomes the header code that the base class writes
        /// before the pin mask.
        /// </summary>
        public SwiftElConditionPinsSwitch() : base(SwiftConditionID.PinsSwitchCondition)
        {
        }
    }
}

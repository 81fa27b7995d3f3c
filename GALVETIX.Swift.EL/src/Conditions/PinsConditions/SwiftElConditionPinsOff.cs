/*
 * Defines the "pins off" input-pin condition with the PinsOffCondition identifier. Its pin list,
 * validation and rendering come from SwiftElConditionPins, which OR-s the listed pins into one
 * mask and refuses to render an empty list.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.PinsConditions
{
    [ElGroup(ElGroup.Conditions, ElGroup.ConditionsForInputPins)]
    [ElItemLocalization(ElCulture.En, "If NO the input pin of of the logic level", "Pins off")]
    [ElItemLocalization(ElCulture.Ru, "Если на входном контакте НЕТ логического уровня", "Контакты выключены")]
    [XmlType(TypeName = "If_InputPins_Off")]
    public class SwiftElConditionPinsOff : SwiftElConditionPins
    {
        /// <summary>
        /// The identifier is fixed here and decides the header code that the base class renders.
        /// </summary>
        public SwiftElConditionPinsOff() : base(SwiftConditionID.PinsOffCondition)
        {
        }
    }
}

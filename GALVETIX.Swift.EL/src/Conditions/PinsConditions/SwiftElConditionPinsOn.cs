/*
 * Defines the "pins on" input-pin condition with the PinsOnCondition identifier. Its pin list,
 * validation and rendering come from SwiftElConditionPins, which OR-s the listed pins into one
 * mask and refuses to render an empty list.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.PinsConditions
{
    [ElGroup(ElGroup.Conditions, ElGroup.ConditionsForInputPins)]
    [ElItemLocalization(ElCulture.En, "If the input pin of is the logical level", "Pins on")]
    [ElItemLocalization(ElCulture.Ru, "Если на входном контакте есть логический уровень", "Контакты включены")]
    [XmlType(TypeName = "If_InputPins_On")]
    public class SwiftElConditionPinsOn : SwiftElConditionPins
    {
        /// <summary>
        /// The identifier is fixed here and decides the header code that the base class renders.
        /// </summary>
        public SwiftElConditionPinsOn() : base(SwiftConditionID.PinsOnCondition)
        {
        }
    }
}

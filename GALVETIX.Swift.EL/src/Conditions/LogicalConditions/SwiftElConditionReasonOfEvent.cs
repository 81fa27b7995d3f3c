/*
 * Defines a radio status event condition that compares the reason of an event. The constructor
 * fixes Operand1 at 111 and Operation at Equal, and Operand2 holds the EventReason, starting at
 * ReportSending. The condition is allowed in the radio status broadcast and handlers pool
 * collections.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     SwiftElConditionReasonOfEvent class
    /// </summary>
    [ElGroup(ElGroup.Events, ElGroup.RadioStatusEvents)]
    [ElItemLocalization(ElCulture.En, "If Reason Of Event...")]
    [ElItemLocalization(ElCulture.Ru, "Если причина события...")]
    [AllowInSwiftEventCollection(typeof(RadioStatusBrdcstHandlersCollection),
        typeof(SwiftElHandlersPoolCollection))]
    [XmlType(TypeName = "If_ReasonOfEvent")]
    public class SwiftElConditionReasonOfEvent : SwiftElConditionBaseLogical
    {
        public SwiftElConditionReasonOfEvent()
        {
            Operand1 = 111;
            Reason = EventReason.ReportSending;
            Operation = SwiftLogicalConditionID.Equal;
        }

        [XmlAttribute(AttributeName = "Reason")]
        public EventReason Reason
        {
            // The getter casts through int and the setter through uint, so the whole value is kept
            // and no byte truncation happens.
            get { return (EventReason)(int)Operand2; }
            set
            {
                Operand2 = (uint)value;
                OnPropertyChanged();
            }
        }
    }
}

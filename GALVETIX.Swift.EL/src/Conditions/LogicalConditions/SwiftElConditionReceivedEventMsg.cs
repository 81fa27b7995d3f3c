/*
 * Defines an event condition on the last received message. The constructor fixes Operand1 at 128
 * and Operation at Equal, and Operand2 holds a byte-sized message code, starting at UserEvent1.
 * The class attributes allow it in the received event message handler collection.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     SwiftElConditionReceivedEventMsg P class
    /// </summary>
    [ElGroup(ElGroup.Events, ElGroup.MsgReceivedEvents)]
    [ElItemLocalization(ElCulture.En, "When Swift Message Received")]
    [ElItemLocalization(ElCulture.Ru, "При приеме сообщения Swift")]
    [AllowInSwiftEventCollection(typeof (SwiftElReceivedEventMsgHandlersCollection))]
    [XmlType(TypeName = "If_Received_Msg")]
    public class SwiftElConditionReceivedEventMsg : SwiftElConditionBaseLogical
    {
        /// <summary>
        /// There are four plain user events at 0x10–0x13, then two runs of four at 0x84–0x87 and
        /// 0x88–0x8B, then three single codes. Every code fits in a byte, so each one survives the
        /// byte cast in Message.
        /// </summary>
        public enum TReceivedEvent : byte
        {
            UserEvent1 = 0x10,
            UserEvent2 = 0x11,
            UserEvent3 = 0x12,
            UserEvent4 = 0x13,

            UserEventWParam1 = 0x84,
            UserEventWParam2 = 0x85,
            UserEventWParam3 = 0x86,
            UserEventWParam4 = 0x87,

            TUserEventW2Param1 = 0x88,
            TUserEventW2Param2 = 0x89,
            TUserEventW2Param3 = 0x8A,
            TUserEventW2Param4 = 0x8B,

            ExtendedEvent = 0x8C,
            VarLenDebugData = 0x94,
            ReceivedReport = 0x97
        }

        public SwiftElConditionReceivedEventMsg()
        {
            Operand1 = 128;
            Message = TReceivedEvent.UserEvent1;
            Operation = SwiftLogicalConditionID.Equal;
        }

        /// <summary>
        ///     Last received UserEvents and Reports from group members or this radio
        /// </summary>
        [XmlAttribute(AttributeName = "ReceivedMessage")]
        public TReceivedEvent Message
        {
            // The getter keeps only the low byte of Operand2, so a larger value written to
            // Operand2 elsewhere would read back as a different code.
            get { return (TReceivedEvent) (byte) Operand2; }
            set
            {
                Operand2 = (byte) value;
                OnPropertyChanged();
            }
        }
    }
}

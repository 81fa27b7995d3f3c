using System.Text;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker;

namespace GALVETIX.Swift.Messages.SwiftV1
{
    /// <summary>
    /// Base of the first-generation (V1) messages. Byte 0 holds the message type in its high
    /// nibble and the message id in its low nibble (0-15); the body follows from byte 1, with no
    /// checksum of its own.
    /// </summary>
    public abstract class SwiftMessage : Message
    {
        protected SwiftMessage(SwiftMessageTypes messageType)
        {
            MessageType = messageType;
        }

        protected SwiftMessage(byte[] data) : base(data)
        {
            MessageType = (SwiftMessageTypes)(byte)(data[0] & 0xF0);
        }

        public SwiftMessageTypes MessageType { get; }

        /// <summary>
        /// Parses a received V1 message; programming messages are the only kind decoded, any other
        /// type gives null.
        /// </summary>
        public static SwiftMessage CreateMessage(byte[] data)
        {
            if (data == null || data.Length < 2)
                return null;

            switch ((SwiftMessageTypes)(byte)(data[0] & 0xF0))
            {
                case SwiftMessageTypes.PROGRAM_REQUEST:
                case SwiftMessageTypes.PROGRAM_REPLY:
                    return ProgrammMessage.CreateProgrammMessage(data);
                default:
                    return null;
            }
        }

        public override string Dump()
        {
            var sb = new StringBuilder(base.Dump());
            DumpAppend(sb);
            return sb.ToString();
        }

        protected virtual void DumpAppend(StringBuilder sb)
        {
            sb.AppendLine("MessageType: " + MessageType);
        }
    }
}

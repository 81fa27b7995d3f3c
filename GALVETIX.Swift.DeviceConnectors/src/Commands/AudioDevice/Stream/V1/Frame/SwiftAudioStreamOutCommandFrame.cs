/*
 * Describes an outgoing stream command and renders it as a fixed 8-byte frame. The audio frame
 * subclass extends the rendered bytes and the dump text through the virtual members.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public class SwiftAudioStreamOutCommandFrame
    {
        public SwiftAudioStreamOutCommandFrame(
            OutgoingCommands command,
            CallTypes callType,
            int targetRadio,
            byte xnlAddr,
            byte transaction)
        {
            Command = command;
            CallType = callType;
            TargetRadio = targetRadio;
            ClientAddress = xnlAddr;
            Transaction = transaction;
        }

        public OutgoingCommands Command { get; }

        public CallTypes CallType { get; }

        public int TargetRadio { get; }

        public byte ClientAddress { get; }

        public byte Transaction { get; }


        /// <summary>
        /// Layout: byte 0 is the command, byte 1 the call type, bytes 2 to 4 the target radio as a
        /// 24-bit value, byte 5 the client address, byte 6 the transaction and byte 7 is zero. The
        /// receive-side frames read the same positions.
        /// </summary>
        public virtual byte[] RenderPayload()
        {
            byte[] buffer = { (byte)Command, (byte)CallType, 0, 0, 0, 0, 0, 0 };
            SwiftFormatter.WriteBeUInt24(buffer, 2, (uint)TargetRadio);
            buffer[5] = ClientAddress;
            buffer[6] = Transaction;
            buffer[7] = 0;
            return buffer;
        }

        /// <summary>
        /// Writes the fields common to all outgoing commands, then lets DumpAppend add subclass
        /// fields.
        /// </summary>
        public string Dump()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"Command: {Command}");
            sb.AppendLine($"CallType: {CallType}");
            sb.AppendLine($"TargetRadio: {TargetRadio}");
            sb.AppendLine($"ClientAddress: {ClientAddress}");
            sb.AppendLine($"Transaction: {Transaction}");
            DumpAppend(sb);
            return sb.ToString();
        }

        protected virtual void DumpAppend(StringBuilder sb)
        {
        }
    }
}

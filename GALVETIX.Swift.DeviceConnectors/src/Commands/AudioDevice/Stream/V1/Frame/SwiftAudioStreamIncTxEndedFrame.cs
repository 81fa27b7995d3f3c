/*
 * Parses a received transmit-ended frame: after the common call type and target radio come a
 * client address byte and a transaction byte, at the positions the outgoing command frame writes
 * them (bytes 5 and 6 counted from the command).
 */
using System.Text;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public class SwiftAudioStreamIncTxEndedFrame : SwiftAudioStreamIncFrame
    {
        public SwiftAudioStreamIncTxEndedFrame(byte[] data, int offset)
            : base(IncomingCommands.CallTransmitEnded, data, offset)
        {
            offset += 4;
            ClientAddress = data[offset++];
            Transaction = data[offset++];
        }

        public byte ClientAddress { get; }

        public byte Transaction { get; }

        protected override void DumpAppend(StringBuilder sb)
        {
            sb.AppendLine($"ClientAddress: {ClientAddress}");
            sb.AppendLine($"Transaction: {Transaction}");
        }
    }
}

/*
 * Parses a received call-ended frame: besides the common call type and target radio it holds only
 * a 3-byte source radio read right after them, and no later byte is read.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public class SwiftAudioStreamIncCallEndedFrame : SwiftAudioStreamIncFrame
    {
        public SwiftAudioStreamIncCallEndedFrame(byte[] data, int offset)
            : base(IncomingCommands.CallEnded, data, offset)
        {
            offset += 4;
            SourceRadio = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
        }

        public int SourceRadio { get; }

        protected override void DumpAppend(StringBuilder sb)
        {
            sb.AppendLine($"SourceRadio: {SourceRadio}");
        }
    }
}

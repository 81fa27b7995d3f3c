/*
 * Parses a received hang-time frame with the same layout as the call-ended frame: the common call
 * type and target radio followed by a 3-byte source radio, and nothing beyond it.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public class SwiftAudioStreamIncHandTimeFrame : SwiftAudioStreamIncFrame
    {
        public SwiftAudioStreamIncHandTimeFrame(byte[] data, int offset)
            : base(IncomingCommands.CallInHangTime, data, offset)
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

/*
 * Parses a received incoming-ring frame: the 4 common bytes are skipped because the base class
 * already read them, then a 3-byte source radio follows; nothing further is read.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public class SwiftAudioStreamIncRingFrame : SwiftAudioStreamIncFrame
    {
        public SwiftAudioStreamIncRingFrame(byte[] data, int offset)
            : base(IncomingCommands.IncomingCallRing, data, offset)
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

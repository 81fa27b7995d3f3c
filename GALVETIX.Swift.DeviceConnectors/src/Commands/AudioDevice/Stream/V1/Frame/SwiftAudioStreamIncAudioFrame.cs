/*
 * Parses a received frame that carries radio audio. After the common call type and target radio it
 * reads a 3-byte source radio. Every byte left up to the end of the array becomes the audio,
 * copied into its own array.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public class SwiftAudioStreamIncAudioFrame : SwiftAudioStreamIncFrame
    {
        public SwiftAudioStreamIncAudioFrame(byte[] data, int offset)
            : base(IncomingCommands.CallIncomingAudio, data, offset)
        {
            // The base constructor read the call type and target radio (4 bytes) using its own
            // copy of offset, so those bytes are skipped here.
            offset += 4;
            SourceRadio = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
            Audio = new byte[data.Length - offset];
            Buffer.BlockCopy(data, offset, Audio, 0, Audio.Length);
        }

        public int SourceRadio { get; }

        public byte[] Audio { get; }

        protected override void DumpAppend(StringBuilder sb)
        {
            sb.AppendLine($"SourceRadio: {SourceRadio}");
            sb.AppendLine($"Audio: {Audio.Length}");
        }
    }
}

/*
 * Builds an outgoing audio frame by appending raw audio bytes to the 8-byte command header that
 * the base class renders.
 */
using System;
using System.Text;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public class SwiftAudioStreamOutAudioFrame : SwiftAudioStreamOutCommandFrame
    {
        public SwiftAudioStreamOutAudioFrame(
            CallTypes callType, 
            int targetRadio, 
            byte xnlAddr, byte transaction, 
            byte[] audio) : base(OutgoingCommands.CallOutgoingAudio, callType, targetRadio, xnlAddr, transaction)
        {
            Audio = audio;
        }

        public byte[] Audio { get; }

        /// <summary>
        /// Resizes the rendered header and copies the audio after it, so a 100-byte audio array
        /// renders as 108 bytes; the audio is neither encoded nor padded here, so its length is
        /// whatever the caller passed.
        /// </summary>
        public override byte[] RenderPayload()
        {
            var audioCommandPayload = base.RenderPayload();
            var offset = audioCommandPayload.Length;
            Array.Resize(ref audioCommandPayload, offset + Audio.Length);
            Buffer.BlockCopy(Audio, 0, audioCommandPayload, offset, Audio.Length);

            return audioCommandPayload;
        }

        protected override void DumpAppend(StringBuilder sb)
        {
            base.DumpAppend(sb);
            sb.AppendLine($"Audio:{Audio}");
        }
    }
}

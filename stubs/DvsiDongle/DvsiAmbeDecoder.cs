// STAND-IN: the DVSI AMBE vocoder dongle, the outside device that decodes AMBE voice frames into
// PCM. The device can't be had here, so this plain stand-in decodes every frame into 20 ms of
// silence (160 samples at 8 kHz): recordings keep their length and timing, and no voice is heard.
using System;

namespace DvsiDongle
{
    /// <summary>
    /// Decodes AMBE frames (20 ms each) into 8 kHz, 16-bit PCM samples; silence, as a stand-in.
    /// </summary>
    public class DvsiAmbeDecoder
    {
        /// <summary>
        /// Samples that one AMBE frame of 20 ms decodes into, at 8 kHz.
        /// </summary>
        public const int SamplesPerFrame = 160;

        public const int SampleRate = 8000;

        public short[] Decode(byte[] frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException(nameof(frame));
            }
            return new short[SamplesPerFrame];
        }
    }
}

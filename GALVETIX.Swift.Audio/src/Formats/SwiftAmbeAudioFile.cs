using System;

namespace GALVETIX.Swift.Audio.Formats
{
    /// <summary>
    /// AMBE audio as the devices store and stream it ("Swift AMBE"): each 49-byte block packs
    /// eight 49-bit AMBE frames of 20 ms, one after another, most significant bit first. The
    /// payload of the file holds the same frames one to seven bytes (AudioCodecInfo's AMBE frame,
    /// the 49 bits followed by seven zero bits).
    /// </summary>
    public class SwiftAmbeAudioFile : AudioFile
    {
        /// <summary>
        /// Bytes of one Swift AMBE block.
        /// </summary>
        public const int BlockSize = 49;

        /// <summary>
        /// AMBE frames in one block, 20 ms each.
        /// </summary>
        public const int FramesPerBlock = 8;

        /// <summary>
        /// Bytes of one unpacked frame.
        /// </summary>
        public const int FrameSize = 7;

        private const int FrameBits = 49;

        public SwiftAmbeAudioFile(string name, byte[] payload) : base(name, payload)
        {
        }

        public override AudioCodecIds GetAudioCodecInfo()
        {
            return AudioCodecIds.AmbeCodec;
        }

        public override byte[] GetBytes()
        {
            return Payload;
        }

        /// <summary>
        /// Length of a stretch of Swift AMBE audio: 160 ms a whole block.
        /// </summary>
        public static TimeSpan GetDuration(long swiftAmbeLength)
        {
            return TimeSpan.FromMilliseconds(swiftAmbeLength / BlockSize * FramesPerBlock * 20);
        }

        /// <summary>
        /// Unpacks Swift AMBE blocks into frames of seven bytes; a partial block at the end is
        /// dropped.
        /// </summary>
        public static byte[] Parse(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            var blocks = data.Length / BlockSize;
            var result = new byte[blocks * FramesPerBlock * FrameSize];
            for (var block = 0; block < blocks; block++)
            {
                for (var frame = 0; frame < FramesPerBlock; frame++)
                {
                    var srcBit = (block * BlockSize * 8) + (frame * FrameBits);
                    var dst = ((block * FramesPerBlock) + frame) * FrameSize;
                    for (var bit = 0; bit < FrameBits; bit++)
                    {
                        var s = srcBit + bit;
                        if ((data[s >> 3] & (0x80 >> (s & 7))) != 0)
                        {
                            result[dst + (bit >> 3)] |= (byte)(0x80 >> (bit & 7));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Packs frames of seven bytes into Swift AMBE blocks; the last block is filled with silent
        /// (zero) frames.
        /// </summary>
        public static byte[] Render(byte[] frames)
        {
            if (frames == null)
            {
                throw new ArgumentNullException(nameof(frames));
            }

            var frameCount = (frames.Length + FrameSize - 1) / FrameSize;
            var blocks = (frameCount + FramesPerBlock - 1) / FramesPerBlock;
            var result = new byte[blocks * BlockSize];
            for (var frame = 0; frame < frameCount; frame++)
            {
                var dstBit = frame * FrameBits;
                for (var bit = 0; bit < FrameBits; bit++)
                {
                    var s = (frame * FrameSize) + (bit >> 3);
                    if (s < frames.Length && (frames[s] & (0x80 >> (bit & 7))) != 0)
                    {
                        var d = dstBit + bit;
                        result[d >> 3] |= (byte)(0x80 >> (d & 7));
                    }
                }
            }

            return result;
        }
    }
}

namespace GALVETIX.Swift.DeviceConnectors.Objects
{
    using System;
    using System.IO;
    using Backbone;

    /// <summary>
    /// WAV format from device - for playing and download.
    /// </summary>
    public class SwiftWav
    {
        #region Fields

        /// <summary>
        /// WAV header value
        /// </summary>
        public const uint RiffSignature = 0x46464952;

        /// <summary>
        /// WAV header value
        /// </summary>
        public const uint WavSignature = 0x45564157;

        /// <summary>
        /// WAV header value
        /// </summary>
        public const uint FmtSignature = 0x20746D66;

        /// <summary>
        /// WAV header value
        /// </summary>
        public const uint DataSignature = 0x61746164;

        /// <summary>
        /// WAV header size
        /// </summary>
        private const long cHeaderSize = 44;

        /// <summary>
        /// WAV header value
        /// </summary>
        private const uint cSampleRate = 8000;

        /// <summary>
        /// WAV header value
        /// </summary>
        private const byte cBytesPerSample = 2; // 16 bits

        /// <summary>
        /// WAV header value
        /// </summary>
        private const ushort cNumChannels = 1;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftWav"/> class.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public SwiftWav(byte[] payload)
        {
            this.Payload = payload;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the payload.
        /// </summary>
        public byte[] Payload { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Renders this instance.
        /// </summary>
        /// <returns></returns>
        public byte[] Render()
        {
            using (var memStream = new MemoryStream())
            {
                this.Render(memStream);

                return memStream.ToArray();
            }
        }

        /// <summary>
        /// Renders the specified stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public void Render(Stream stream)
        {
            // Create a WAVE file and write it to a stream.
            SwiftFormatter.WriteLeUInt32(stream, RiffSignature);
            // RIFF chunk size counts everything after this field: the 4-byte WAVE tag, the 24-byte
            // fmt chunk and the 8-byte data chunk header make 36, plus the samples. A 16000-byte
            // payload gives 16036.
            SwiftFormatter.WriteLeUInt32(stream, (uint)(36 + this.Payload.Length));
            SwiftFormatter.WriteLeUInt32(stream, WavSignature);
            SwiftFormatter.WriteLeUInt32(stream, FmtSignature);
            // The fmt chunk body is 16 bytes for plain PCM: format, channels, rate, byte rate,
            // block align and bits per sample.
            SwiftFormatter.WriteLeUInt32(stream, 16);
            SwiftFormatter.WriteLeUInt16(stream, 1); // Audio Format - PCM
            SwiftFormatter.WriteLeUInt16(stream, cNumChannels);
            SwiftFormatter.WriteLeUInt32(stream, cSampleRate);
            // Byte rate is 8000 * 2 * 1 = 16000 bytes per second, so a payload of 16000 bytes
            // plays for one second.
            SwiftFormatter.WriteLeUInt32(stream, cSampleRate * cBytesPerSample * cNumChannels);
            SwiftFormatter.WriteLeUInt16(stream, (ushort)(cBytesPerSample * cNumChannels));
            // Bits per sample comes from the byte width, 8 * 2 = 16.
            SwiftFormatter.WriteLeUInt16(stream, (ushort)(8 * cBytesPerSample));
            SwiftFormatter.WriteLeUInt32(stream, DataSignature);
            SwiftFormatter.WriteLeUInt32(stream, (uint)this.Payload.Length);
            // The payload is written as it stands after the 44-byte header, so it must already be
            // 16-bit little-endian mono samples at 8000 Hz.
            stream.Write(this.Payload, 0, this.Payload.Length);
        }

        /// <summary>
        /// Creates the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public static SwiftWav Create(byte[] data)
        {
            // Parses only the canonical 44-byte layout: the fmt chunk must come right after WAVE
            // and the data chunk right after fmt, or null is returned.
            var offset = 0;
            if (SwiftFormatter.ReadLeUInt32(data, ref offset) != RiffSignature)
            {
                return null;
            }

            SwiftFormatter.ReadLeUInt32(data, ref offset);

            if (SwiftFormatter.ReadLeUInt32(data, ref offset) != WavSignature)
            {
                return null;
            }

            if (SwiftFormatter.ReadLeUInt32(data, ref offset) != FmtSignature)
            {
                return null;
            }

            // The fmt fields are read only to step past them; a file with another rate or channel
            // count is still accepted and its format is dropped.
            SwiftFormatter.ReadLeUInt32(data, ref offset);
            SwiftFormatter.ReadLeUInt16(data, ref offset);
            SwiftFormatter.ReadLeUInt16(data, ref offset);
            SwiftFormatter.ReadLeUInt32(data, ref offset);
            SwiftFormatter.ReadLeUInt32(data, ref offset);
            SwiftFormatter.ReadLeUInt16(data, ref offset);
            SwiftFormatter.ReadLeUInt16(data, ref offset);

            if (SwiftFormatter.ReadLeUInt32(data, ref offset) != DataSignature)
            {
                return null;
            }

            var byteLength = SwiftFormatter.ReadLeUInt32(data, ref offset);
            // The declared data length must fit in what is left of the array, so a truncated file
            // returns null instead of throwing in the copy.
            if (offset < 0 || offset > data.Length || byteLength > (long)data.Length - offset)
            {
                return null;
            }

            var buffer = new byte[byteLength];
            Buffer.BlockCopy(data, offset, buffer, 0, (int)byteLength);
            return new SwiftWav(buffer);
        }

        #endregion
    }
}

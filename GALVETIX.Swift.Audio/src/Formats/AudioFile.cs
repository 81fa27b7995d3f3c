namespace GALVETIX.Swift.Audio.Formats
{
    /// <summary>
    /// Audio read from a device: a name and the audio samples or frames in the file's codec.
    /// </summary>
    public abstract class AudioFile
    {
        protected AudioFile(string name, byte[] payload)
        {
            Name = name;
            Payload = payload ?? new byte[0];
        }

        public string Name { get; }

        /// <summary>
        /// The audio itself, in the codec that GetAudioCodecInfo names.
        /// </summary>
        public byte[] Payload { get; }

        public abstract AudioCodecIds GetAudioCodecInfo();

        /// <summary>
        /// The file as it is saved to disk.
        /// </summary>
        public abstract byte[] GetBytes();

        public override string ToString()
        {
            return Name;
        }
    }
}

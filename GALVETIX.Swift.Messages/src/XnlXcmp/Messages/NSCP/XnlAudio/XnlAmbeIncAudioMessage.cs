namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio
{
    /// <summary>
    /// AMBE audio from the radio.
    /// </summary>
    public class XnlAmbeIncAudioMessage : XnlAudioMessage
    {
        public XnlAmbeIncAudioMessage(byte[] data) : base(data)
        {
        }
    }
}

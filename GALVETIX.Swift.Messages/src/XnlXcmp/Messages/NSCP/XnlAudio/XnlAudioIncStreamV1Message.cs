namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio
{
    /// <summary>
    /// A frame of the audio stream (version 1) from the gateway.
    /// </summary>
    public class XnlAudioIncStreamV1Message : XnlAudioMessage
    {
        public XnlAudioIncStreamV1Message(byte[] data) : base(data)
        {
        }
    }
}

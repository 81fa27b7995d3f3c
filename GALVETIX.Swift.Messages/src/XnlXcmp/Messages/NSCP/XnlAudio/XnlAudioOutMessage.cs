namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio
{
    /// <summary>
    /// PCM audio to the radio.
    /// </summary>
    public class XnlAudioOutMessage : XnlAudioMessage
    {
        public XnlAudioOutMessage(byte[] frame) : base(XnlMessageTypes.AudioOutAudio, frame)
        {
        }
    }
}

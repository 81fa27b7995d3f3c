namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio
{
    /// <summary>
    /// A frame of the audio stream (version 1) to the gateway; the message type tells PCM from
    /// AMBE.
    /// </summary>
    public class XnlAudioOutStreamV1Message : XnlAudioMessage
    {
        public XnlAudioOutStreamV1Message(XnlMessageTypes type, byte[] frame) : base(type, frame)
        {
        }
    }
}

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio
{
    /// <summary>
    /// AMBE audio to the radio.
    /// </summary>
    public class XnlAmbeOutAudioMessage : XnlAudioMessage
    {
        public XnlAmbeOutAudioMessage(byte[] frame) : base(XnlMessageTypes.AmbeOutAudio, frame)
        {
        }
    }
}

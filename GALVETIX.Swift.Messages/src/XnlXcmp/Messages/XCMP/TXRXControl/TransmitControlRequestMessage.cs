using System.IO;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.TXRXControl
{
    /// <summary>
    /// Keys or de-keys the radio's transmitter. Parameters: the function (1 byte), the mode (1
    /// byte).
    /// </summary>
    public class TransmitControlRequestMessage : XcmpMessage
    {
        public TransmitControlRequestMessage() : base(XcmpOperations.Txctrlreq)
        {
            TransmitMode = TransmitControlModes.MODE_VOICE;
        }

        public TransmitControlFunctions TransmitFunction { get; set; }

        public TransmitControlModes TransmitMode { get; set; }

        protected override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)TransmitFunction);
            stream.WriteByte((byte)TransmitMode);
        }
    }
}

using System;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio
{
    /// <summary>
    /// An XNL message that carries an audio frame as its whole payload.
    /// </summary>
    public abstract class XnlAudioMessage : XnlMessage
    {
        private const int HeaderLength = 14;

        protected XnlAudioMessage(byte[] data) : base(data)
        {
            // Everything after the 14-byte header is the frame. Shorter input gives an empty frame
            // rather than a negative size, and Math.Min keeps the copy start inside the array.
            Frame = new byte[Math.Max(0, data.Length - HeaderLength)];
            Buffer.BlockCopy(data, Math.Min(HeaderLength, data.Length), Frame, 0, Frame.Length);
        }

        protected XnlAudioMessage(XnlMessageTypes type, byte[] frame) : base(type, XnlProtocolTypes.Xnl)
        {
            Frame = frame ?? throw new ArgumentNullException(nameof(frame));
        }

        public byte[] Frame { get; }

        protected internal override byte[] RenderPayload()
        {
            // The array is returned itself, not a copy, so a frame passed to the second
            // constructor is rendered exactly as given.
            return Frame;
        }
    }
}

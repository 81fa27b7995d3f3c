using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data
{
    /// <summary>
    /// Forward data request (Fdreq): after the operation code, the forward function, a two-byte
    /// data length and the data.
    /// </summary>
    public class ForwardDataRequestMessage : XcmpMessage
    {
        public ForwardDataRequestMessage() : base(XcmpOperations.Fdreq)
        {
        }

        public ForwardDataRequestMessage(byte[] data) : base(data)
        {
            // Function is byte 16, the length is bytes 17-18 and the data starts at byte 19. A
            // length that runs past the message throws.
            Function = (ForwardFunctions)data[16];
            int length = data[17] << 8 | data[18];
            if (19 + length > data.Length)
                throw new IndexOutOfRangeException("Xcmp data size exceeds message length. (" + length + ")");
            Data = new byte[length];
            Buffer.BlockCopy(data, 19, Data, 0, length);
        }

        public ForwardFunctions Function { get; set; }

        public byte[] Data { get; set; }

        protected override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);
            stream.WriteByte((byte)Function);
            // Null Data renders as zero length. More than 65535 bytes would wrap the length field.
            byte[] data = Data ?? new byte[0];
            SwiftFormatter.WriteBeUInt16(stream, (ushort)data.Length);
            stream.Write(data, 0, data.Length);
        }

        public override string Dump()
        {
            var sb = new StringBuilder(base.Dump());
            sb.AppendLine("Function: " + Function);
            if (Data != null)
                sb.AppendLine("Data: 0x" + BitConverter.ToString(Data));
            return sb.ToString();
        }
    }
}

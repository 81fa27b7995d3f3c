using System;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP
{
    /// <summary>
    /// A data message of the NSCP protocol (the gateways' own operations), laid out as XCMP is:
    /// the operation code (two bytes, big-endian) right after the XNL header, then its parameters.
    /// </summary>
    public abstract class NscpMessage : XnlDataMessage
    {
        protected NscpMessage(byte[] data) : base(data)
        {
            if (data.Length >= 16)
            {
                Operation = (NscpOperations)data.ReadBeUInt16(14);
            }
        }

        protected NscpMessage(NscpOperations operation) : base(XnlProtocolTypes.Nscp)
        {
            Operation = operation;
        }

        public NscpOperations Operation { get; }

        /// <summary>
        /// Replies (the high bit of the operation set) give NscpReplyMessage; anything else the
        /// program does not handle gives NscpUnsupportedMessage.
        /// </summary>
        public static NscpMessage CreateNscpMessage(byte[] data)
        {
            if (data.Length >= 17 && (data.ReadBeUInt16(14) & 0x8000) != 0 && (data.ReadBeUInt16(14) & 0xF000) != 0xB000)
            {
                return new NscpReplyMessage(data);
            }

            return new NscpUnsupportedMessage(data);
        }

        protected internal override byte[] RenderPayload()
        {
            var ms = new MemoryStream();
            ms.WriteBeUInt16((ushort)Operation);
            RenderParameters(ms);
            return ms.ToArray();
        }

        protected virtual void RenderParameters(Stream stream)
        {
        }

        public override string Dump()
        {
            return base.Dump() + "NSCP" + Environment.NewLine + "Operation: " + Operation + Environment.NewLine;
        }
    }
}

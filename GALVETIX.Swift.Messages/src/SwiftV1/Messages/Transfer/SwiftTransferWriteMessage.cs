/*
 * Sends a new configuration to the device. The parameters are three zero bytes followed by the
 * configuration bytes, and Dump appends those bytes as hex.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.IO;
using System.Text;
using GALVETIX.Swift.Messages.Swift.Device;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferWriteMessage : SwiftTransferOperationMessage
    {
        private byte[] m_configBytes;

        public SwiftTransferWriteMessage(byte[] configBytes) : base(SwiftTransferOperations.Write)
        {
            // The array is kept by reference, not copied. A null array makes RenderParameters
            // throw, while Dump simply skips it.
            this.m_configBytes = configBytes;
        }

        protected override void RenderParameters(Stream stream)
        {
            // 3 byte crc
            stream.WriteByte(0);
            stream.WriteByte(0);
            stream.WriteByte(0);

            // Next Bytes must be the config data
            stream.Write(this.m_configBytes, 0, this.m_configBytes.Length);
        }

        protected override void DumpAppend(StringBuilder sb)
        {
            if (this.m_configBytes != null)
            {
                sb.AppendLine(BitConverter.ToString(this.m_configBytes));
            }
        }
    }
}

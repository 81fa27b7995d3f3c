/*
 * Parses a configuration read reply. When the array holds more than four bytes, everything after
 * the action byte is copied into ConfigBytes and Result is set to Successful.
 */
using System;
using System.Text;
using GALVETIX.Swift.Messages.Mototrbo.Location;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferReadReplyMessage : SwiftTransferOperationReply
    {
        #region Properties

        public Byte[] ConfigBytes { get; }

        #endregion

        public SwiftTransferReadReplyMessage(byte[] data) : base(data)
        {
            // only config data, error status, crc 
            if (data.Length > 4)
            {
                // Everything after the action byte is copied: a 10-byte reply gives 9 config
                // bytes.
                this.ConfigBytes = new byte[data.Length - 1];
                Buffer.BlockCopy(data, 1, this.ConfigBytes, 0, data.Length - 1);

                this.Result = SwiftTransferOperationsResult.Successful;
            }
        }

        public override string Dump()
        {
            StringBuilder sb = new StringBuilder(base.Dump());
            if (this.ConfigBytes != null)
            {
                sb.AppendLine("ConfigBytes: " + BitConverter.ToString(this.ConfigBytes));
            }
            return sb.ToString();
        }
    }
}

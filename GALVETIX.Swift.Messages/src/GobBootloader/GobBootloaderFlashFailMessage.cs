/*
 * Parses the bootloader's flash-failure reply. Byte 0 is the type and byte 1 is the failure
 * reason, and Dump adds that reason to the base text. This message is read-only, so rendering
 * throws.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using System.IO;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    public class GobBootloaderFlashFailMessage : GobBootloaderMessage
    {
        public GobBootloaderFlashFailMessage(byte[] data) : base(data)
        {
            // A one-byte array throws here. A reason outside 1 to 3 still casts and prints as its
            // number.
            this.FailCode = (GobBootloaderFlashFailCodes)data[1];
        }

        public GobBootloaderFlashFailCodes FailCode
        {
            get;
        }

        protected override void RenderPayload(Stream stream)
        {
            throw new NotSupportedException();
        }

        public override string Dump()
        {
            StringBuilder sb = new StringBuilder(base.Dump());
            sb.AppendFormat("FailCode: {0}\n", this.FailCode);
            return sb.ToString();
        }
    }
}

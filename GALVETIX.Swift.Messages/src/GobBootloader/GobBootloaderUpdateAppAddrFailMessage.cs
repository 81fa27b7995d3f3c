/*
 * Represents the bootloader refusing a new application start address. Only the type byte is read,
 * and rendering throws.
 */
using System;
using System.IO;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    public class GobBootloaderUpdateAppAddrFailMessage : GobBootloaderMessage
    {
        public GobBootloaderUpdateAppAddrFailMessage(byte[] data) : base(data)
        {
        }

        protected override void RenderPayload(Stream stream)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Represents the bootloader accepting a new application start address. Only the type byte is read,
 * and rendering throws NotSupportedException.
 */
using System;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    public class GobBootloaderUpdateAppAddrOkMessage : GobBootloaderMessage
    {
        public GobBootloaderUpdateAppAddrOkMessage(byte[] data) : base(data)
        {
        }

        protected override void RenderPayload(Stream stream)
        {
            throw new NotSupportedException();
        }
    }
}

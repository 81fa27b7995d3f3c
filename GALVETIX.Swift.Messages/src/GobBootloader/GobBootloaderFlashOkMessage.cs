/*
 * Marks a successful flash reported by the bootloader. Only the type byte is parsed, and rendering
 * throws NotSupportedException.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.IO;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    public class GobBootloaderFlashOkMessage : GobBootloaderMessage
    {
        public GobBootloaderFlashOkMessage(byte[] data) : base(data)
        {
        }

        protected override void RenderPayload(Stream stream)
        {
            throw new NotSupportedException();
        }
    }
}

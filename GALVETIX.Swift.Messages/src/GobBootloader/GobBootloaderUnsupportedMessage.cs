/*
 * Holds any bootloader reply whose type CreateMessage does not map. Only its type byte is parsed,
 * and it cannot be rendered back to bytes.
 */
using GALVETIX.Swift.Backbone;
using System;
using System.IO;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    /// <summary>
    /// Unsupported message.
    /// </summary>
    public class GobBootloaderUnsupportedMessage : GobBootloaderMessage
    {
        public GobBootloaderUnsupportedMessage(byte[] data) : base(data)
        {
        }

        protected override void RenderPayload(Stream stream)
        {
            throw new NotSupportedException();
        }
    }
}

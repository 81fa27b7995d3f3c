/*
 * Parses the bootloader's reply to an application-type query. Byte 0 is the message type, which
 * the base class reads, and byte 1 is the application type. This message can only be read:
 * rendering it throws.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.IO;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    public class GobBootloaderAppTypeResponceMessage : GobBootloaderMessage
    {
        public GobBootloaderAppTypeResponceMessage(byte[] data) : base(data)
        {
            // A one-byte array throws here. A value other than 1 or 2 still casts, and it prints
            // as its number.
            this.AppType = (GobAppTypes)data[1];
        }

        public GobAppTypes AppType { get; }

        protected override void RenderPayload(Stream stream)
        {
            throw new NotSupportedException();
        }
    }
}

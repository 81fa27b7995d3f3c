/*
 * Asks the bootloader which application type is running. The message is the QueryAppType byte
 * alone, with no payload.
 */
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    public class GobBootloaderQueryAppTypeMessage : GobBootloaderMessage
    {
        public GobBootloaderQueryAppTypeMessage() : base(GobBootloaderMessageTypes.QueryAppType)
        {

        }

        protected override void RenderPayload(Stream stream)
        {
        }
    }
}

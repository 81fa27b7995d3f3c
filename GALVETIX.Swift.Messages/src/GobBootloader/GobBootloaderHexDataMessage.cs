/*
 * Carries a chunk of .hex file bytes to the bootloader. The base Render writes the HexData type
 * byte, and RenderPayload then appends the bytes unchanged.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using System.IO;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    public class GobBootloaderHexDataMessage : GobBootloaderMessage
    {
        /// <summary>
        /// The array is stored by reference, so later changes to it appear in what is rendered. A
        /// null array makes Render and Dump throw.
        /// </summary>
        public GobBootloaderHexDataMessage(Byte[] hexBytes) : base (GobBootloaderMessageTypes.HexData)
        {
            this.HexBytes = hexBytes;
        }

        public Byte[] HexBytes { get; }

        protected override void RenderPayload(Stream stream)
        {
            stream.Write(this.HexBytes, 0, this.HexBytes.Length);
        }

        public override string Dump()
        {
            StringBuilder sb = new StringBuilder(base.Dump());
            sb.AppendFormat("HexBytes Length: {0}\n", this.HexBytes.Length);
            // BitConverter prints the bytes as dash-separated hex pairs, for example 3A-10-00.
            sb.AppendFormat("HexBytes: {0}\n", BitConverter.ToString(this.HexBytes));
            return sb.ToString();
        }
    }
}

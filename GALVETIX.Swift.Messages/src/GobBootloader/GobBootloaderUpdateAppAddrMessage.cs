/*
 * Asks the bootloader to change the application start address. Render writes the type byte, then
 * the 32-bit address through SwiftFormatter.WriteBeUInt32.
 */
using System.Text;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    public class GobBootloaderUpdateAppAddrMessage : GobBootloaderMessage
    {
        /// <summary>
        /// These are ready-made values to pass to the constructor.
        /// </summary>
        public const uint ThirdPartyAppStartAddress = 0x80010000;
        public const uint GobBootloaderStartAddress = 0x80000020;

        public GobBootloaderUpdateAppAddrMessage(uint address) : base(GobBootloaderMessageTypes.UpdateAppBeginningAddr)
        {
            this.Address = address;
        }

        public uint Address { get; }

        protected override void RenderPayload(Stream stream)
        {
            SwiftFormatter.WriteBeUInt32(stream, this.Address);
        }

        public override string Dump()
        {
            StringBuilder sb = new StringBuilder(base.Dump());
            // Dump prints the address in decimal, so ThirdPartyAppStartAddress shows as
            // 2147549184.
            sb.AppendFormat("Adress: {0}\n", this.Address);
            return sb.ToString();
        }
    }
}

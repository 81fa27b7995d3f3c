/*
 * Renders a sixteen-byte buffer that starts with 0x41 and is padded with 0xFF. It declares length
 * 1, so only the first byte is counted in the download; it goes out as block 0 with a wait for
 * idle afterwards.
 */
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    internal class Stm32DfuEraseMessage : Stm32DfuMessage
        {
        public Stm32DfuEraseMessage()
            : base(1, 0)
            {
            }

        public override bool WaitDevice => true;

        public override byte[] Render() => 
            new byte[] { 0x041, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        }
    }

/*
 * Renders five bytes, 0x21 and then the address low byte first, so 0x08000000 becomes 21 00 00 00
 * 08. Length 5 covers all of them, and the message goes out as block 0 with a wait for idle
 * afterwards.
 */
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    internal class Stm32DfuSetAddressPointerMessage : Stm32DfuMessage
        {
        private readonly uint m_address;

        public Stm32DfuSetAddressPointerMessage(uint address)
            : base(5, 0)
            {
            m_address = address;
            }

        public override bool  WaitDevice => true;

        public override byte []Render() =>
            new[] { (byte)0x21, (byte)(m_address & 0xFF), (byte)((m_address >> 0x08) & 0xFF), (byte)((m_address >> 0x10) & 0xFF), (byte)((m_address >> 0x18) & 0xFF) };
        }
    }

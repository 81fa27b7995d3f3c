/*
 * Builds the last message of an update. Like the address-pointer message it renders 0x21 followed
 * by the address low byte first, but it declares length 0 and block 0 and tells the connector not
 * to wait for idle afterwards.
 */
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    internal class Stm32DfuDetachMessage : Stm32DfuMessage
        {
        private readonly uint m_address;

        public Stm32DfuDetachMessage(uint address)
            : base(0, 0)
            {
            m_address = address;
            }

        public override bool  WaitDevice => false;

        public override byte []Render() =>
            new[] { (byte)0x21, (byte)(m_address & 0xFF), (byte)((m_address >> 0x08) & 0xFF), (byte)((m_address >> 0x10) & 0xFF), (byte)((m_address >> 0x18) & 0xFF) };
        }
    }

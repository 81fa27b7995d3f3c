/*
 * Carries one firmware chunk as a DFU download. The caller's array is stored by reference and
 * rendered as is, with the given byte count and block number, and the connector waits for idle
 * afterwards.
 */
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    internal class Stm32DfuDataMessage : Stm32DfuMessage
        {
        private readonly byte[] m_data;

        public Stm32DfuDataMessage(uint length, ushort block, byte[] data)
            : base(length, block)
            {
            m_data = data;
            }

        public override bool  WaitDevice => true;

        public override byte []Render() => m_data;
        }
    }

/*
 * Base for every DFU download message. Length is the byte count and Block the block number that
 * Stm32DfuClient passes to the connector with the rendered bytes, and WaitDevice says whether the
 * connector polls for idle afterwards.
 */
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    internal abstract class Stm32DfuMessage : Message
        {
        public uint Length { get; }

        public ushort Block { get; }

        public abstract bool WaitDevice { get; }

        protected Stm32DfuMessage(uint length, ushort block)
            {
            Length = length;
            Block = block;
            }

        public abstract override byte[] Render();
        }
    }

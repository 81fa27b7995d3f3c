using System;
using System.Diagnostics.CodeAnalysis;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;

namespace GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory
{
    /// <summary>
    /// Implement base SWIFT commands for External Memory module
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public abstract class SwiftExtMemCommandsBase : ISwiftDeviceDump
    {
        /// <summary>
        /// Gets start address of External memory segment
        /// </summary>
        public uint StartAddress { get; }
        /// <summary>
        /// Size of External memory segment. Represents amount of External memory the device has.
        /// </summary>
        public uint Size { get; }
        /// <summary>
        /// Maximum payload size of the Read External memory request.
        /// </summary>
        public abstract uint MessagePayloadSize { get; }
        /// <summary>Execute Read External Memory command</summary>
        public abstract void ReadExternalMemory(System.IO.Stream stream, SwiftProgress progress);
        /// <summary>
        /// Read particular part of Extrenal memory.
        /// </summary>
        public abstract byte[] ReadBlock(uint address, uint size);
        /// <summary>
        /// Sets to factory state External memmory.
        /// </summary>
        public abstract void ClearExternalMemory();
        ///<inheritdoc />
        public abstract void MemoryDump(string destinationPath, SwiftIterationsProgress progress);
        /// <inheritdoc />
        public abstract void Dispose();

        /// <summary>
        /// StartAddress and Size are fixed at construction; derived readers walk the half-open
        /// range StartAddress to StartAddress + Size.
        /// </summary>
        protected SwiftExtMemCommandsBase(uint startAddress, uint size)
        {
            // No check is made here, so a StartAddress + Size above uint.MaxValue wraps and makes
            // the read loop stop early or never run.
            StartAddress = startAddress;
            Size = size;
        }
    }
}

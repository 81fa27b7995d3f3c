/*
 * Reads and erases a NAND flash external memory segment through a SWIFT client, using fixed
 * 512-byte read requests. ReadExternalMemory walks the segment from StartAddress and checks each
 * reply length. It writes each reply to a stream and reports progress. MemoryDump sends that
 * stream to a time-named file. ReadBlock sends one request with an absolute address and a size
 * given by the caller.
 */
using System;
using System.Diagnostics;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory;

namespace GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory
{
    /// <summary>
    /// Implement SWIFT v4 NAND flash External Memory module commands.
    /// </summary>
    [DebuggerDisplay("SWIFT v4 NAND flash Ext.Mem ({StartAddress}-{Size})")]
    public class SwiftNandExtMemCommands : SwiftExtMemCommandsBase
    {
        /// <summary>Nand flash logical block size.</summary>
        public uint BlockSize { get; }

        /// <summary>
        /// The read request size is fixed here and not taken from the client.
        /// </summary>
        private const int PayloadSize = 512;

        /// <inheritdoc />
        public override uint MessagePayloadSize => PayloadSize;

        /// <inheritdoc />
        public override void ReadExternalMemory(System.IO.Stream stream, SwiftProgress progress)
        {
            // The client's MaxMessageSize is checked even though requests use the fixed size.
            if (m_client.MaxMessageSize < 0)
                throw new SwiftDeviceConnectorException($"Parameter 'MaxMessageSize' has invalid value: {m_client.MaxMessageSize}", this);
            // With Size 2048, reads go to StartAddress, +512, +1024 and +1536, four requests in
            // all; progress reports absolute end addresses against a total of StartAddress + Size.
            for (uint address = StartAddress; address < Size + StartAddress;)
            {
                if (progress != null)
                {
                    // Checked before each request; a break leaves the stream with only the sectors
                    // read so far.
                    if (progress.Token.IsCancellationRequested)
                        break;
                }

                try
                {
                    var request = new SwiftDeviceReadExternalMemoryRequest(address, MessagePayloadSize);
                    var reply = (SwiftDeviceReadExtMemReply)m_client.Request(request);
                    // Any reply that is not exactly 512 bytes long is a device error.
                    if (reply.ExtMemSector == null || reply.ExtMemSector.Length != MessagePayloadSize)
                        throw new SwiftDeviceErrorReplyException("Device return invalid data size", request, reply, this);
                    stream.Write(reply.ExtMemSector, 0, reply.ExtMemSector.Length);
                    progress?.Report(new SwiftProgressEventArgs(Size + StartAddress, address + (uint)reply.ExtMemSector.Length));
                    // Advanced only after the write, so a ThrowHelper that returns makes the loop
                    // retry the same address.
                    address += MessagePayloadSize;
                }
                catch (Exception e)
                {
                    SwiftProgress.ThrowHelper(progress, e, m_client);
                }
            }
        }

        /// <inheritdoc />
        public override byte[] ReadBlock(uint address, uint size)
        {
            // Unlike the reading loop's range, the address is used as given, without adding
            // StartAddress.
            var request = new SwiftDeviceReadExternalMemoryRequest(address, size);
            var reply = (SwiftDeviceReadExtMemReply)m_client.Request(request);
            return reply.ExtMemSector;
        }

        /// <inheritdoc />
        public override void ClearExternalMemory()
        {
            m_client.Request(new SwiftDevicePostEraseExtMemRequest());
        }

        /// <inheritdoc />
        public override void MemoryDump(string destinationPath, SwiftIterationsProgress progress)
        {
            var name = $"{DateTime.Now:hh_mm_ss}.dump";
            var filename = System.IO.Path.Combine(destinationPath, name);
            // progress must not be null here; the segment Size, cast to int, is its expected
            // total.
            progress.Add(name, (int)Size);
            using (var file = new System.IO.FileStream(filename, System.IO.FileMode.Create))
            {
                ReadExternalMemory(file, progress.Start(name));
            }
        }
        #region Implementation of IDispose
        /// <inheritdoc />
        public override void Dispose()
        {
            m_client = null;
        }
        #endregion
        /// <inheritdoc />
        public SwiftNandExtMemCommands(SwiftClient swiftClient, uint startAddress, uint size, uint blockSize) 
            : base(startAddress, size)
        {
            BlockSize = blockSize;
            m_client = swiftClient;
        }

        private SwiftClient m_client;
    }
}

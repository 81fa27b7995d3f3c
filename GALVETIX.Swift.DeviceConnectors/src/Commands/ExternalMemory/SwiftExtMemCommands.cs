/*
 * Reads and erases an external memory segment through a SWIFT client. ReadExternalMemory walks the
 * segment from StartAddress in requests sized by the client's message payload size. It writes each
 * reply to a stream and reports progress. MemoryDump wraps that read with a time-named file.
 * ReadBlock reads one range given relative to StartAddress. Dispose drops the client, so no other
 * member can be called afterwards.
 */
using System;
using System.Diagnostics;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory;

namespace GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory
{
    /// <summary>
    /// Implement SWIFT v2 and v4 command for External Memory module
    /// </summary>
    [DebuggerDisplay("SWIFT Ext.Mem ({StartAddress}-{Size})")]
    public class SwiftExtMemCommands: SwiftExtMemCommandsBase
    {
        /// <summary>
        /// Maximum payload size of the Read External memory request.
        /// </summary>
        public override uint MessagePayloadSize => m_client.CalculateMessagePayloadSize();

        /// <summary>Execute Read External Memory command</summary>
        public override void ReadExternalMemory(System.IO.Stream stream, SwiftProgress progress)
        {
            if (m_client.MaxMessageSize < 0)
                throw new SwiftDeviceConnectorException($"Parameter 'MaxMessageSize' has invalid value: {m_client.MaxMessageSize}", this);
            // Read once before the loop, so every request asks for the same byte count.
            var length = MessagePayloadSize;
            // With StartAddress 0x1000, Size 0x400 and a payload size of 0x100, requests go to
            // 0x1000, 0x1100, 0x1200 and 0x1300; after the first one, progress reports 0x1400 as
            // the total and 0x1100 as done.
            for (uint address = StartAddress; address < Size + StartAddress;)
            {
                if (progress != null)
                {
                    // Cancellation is checked before each request; breaking out leaves the stream
                    // holding only the chunks read so far.
                    if (progress.Token.IsCancellationRequested)
                        break;
                }

                try
                {
                    var request = new SwiftDeviceReadExternalMemoryRequest(address, length);
                    var reply = (SwiftDeviceReadExtMemReply)m_client.Request(request);
                    // A missing sector, or any length other than the requested one, is treated as
                    // a device error.
                    if (reply.ExtMemSector == null || reply.ExtMemSector.Length != length)
                        throw new SwiftDeviceErrorReplyException("Device return invalid data size", request, reply, this);
                    stream.Write(reply.ExtMemSector, 0, reply.ExtMemSector.Length);
                    progress?.Report(new SwiftProgressEventArgs(Size + StartAddress, address + (uint)reply.ExtMemSector.Length));
                    // The address advances only after a successful write, so if ThrowHelper
                    // returns instead of throwing, the same address is requested again.
                    address += length;
                }
                catch (Exception e)
                {
                    SwiftProgress.ThrowHelper(progress, e, m_client);
                }
            }
        }

        /// <summary>
        /// Read particular part of Extrenal memory.
        /// </summary>
        public override byte[] ReadBlock(uint address, uint size)
        {
            // The address argument is an offset from StartAddress, and the reply is returned
            // without a size check.
            var request = new SwiftDeviceReadExternalMemoryRequest(StartAddress + address, size);
            var reply = (SwiftDeviceReadExtMemReply)m_client.Request(request);
            return reply.ExtMemSector;
        }

        /// <summary>
        /// Sets to factory state External memmory.
        /// </summary>
        public override void ClearExternalMemory()
        {
            m_client.Request(new SwiftDevicePostEraseExtMemRequest());
        }
        
        /// <summary>
        /// Create file dump of current External memory segment state.
        /// </summary>
        public override void MemoryDump(string destinationPath, SwiftIterationsProgress progress)
        {
            // The file name is built from the current time of day in hours, minutes and seconds.
            var name = $"{DateTime.Now:hh_mm_ss}.dump";
            var filename = System.IO.Path.Combine(destinationPath, name);
            // progress is used without a null check, so MemoryDump needs a non-null progress; Size
            // is cast to int as this item's total.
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
        public SwiftExtMemCommands(SwiftClient swiftClient, uint startAddress, uint size) :
            base(startAddress, size)
        {
            m_client = swiftClient;
        }
        private SwiftClient m_client;
    }
}

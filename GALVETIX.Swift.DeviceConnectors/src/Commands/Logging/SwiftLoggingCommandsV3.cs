/*
 * Reads the device log through request and reply messages on a SwiftClient, 512 bytes at a time,
 * into device.log in the target directory, then passes the saved path to Process.Start. The
 * logSize given at construction serves only as the progress total. Reading stops on cancellation
 * or on the first sector that holds more than four 0xFF bytes, not on a byte count. Clearing the
 * log is not supported and always throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Log;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Logging
{
    public class SwiftLoggingCommandsV3 : SwiftLoggingBase
    {
        private const string c_logFileName = "device.log";

        private readonly int m_logSize;

        private SwiftClient m_swiftClient;

        public SwiftLoggingCommandsV3([NotNull] SwiftClient swiftClient, int logSize)
        {
            m_swiftClient = swiftClient;
            m_logSize = logSize;
        }

        public override void Dispose()
        {
            m_swiftClient = null;
        }

        public override void GetLogFiles(string targetDirectory, [CanBeNull] SwiftIterationsProgress progress)
        {
            var token = progress?.Token ?? CancellationToken.None;

            progress?.Add(c_logFileName, m_logSize);

            var progresEvent = progress?.Start(c_logFileName);
            var logPath = Path.Combine(targetDirectory, c_logFileName);

            using (Stream output = new FileStream(logPath, FileMode.Create))
            {
                // Byte offset of the next sector, which grows by 512 on each loop: the third
                // request asks for offset 1024 and reports 1536 bytes done.
                uint blockOffset = 0;

                do
                {
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }

                    var request = new SwiftDeviceReadLogFileRequest(blockOffset, 512);
                    var reply = (SwiftDeviceReadLogFileReply)m_swiftClient.Request(request);

                    // A reply that is shorter or longer than 512 bytes aborts the download, and
                    // the request and reply are attached to the exception.
                    if (reply.Sector.Length != 512)
                    {
                        throw new SwiftDeviceErrorReplyException("Reply payload size does not match the requested size.", request, reply, this);
                    }

                    // The sector is written before the stop test, so the final sector that ends
                    // the loop is kept in the file, but no progress is reported for it.
                    output.Write(reply.Sector, 0, reply.Sector.Length);

                    //останов, если в секторе больше 4 байт со значением 255
                    if (reply.Sector.Count(b => b == 255) > 4) break;

                    if (progresEvent != null)
                    {
                        var bytesDone = (int) blockOffset + 512;
                        progresEvent.Report(new SwiftProgressEventArgs(m_logSize, bytesDone));
                    }

                    blockOffset += 512;
                }
                while (token.IsCancellationRequested == false);

                output.Close();
                System.Diagnostics.Process.Start(logPath);
            }
        }

        public override void ClearLogFiles()
        {
            throw new SwiftDeviceUnsupportedOperationException(this, nameof(ClearLogFiles));
        }
    }
}

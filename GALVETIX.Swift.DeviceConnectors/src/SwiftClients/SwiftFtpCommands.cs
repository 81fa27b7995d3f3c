/*
 * Static helpers that turn file-system operations into SwiftClient.Request round trips. Each
 * single-request helper treats a missing reply, a reply of another type or an Opcode of 0 as
 * failure. Retrieval loops over increasing offsets until the device returns an empty payload.
 * Storing splits the data into chunks sized by the client's CalculateMessagePayloadSize.
 */
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

    internal static class SwiftFtpCommands
    {
        internal static bool FtpDelete(SwiftClient client, string pathname)
        {
            var deleteReq = client.Request(new SwiftFsDeleteRequest(pathname)) as SwiftFsDeleteReplyMessage;

            if (deleteReq == null || deleteReq.Opcode == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Directories are removed with the same delete request used for files.
        /// </summary>
        internal static bool FtpRemoveDir(SwiftClient client, string pathname)
        {
            return FtpDelete(client, pathname);
        }

        /// <summary>
        /// Returns one listing page starting at offset, sized by the client's message limit, or
        /// null on failure.
        /// </summary>
        internal static List<SwiftFileInfo> FtpListOperation(SwiftClient client, string pathname, int offset)
        {
            SwiftFsListRequestMessage request = new SwiftFsListRequestMessage(pathname, (uint)offset, client.MaxMessageSize);

            SwiftFsListReplyMessage response = client.Request(request) as SwiftFsListReplyMessage;
            if (response == null || response.Opcode == 0)
            {
                return null;
            }

            return new List<SwiftFileInfo>(response.DirectoryList);
        }

        internal static byte[] FtpRetrieveOperation(SwiftClient client, string pathname, int offset)
        {
            var retriveRequest = new SwiftFsRetriveRequestMessage(
                pathname,
                (uint)offset,
                client.MaxMessageSize);

            var retriveAnswer = client.Request(retriveRequest) as SwiftFsRetriveReplyMessage;

            if (retriveAnswer == null || retriveAnswer.Opcode == 0)
            {
                return null;
            }

            return retriveAnswer.Payload;
        }

        /// <summary>
        /// Reads from offset 0 until an empty chunk arrives. For example, a 1000-byte file read in
        /// 400-byte chunks gives requests at 0, 400 and 800, then an empty reply at 1000 ends the
        /// loop.
        /// </summary>
        internal static byte[] FtpRetrieveOperation(SwiftClient client, string pathname, IProgress<SwiftProgressEventArgs> progress)
        {
            using (var temporaryFileStream = new MemoryStream())
            {
                int offset = 0;

                while (true)
                {
                    var payload = FtpRetrieveOperation(client, pathname, offset);

                    // A failed chunk discards everything read so far and returns null.
                    if (payload == null)
                    {
                        return null;
                    }

                    if (payload.Length == 0)
                    {
                        break;
                    }

                    temporaryFileStream.Write(payload, 0, payload.Length);
                    offset += payload.Length;

                    if (progress != null)
                    {
                        // The total size is unknown, so the bytes read so far are reported as both
                        // maximum and progress.
                        progress.Report(new SwiftProgressEventArgs(offset, offset));
                    }
                }

                return temporaryFileStream.ToArray();
            }
        }

        internal static bool FtpStoreOperation(SwiftClient client, string pathname, int offset, byte[] payload)
        {
            var storeRequest = new SwiftFsStoreRequestMessage(
                pathname,
                (uint)offset,
                payload);

            var storeAnswer = client.Request(storeRequest) as SwiftFsStoreReplyMessage;

            if (storeAnswer == null || storeAnswer.Opcode == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the payload in chunks at increasing offsets and stops at the first failed chunk;
        /// an empty payload sends nothing and returns true.
        /// </summary>
        internal static bool FtpStoreOperation(SwiftClient client, string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            var maxBufferSize = client.CalculateMessagePayloadSize();

            uint currentOffset = 0;

            while (currentOffset < payload.Length)
            {
                // Each chunk is the smaller of the remaining bytes and the maximum. For example,
                // 1000 bytes with a maximum of 400 give chunks of 400, 400 and 200 at offsets 0,
                // 400 and 800.
                var bufferSize = payload.Length - currentOffset < maxBufferSize ? payload.Length - currentOffset : (int)maxBufferSize;

                var tempBuffer = new byte[bufferSize];

                Buffer.BlockCopy(payload, (int)currentOffset, tempBuffer, 0, (int)bufferSize);

                if (!FtpStoreOperation(client, pathname, (int)currentOffset, tempBuffer))
                {
                    return false;
                }

                if (progress != null)
                {
                    // Reports the offset of the chunk just sent, so in the example above the last
                    // report is 800 of 1000.
                    progress.Report(new SwiftProgressEventArgs(payload.Length, (int)currentOffset));
                }

                // Always advances by the full maximum; after the short last chunk the offset
                // passes the length, for example 1200 against 1000, and the loop ends.
                currentOffset += maxBufferSize;
            }

            return true;
        }
    }
}

/*
 * Extension methods on SwiftClient that carry out file-system work on the device (delete, list,
 * retrieve, store) by sending file-system request messages through client.Request. Listing repeats
 * requests, each starting from the highest FileId seen so far, until the device returns an empty
 * page. Retrieval repeats requests at a growing byte offset until a reply carries an empty
 * payload. Storing splits the data into chunks no larger than client.CalculateMessagePayloadSize()
 * and sends each with its byte offset. Each reply is cast to the expected reply type, so a reply
 * of another type throws InvalidCastException, and exceptions from Request reach the caller.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using System.Collections.Generic;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;
using System.IO;
using System.Text;
using System.Linq;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    /// <summary>
    /// FTP operations
    /// </summary>
    internal static class SwiftFtpCommands
    {
        #region Methods

		/// <summary>
		/// Ftps the delete.
		/// </summary>
		/// <param name="client">The client.</param>
		/// <param name="pathname">The pathname.</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		/// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
        public static void FtpDelete(this SwiftClient client, string pathname)
        {
			if (client == null)
			{
				throw new ArgumentNullException("client");
			}

			if (String.IsNullOrEmpty(pathname))
			{
				throw new ArgumentOutOfRangeException("pathname");
			}

			// One delete request handles both files and directories; FtpRemoveDir forwards here,
			// so both share these argument checks.
			client.Request(new SwiftFsDeleteRequest(pathname));
        }

		/// <summary>
		/// Ftps the delete directory.
		/// </summary>
		/// <param name="client">The client.</param>
		/// <param name="pathname">The pathname.</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		/// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
		public static void FtpRemoveDir(this SwiftClient client, string pathname)
        {
			// Same request and checks as FtpDelete; no directory-specific message is sent.
			FtpDelete(client, pathname);
        }

        /// <summary>
        /// Ftps the operation list.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="pathname">The pathname.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
        public static List<SwiftFileInfo> FtpListOperation(this SwiftClient client, string pathname)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            if (String.IsNullOrEmpty(pathname))
            {
                throw new ArgumentOutOfRangeException("pathname");
            }

            var list = new List<SwiftFileInfo>();
            // Paging state: index starts at 0 and is then raised to the largest FileId collected
            // so far, which becomes the start index of the next request.
            UInt32 index = 0;
            while (true)
            {
                // client.MaxMessageSize is cast to UInt32 and passed as the size argument of every
                // list request.
                var fileList = (SwiftFsListReplyMessage)client.Request(new SwiftFsListRequestMessage(pathname, index, (UInt32)client.MaxMessageSize));
                // An empty page is the only normal way out of the loop.
                if (fileList.DirectoryList.Count == 0)
                {
                    break;
                }

                list.AddRange(fileList.DirectoryList);
                // This scans the whole accumulated list, not just the new page. Because index only
                // grows, the result matches a scan of the new entries alone.
                foreach (SwiftFileInfo info in list)
                {
                    if (index < info.FileId)
                    {
                        index = info.FileId;
                    }
                } 
            } 

            return list;
        }

        /// <summary>
        /// Ftps the list operation.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="stream">The stream.</param>
        /// <param name="pathname">The pathname.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
        public static void FtpListOperation(this SwiftClient client, Stream stream, string pathname)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (String.IsNullOrEmpty(pathname))
            {
                throw new ArgumentOutOfRangeException("pathname");
            }

            UInt32 index = 0;
            // Each entry becomes one ASCII line produced by SwiftFileInfo.ToFtpString, in the
            // order the device returns them.
            var writer = new StreamWriter(stream, Encoding.ASCII);
            try
            {
                while (true)
                {
                    var fileList = (SwiftFsListReplyMessage)client.Request(new SwiftFsListRequestMessage(pathname, index, (UInt32)client.MaxMessageSize));
                    if (fileList.DirectoryList.Count == 0)
                    {
                        // Returning from inside the try still runs the finally block, so the last
                        // lines are flushed.
                        return;
                    }

                    foreach (SwiftFileInfo info in fileList.DirectoryList)
                    {
                        writer.WriteLine(info.ToFtpString());

                        if (index < info.FileId)
                        {
                            index = info.FileId;
                        }
                    }

                    // Flushing after each page passes each page to the stream as soon as it
                    // arrives, rather than only at the end.
                    writer.Flush();
                }
            }
            finally
            {
                // This flush also runs when a request throws, so lines already written reach the
                // stream. The writer is never disposed, so the caller's stream is not closed here.
                writer.Flush();
            }
        }

        /// <summary>
        /// Ftps the retrieve operation.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="pathname">The pathname.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
        private static byte[] FtpRetrieveOperation(this SwiftClient client, string pathname, Int32 offset)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            if (String.IsNullOrEmpty(pathname))
            {
                throw new ArgumentOutOfRangeException("pathname");
            }

            // Fetches one chunk starting at offset, passing client.MaxMessageSize as the size
            // argument. The Int32 offset is cast to UInt32 for the request.
            return ((SwiftFsRetriveReplyMessage)client.Request(new SwiftFsRetriveRequestMessage(pathname, (UInt32)offset, (UInt32)client.MaxMessageSize))).Payload;
        }

        /// <summary>
        /// Ftps the retrieve operation.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="pathname">The pathname.</param>
        /// <param name="progress">The progress.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception> 
        public static byte[] FtpRetrieveOperation(this SwiftClient client, string pathname, IProgress<SwiftProgressEventArgs> progress)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            if (String.IsNullOrEmpty(pathname))
            {
                throw new ArgumentOutOfRangeException("pathname");
            }

            using (var memStream = new MemoryStream())
            {
                // offset is the number of bytes received so far and the start of the next request.
                // For example, replies of 512, 300 and 0 bytes request offsets 0, 512 and 812,
                // then stop.
                Int32 offset = 0;
                while (true)
                {
                    var payload = FtpRetrieveOperation(client, pathname, offset);
                    // An empty payload marks the end of the file. An empty file yields an empty
                    // array.
                    if (payload.Length == 0)
                    {
                        break;
                    }

                    memStream.Write(payload, 0, payload.Length);

                    offset += payload.Length;

                    if (progress != null)
                    {
                        // The total size is not known in advance, so both values are the bytes
                        // received so far. After chunks of 512 and 300 bytes this reports (812,
                        // 812).
                        progress.Report(new SwiftProgressEventArgs(offset, offset));
                    }
                }

                return memStream.ToArray();
            }
        }

        /// <summary>
        /// Ftps the retrieve operation.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="stream">The stream.</param>
        /// <param name="pathname">The pathname.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
        public static void FtpRetrieveOperation(this SwiftClient client, Stream stream, string pathname)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (String.IsNullOrEmpty(pathname))
            {
                throw new ArgumentOutOfRangeException("pathname");
            }

            // This overload writes each chunk straight to the caller's stream and does not buffer
            // the whole file. ReadSdAudioSessionsIndex calls it once per index file on the same
            // stream, so the files are joined end to end.
            UInt32 offset = 0;
            try
            {
                while (true)
                {
                    var payload =  ((SwiftFsRetriveReplyMessage)client.Request(new SwiftFsRetriveRequestMessage(pathname, offset, (UInt32)client.MaxMessageSize))).Payload;
                    if (payload.Length == 0)
                    {
                        return;
                    }

                    stream.Write(payload, 0, payload.Length);

                    // The offset advances by the bytes actually received, so short replies still
                    // produce contiguous requests.
                    offset += (UInt32)payload.Length;
                }
            }
            finally
            {
                // Flushes even when a request throws, but does not close the stream. Closing is
                // left to the caller.
                stream.Flush();
            }
        }

        /// <summary>
        /// Ftps the store operation.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="pathname">The pathname.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="payload">The payload.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception> 
        private static void FtpStoreOperation(this SwiftClient client, string pathname, Int32 offset, Byte[] payload)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            if (String.IsNullOrEmpty(pathname))
            {
                throw new ArgumentOutOfRangeException("pathname");
            }
            
            if (payload == null)
            {
                throw new ArgumentNullException("payload");
            }

            // The Int32 offset is cast to UInt32 for the request.
            client.Request(new SwiftFsStoreRequestMessage(pathname, (UInt32)offset, payload));
        }

        /// <summary>
        /// Ftps the store operation.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="pathname">The pathname.</param>
        /// <param name="payload">The payload.</param>
        /// <param name="progress">The progress.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception> 
        public static void FtpStoreOperation(this SwiftClient client, string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
        {
            // The chunk size comes from CalculateMessagePayloadSize, as in the stream overload and
            // in the firmware upload.
            var maxPayloadSizeToTransfer = client.CalculateMessagePayloadSize();
            var offset = 0U;
            while(offset < payload.Length)
            {
                // Each chunk is the full step or whatever is left, whichever is smaller. With 1000
                // bytes and a step of 256, the chunks are 256, 256, 256 and 232 bytes at offsets
                // 0, 256, 512 and 768.
                var sizeCurrentStep = ((long)maxPayloadSizeToTransfer > ((long)payload.Length - offset)) ? (payload.Length - offset) : maxPayloadSizeToTransfer;

                var buffer = new byte[sizeCurrentStep];
                Buffer.BlockCopy(payload, (int)offset, buffer, 0, (int)sizeCurrentStep);
                
                // The private overload checks client, pathname and buffer before it sends.
                client.FtpStoreOperation(pathname, (Int32)offset, buffer);

				if (progress != null)
				{
                    // Reports the start offset of the chunk just sent, not its end. In the
                    // 1000-byte example the reports are 0, 256, 512 and 768.
                    progress.Report(new SwiftProgressEventArgs(payload.Length, (Int32)offset));
				}

                // Advances by the full step even after the short last chunk. In the example offset
                // becomes 1024, which is at least 1000, so the loop ends.
                offset += maxPayloadSizeToTransfer;
            }
        }

        /// <summary>
        /// Ftps the store operation.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="stream">The stream.</param>
        /// <param name="pathname">The pathname.</param>
        public static void FtpStoreOperation(this SwiftClient client, Stream stream, string pathname)
        {
            // This overload performs no argument checks of its own. It reads the stream until Read
            // returns 0.
            UInt32 offset = 0;
            while (true)
            {
                // Chunks here use the payload size worked out as in the other store methods.
                var buffer = new byte[client.CalculateMessagePayloadSize()];
                // Read may return fewer bytes than requested. Only a return of 0 ends the upload.
                int bytesReaded = stream.Read(buffer, 0, buffer.Length);
                if (bytesReaded == 0)
                {
                    break;
                }

                // Trimming to bytesReaded ensures that only bytes actually read are sent. The
                // offset then advances by that count, so a short read still leaves the next chunk
                // contiguous.
                Array.Resize(ref buffer, bytesReaded);
                // ToArray from System.Linq passes a new copy of the trimmed buffer to the request.
                client.Request(new SwiftFsStoreRequestMessage(pathname, offset, buffer.ToArray()));
                offset += (UInt32)buffer.Length;
            }
        }

		#endregion
    }
}

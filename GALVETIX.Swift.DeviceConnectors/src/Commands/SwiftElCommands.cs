using System;
using System.Collections.Generic;
using System.Linq;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
	/// <summary>
	/// Static helpers that send event-logic and user-data requests over an already constructed
	/// client; every request goes through client.Request, so its exceptions pass straight to the
	/// caller.
	/// </summary>
	internal static class SwiftElCommands
    {
        /// <summary>
        /// The first block goes with the erase request and the rest are written in order, so data
        /// must hold at least one element; an empty list throws before anything is sent.
        /// </summary>
        public static void WriteElConfiguration(SwiftClient client, List<Byte[]> data, IProgress<SwiftProgressEventArgs> progress)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Erase the GEO configuration
            var erase = new SwiftDeviceEraseWriteGeoCfgRequest(data[0]);
            client.Request(erase);

            // Write the different parts of the event logic
            for (var i = 1; i < data.Count; i++)
            {
                // Blocks are sent one at a time in list order; a failed request stops the loop and
                // leaves the device with only the blocks written so far.
                var operation = new SwiftDeviceWriteGeoCfgRequest(data[i]);
                client.Request(operation);
                
                if (progress != null)
                {
                    // Progress counts from 1 up to data.Count - 1, so the last report never equals
                    // the total.
                    progress.Report(new SwiftProgressEventArgs(data.Count, i));
                }
            }
        }

        /// <summary>
        /// Executes a SWIFt V2 event logic handler.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="elHandler">The el handler.</param>
        /// <exception cref="System.ArgumentNullException">The arguments could be null.</exception>
        /// <exception cref=" DeviceConnectors.Exceptions.SwiftDeviceConnectorNotOpenedException" >The device connector is not open and could not be opened.</exception>
        /// <exception cref="Exceptions.SwiftDeviceRequestTimeOutException">The request was timeouted.</exception>
        /// <exception cref="Exceptions.SwiftDeviceOperationRejectedException">The device rejeced the requers.</exception>
        public static void ExecuteElHandler(SwiftClient client, Byte[] elHandler)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
            if (elHandler == null)
            {
                throw new ArgumentNullException("elHandler");
            }

            var execute = new SwiftDeviceExecuteGeoCfgRequest(elHandler);
            client.Request(execute);
        }

        /// <summary>
        /// Erases the user data.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <exception cref="System.ArgumentNullException">client</exception>
        public static void EraseUserData(SwiftClient client)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            var erase = new SwiftDeviceEraseUserDataRequest();
            client.Request(erase);
        }

        /// <summary>
        /// Reads whole blocks until countBytes is covered, an erased block is met, or the
        /// end-of-central-directory signature is found. The result is trimmed to the bytes that are
        /// in use.
        /// </summary>
        public static byte[] ReadUserData(SwiftClient client, uint countBytes, IProgress<SwiftProgressEventArgs> progress)
		{
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            // Eight bytes of 0xFF at the start of a block mark the end of the stored data.
            var sOh = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            // A countBytes above int.MaxValue turns negative in this cast and the allocation
            // throws.
            var data = new Byte[(int)countBytes];
            
            
            // read the maximum size from the client
            var blockSize = (uint)client.CalculateMessagePayloadSize();
            // size starts as the requested count and is lowered when an end is found, which also
            // ends the loop.
            var size = countBytes;

            // Every request asks for a full block; the last copy keeps only the bytes that fit
            // in data.
            for (uint i = 0; i < size; i += blockSize)
            {
                // Read the data
                var request = new SwiftDeviceReadUserDataRequest(i, blockSize);
                var reply = (SwiftDeviceReadUserDataReply)client.Request(request);

                // Check if the length match
                if (reply.UserDataSector.Length != (int)blockSize)
                {
                    // A short or long reply is treated as an error and not padded.
                    throw new SwiftDeviceErrorReplyException("Reply payload size does not match the requested size.", request, reply, client);
                }

                // End of GEO User Data
                if (Enumerable.SequenceEqual(reply.UserDataSector.Take(sOh.Length), sOh))
                {
                    // Only whole blocks read before the erased block are kept; for example, an
                    // erased block at offset 512 gives a 512-byte result.
                    size = i;
                    break;
                }

                // Copy the data
                uint offset = 0;
                // Each block goes to its own address in data, which the signature search below
                // relies on.
                Buffer.BlockCopy(reply.UserDataSector, (int)offset, data, (int)i, (int)Math.Min(reply.UserDataSector.Length - offset, countBytes - i));
               
                // report the progress
                if (progress != null)
                {
                    progress.Report(new SwiftProgressEventArgs((int)size, (int)i));
                }
                
                // Search for the end of central directory record
                // We can search in last 4 bytes of this packet + Blocksize of next packet
                var eOcDr = new byte[] { 0x50, 0x4b, 0x05, 0x06 };

                // Calc the new Search start index
                offset = (uint)((i > eOcDr.Length) ? (i - eOcDr.Length) : 0);

                // Iterate
                for (var searchIndex = offset; searchIndex < (i + blockSize) - eOcDr.Length; searchIndex++)
                {                    
                    // Searching from 4 bytes before this block lets the search find a signature
                    // that is split across two blocks.
                    if (Enumerable.SequenceEqual(data.Skip((int)searchIndex).Take(eOcDr.Length), eOcDr))
                    {
                        // 23 bytes past the start of the signature are kept; with the signature at
                        // 1000 the result is 1023 bytes long.
                        size = searchIndex+23;
                        break;
                    }
                }                    
            }

            Array.Resize(ref data, (int)size);

            return data;
		}

        /// <summary>
        /// Erases first and then writes udBytes in payload-sized blocks at increasing addresses;
        /// the device must confirm every address.
        /// </summary>
        public static void WriteUserData(SwiftClient client, byte[] udBytes, IProgress<SwiftProgressEventArgs> progress)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
            if (udBytes == null)
            {
                throw new ArgumentNullException("udBytes");
            }

            // The erase comes before any write, so a write that fails leaves the user data partly
            // written on the device.
            EraseUserData(client);
            var blockSize = client.CalculateMessagePayloadSize();

            for (uint i = 0; i < udBytes.Length; i += blockSize)
            {
                var block = new byte[(int)blockSize];
                const int offset = 0;
                // The last block copies only the bytes that remain; for example, 1000 bytes with
                // 256-byte blocks leave 232 bytes and 24 zero bytes in the final request.
                Buffer.BlockCopy(udBytes, (int)i, block, (int)offset, (int) (blockSize > udBytes.Length - i ? udBytes.Length - i : blockSize ));

                var request = new SwiftDeviceWriteUserDataRequest(block, i);
                var reply = (SwiftDeviceWriteUserDataReply)client.Request(request);

                // Check if the Address  match
                if (reply.SectorAddress != i)
                {
                    // A device that echoes a different address stops the transfer, so blocks are
                    // never written out of order.
                    throw new SwiftDeviceErrorReplyException("Reply Sector Address does not match the requested Address.", request, reply, client);
                }

                // report the progress
                if (progress != null)
                {
                    progress.Report(new SwiftProgressEventArgs((int)udBytes.Length, (int)i));
                }
            }
        }
    }
}

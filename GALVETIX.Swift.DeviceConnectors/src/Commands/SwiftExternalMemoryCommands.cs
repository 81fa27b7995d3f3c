using System;

using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    internal static class SwiftExternalMemoryCommands
    {
        #region Methods

        /// <summary>
		/// Reads the external memory.
		/// </summary>
		/// <param name="client">The client.</param>
        /// <param name="startAddress">The start address.</param>
        /// <param name="countBytes">The count bytes.</param>
		/// <param name="progress">Command progress interface</param>
		/// <returns></returns>
		/// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
		/// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceErrorReplyException"></exception>
		/// <exception cref="System.ArgumentNullException"></exception>
		public static byte[] ReadExternalMemory(this SwiftClient client, UInt32 startAddress, UInt32 countBytes, IProgress<SwiftProgressEventArgs> progress)
        {
			if (client == null)
			{
				throw new ArgumentNullException("client");
			}

            var rawBuffer = new byte[countBytes];
            // A negative message size means no usable link, so null is returned instead of a
            // buffer.
            if (client.MaxMessageSize < 0)
            {
                return null;
            }

            var maxRead = client.CalculateMessagePayloadSize();


            // Requests always ask for maxRead bytes; the last copy is trimmed to the bytes
            // still missing from the buffer.
            for (var offset = startAddress; offset < (countBytes + startAddress); offset += maxRead)
            {
                //Build the read request
                var request = new SwiftDeviceReadExternalMemoryRequest(offset, maxRead);

                //Send command, wait for response
                var response = (SwiftDeviceReadExtMemReply)client.Request(request);

                //Check the returned data size
                if (response.ExtMemSector == null || response.ExtMemSector.Length != maxRead)
                {
					throw new SwiftDeviceErrorReplyException("Device return invalid data size", request, response, client);
                }

                var copyBytes = (Int32)Math.Min((UInt32)response.ExtMemSector.Length, countBytes + startAddress - offset);
                Buffer.BlockCopy(response.ExtMemSector, 0, rawBuffer, (Int32)(offset - startAddress), copyBytes);

                if (progress != null)
                {
                    // Progress reports the offset of the block just read, counted from the device
                    // address, not from startAddress.
                    progress.Report(new SwiftProgressEventArgs((Int32)countBytes, (Int32)offset));
                }
            }

            return rawBuffer;
		}

		/// <summary>
		/// Posts the erase external memory.
		/// </summary>
		/// <param name="client">The client.</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceException"></exception>
		public static void PostEraseExternalMemory(this SwiftClient client)
		{
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            client.Request(new SwiftDevicePostEraceExtMemRequest());
		}

		#endregion
    }
}

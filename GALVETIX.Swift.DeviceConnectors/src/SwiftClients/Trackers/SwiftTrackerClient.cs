/*
 * Shared base for the tracker models. It picks the concrete client from the device id and
 * implements external memory, user data, event-logic, emulation and firmware-update operations as
 * chains of fixed-size requests. Subclasses supply the connector and the external memory window
 * through ExtMemStartAddr and ExtMemSize. Every chunked operation sizes its requests with
 * CalculateMessagePayloadSize. A reply counts only when it has the expected type and the expected
 * length or address. The first failure returns null or false without retrying.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Trackers
{
	//
	// Summary:
	//     Swift Tracker base class implements common methods of Gps sport clients
	/// <summary>
	/// Swift Tracker base class, implements common methods of Gps sport clients.
	/// </summary>
	public abstract class SwiftTrackerClient : SwiftClient,
			IEmulatorSwiftClient,
			IExtMemSwiftClient,
			IUserDataSwiftClient,
			IElSwiftClient,
			IFwUpdateSwiftClient
	{
		protected abstract uint ExtMemSize { get; }
		protected abstract uint ExtMemStartAddr { get; }
		/// <summary>
		/// Upper bound on user data: 0x10000 bytes, or 65536. It sizes the read buffer and is the
		/// fixed total in write progress.
		/// </summary>
		private const uint c_cTrackerUserDataSize = 0x00010000;

		public const uint MinimumFirmvareVer = 0x00020000;

		public SwiftTrackerClient(SwiftInterface localIf)
			: base(localIf)
		{ }

		public static SwiftTrackerClient CreateSwiftTrackerClient(ConnectedDeviceInfo connectedDeviceInfo)
		{
			// Each model needs its own interface type: Ob and Gob need an IP gate interface, and
			// Gsm and Dt500 need a serial one. Any other id, or a mismatched interface, breaks out
			// to return null.
			switch ((SwiftDeviceID)connectedDeviceInfo.DeviceInfo.DeviceUid)
			{
				case SwiftDeviceID.SwiftTorchOb:
					var tcpIf = connectedDeviceInfo.ConnectionInterface as SwiftIpGateInterface;
					if (tcpIf != null)
						return new SwiftObTrackerClient(tcpIf);
					break;

				case SwiftDeviceID.SwiftTorchGob:
					var tcpIf1 = connectedDeviceInfo.ConnectionInterface as SwiftIpGateInterface;
					if (tcpIf1 != null)
						return new SwiftGobTrackerClient(tcpIf1);
					break;

				case SwiftDeviceID.SwiftTorchGsm:
					var serialIf = connectedDeviceInfo.ConnectionInterface as SwiftSerialInterface;
					if (serialIf != null)
						return new SwiftGsmTrackerClient(serialIf);
					break;

				case SwiftDeviceID.SwiftTorchDt500:
					var serialIf1 = connectedDeviceInfo.ConnectionInterface as SwiftSerialInterface;
					if (serialIf1 != null)
						return new SwiftDt500TrackerClient(serialIf1);
					break;
			}
			return null;
		}

		public bool TurnOnEmulationMode()
		{
			return SwiftGpsEmulationCommands.TurnOnEmulationMode(this);
		}

		/// <summary>
		/// Reads the memory window in payload-sized requests and places each chunk at its offset
		/// relative to ExtMemStartAddr. For Gob, the first request is at 0x10000 and lands at
		/// buffer index 0. A missing reply, or one whose length is not exactly the payload size,
		/// makes the result null. Progress reports the absolute address against start plus size,
		/// for example 0x7F0000 for Gob.
		/// </summary>
		public byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress = null)
		{
			var extMemBytes = new byte[ExtMemSize];

			if (m_maxMessageSize < 0)
				return null;

			var payloadSize = CalculateMessagePayloadSize();
			for (uint i = ExtMemStartAddr; i < ExtMemStartAddr + ExtMemSize; i += payloadSize)
			{
				var request = new SwiftDeviceReadExternalMemoryRequest(i, payloadSize);
				var reply = Request(request) as SwiftDeviceReadExtMemReply;
				if (reply == null)
					return null;

				if ((reply.ExtMemSector == null) || (reply.ExtMemSector.Length != payloadSize))
				{
					Trace.TraceError("Wrong reply payload length.");
					return null;
				}
				Buffer.BlockCopy(reply.ExtMemSector, 0, extMemBytes, (int)(i - ExtMemStartAddr), reply.ExtMemSector.Length);

				if (progress != null)
					progress.Report(new SwiftProgressEventArgs((int)(ExtMemSize + ExtMemStartAddr), (int)i));
			}

			return extMemBytes;
		}

		public bool PostEraseExternalMemory()
		{
			var request = new SwiftDevicePostEraceExtMemRequest();
			// Success depends only on the reply type, and nothing waits here for the erase to
			// finish.
			return Request(request) is SwiftDevicePostEraceExtMemReply;
		}

		public bool WriteElConfiguration(List<byte[]> elConfiguration, IProgress<SwiftProgressEventArgs> progress = null)
		{
			return SwiftElCommands.WriteElConfiguration(this, elConfiguration, progress);
		}

		public bool ExecuteElHandler(byte[] elHandler)
		{
			return SwiftElCommands.ExecuteElHandler(this, elHandler);
		}

		internal bool EraseUserData()
		{
			var request = new SwiftDeviceEraseUserDataRequest();
			return Request(request) is SwiftDeviceEraseUserDataReply;
		}

		/// <summary>
		/// Reads user data chunk by chunk and works out its real length in one of two ways. A chunk
		/// that starts with eight 0xFF bytes ends the data at that chunk's address. Otherwise, a
		/// ZIP end-of-central-directory signature in the copied bytes sets the length. The buffer
		/// is then trimmed to that length.
		/// </summary>
		public byte[] ReadUserData(IProgress<SwiftProgressEventArgs> progress = null)
		{
			if (m_maxMessageSize < 0)
				return null;

			var magic = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
			byte[] userDataBytes = new byte[c_cTrackerUserDataSize];

			var payloadSize = CalculateMessagePayloadSize();
			var userDataSize = c_cTrackerUserDataSize;
			for (uint i = 0; i < userDataSize; i += payloadSize)
			{
				var request = new SwiftDeviceReadUserDataRequest(i, payloadSize);
				var response = Request(request) as SwiftDeviceReadUserDataReply;
				if (response == null)
					return null;

				if ((response.UserDataSector == null) || (response.UserDataSector.Length != payloadSize))
				{
					Trace.TraceError("Wrong reply payload length.");
					return null;
				}
				// The marker chunk itself is not copied. If a signature already set the length,
				// that length is kept rather than being replaced by i.
				if (response.UserDataSector.Take(magic.Length).SequenceEqual(magic))
				{
					if (userDataSize == c_cTrackerUserDataSize)
						userDataSize = i;
					break;
				}
				uint destinationIndex = 0;
				Buffer.BlockCopy(response.UserDataSector, (int)destinationIndex, userDataBytes, (int)i, response.UserDataSector.Length - (int)destinationIndex);

				if (progress != null)
					progress.Report(new SwiftProgressEventArgs((int)userDataSize, (int)i));

				var endOfCentralDirectoryMagic = new byte[] { 0x50, 0x4b, 0x05, 0x06 };//END OF CENTRAL DIRECTORY = "PK05"
				// The search starts 4 bytes before the new chunk, or at 0 for the first one, so a
				// signature split across two chunks is still found.
				destinationIndex = (uint)(i > endOfCentralDirectoryMagic.Length ? i - endOfCentralDirectoryMagic.Length : 0);
				for (uint j = destinationIndex; (j < (destinationIndex + payloadSize) - endOfCentralDirectoryMagic.Length); j++)
				{
					if (userDataBytes.Skip((int)j).Take(endOfCentralDirectoryMagic.Length).SequenceEqual(endOfCentralDirectoryMagic))
					{
						// Lowering userDataSize also ends the outer loop. For example, with a
						// 256-byte payload, a signature found at 100 gives a length of 123, and
						// the next i of 256 stops the reads.
						userDataSize = j + 23; //END OF CENTRAL DIRECTORY(22 byte) + Comment length (1 byte)
						break;
					}
				}
			}
			// If neither marker appears, the full 65536 bytes are returned.
			Array.Resize(ref userDataBytes, (int)userDataSize);
			return userDataBytes;
		}

		/* Summary: *
        /// Writes user data in zip file format implementation method
        /* Parameters:
		///		udBytes - user data file bytes array */
		/* Returns: */
		///   true if the write command complete, otherwise false.
		/* Examples:
        /* 		usage sample: 
		///    ok = client.WriteUserData(udBytes, progress); */
		public bool WriteUserData(byte[] udBytes, IProgress<SwiftProgressEventArgs> progress)
		{
			// The erase has to succeed before any sector is written, and if it fails nothing is
			// written.
			if (!EraseUserData())
				return false;
			return WriteUserDataProtected(udBytes, progress);
		}

		/// <summary>
		/// Splits udBytes into payload-sized requests at offsets 0, payload, 2×payload, and so on.
		/// The last request is padded with zeros to the full payload size. For example, 300 bytes
		/// with a 256-byte payload gives two requests: the second holds 44 data bytes and 212
		/// zeros. Empty input sends nothing and returns true.
		/// </summary>
		protected bool WriteUserDataProtected(byte[] udBytes, IProgress<SwiftProgressEventArgs> progress)
		{
			var payloadSize = CalculateMessagePayloadSize();
			uint sectorAddress = 0;
			for (var sectorAddr = 0; sectorAddr < udBytes.Length; sectorAddr += (int)payloadSize)
			{
				var payloadBytes = new byte[payloadSize];
				var destinationIndex = 0;
				Buffer.BlockCopy(udBytes, sectorAddr, payloadBytes, destinationIndex,
					((int)payloadSize > (udBytes.Length - sectorAddr))
						? (int)(udBytes.Length - sectorAddr)
						: (int)payloadSize);
				var request = new SwiftDeviceWriteUserDataRequest(payloadBytes, (uint)sectorAddr);
				var reply = Request(request) as SwiftDeviceWriteUserDataReply;
				if (reply == null)
					return false;

				// The device must echo back the address just written, and any other value stops
				// the write.
				if (reply.SectorAddress != sectorAddr)
				{
					Trace.TraceError("Wrong reply sector addres [" + reply.SectorAddress + " != " + sectorAddr + "].");
					return false;
				}

				// Progress is measured against the fixed 65536-byte maximum, not against
				// udBytes.Length.
				if (progress != null)
					progress.Report(new SwiftProgressEventArgs((int)c_cTrackerUserDataSize, (int)sectorAddress));

				sectorAddress += payloadSize;
			}
			return true;
		}
	}
}

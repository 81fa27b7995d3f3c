/*
 * Client for a tracker reached over TCP through an IP gate, with an XCMP connector on top of the
 * TCP connector and a 512-byte maximum message size. Open adds an XCMP Connect as a FleetSyncV2
 * device after the base Open. Event-logic and GPS emulation calls go to the shared command
 * classes. User data is moved as the file named by SwiftElCommands.TrackerUserDataFile through FTP
 * retrieve and store operations, not through sector reads.
 */
using System.Collections.Generic;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Ftp;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Trackers
{
	//
	// Summary:
	//     Swift Tracker 7 Rndis Client implements IElSwiftClient and IEmulatorSwiftClient,
	//     IUserDataSwiftClient, IConfigurationSwiftClient interfaces
	public class Swift7TrackerRndisClient : SwiftV3Client,
		IElSwiftClient,
		IEmulatorSwiftClient,
		IUserDataSwiftClient,
		IConfigurationSwiftClient
	{
		public Swift7TrackerRndisClient(SwiftIpGateInterface localIf)
			: base(localIf)
		{
			var sgif = localIf as SwiftIpGateInterface;
			// The TCP endpoint uses the gate address together with the XCMP UDP port constant.
			var remoteep = new SwiftIpEndPoint(sgif.GateAddress, SwiftXcmpConnector.XcmpUdpPort);
			var tcpConnector = new SwiftTcpConnector(sgif, remoteep);
			Connector = new SwiftXcmpConnector(tcpConnector);
			m_maxMessageSize = 512;
		}

		public override bool Open()
		{
			if (!base.Open())
				return false;
			var xcmpConnector = Connector as SwiftXcmpConnector;
			// The connector is always the XCMP connector set in the constructor, so this cast is
			// expected to succeed.
			if (!xcmpConnector.Connect(XnlDeviceTypes.FleetSyncV2))
				return false;
			return true;
		}

		public bool WriteElConfiguration(List<byte[]> elConfiguration, System.IProgress<SwiftProgressEventArgs> progress)
		{
			return SwiftElCommands.WriteElConfiguration(this, elConfiguration, progress);
		}

		public bool ExecuteElHandler(byte[] elHandler)
		{
			return SwiftElCommands.ExecuteElHandler(this, elHandler);
		}

		public byte[] ReadUserData(System.IProgress<SwiftProgressEventArgs> progress)
		{
			// The whole user data file is fetched by name in a single FTP retrieve, with no erase
			// or chunking here.
			return this.FtpRetrieveOperation(SwiftElCommands.TrackerUserDataFile, progress);
		}

		public bool WriteUserData(byte[] udBytes, System.IProgress<SwiftProgressEventArgs> progress)
		{
			// The file is overwritten by an FTP store, and unlike SwiftTrackerClient.WriteUserData
			// there is no separate erase request first.
			return this.FtpStoreOperation(SwiftElCommands.TrackerUserDataFile, udBytes, progress);
		}

		public bool TurnOnEmulationMode()
		{
			return SwiftGpsEmulationCommands.TurnOnEmulationMode(this);
		}
	}
}

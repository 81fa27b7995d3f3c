/*
 * Wraps each outgoing device operation request in a 14-byte big-endian header and strips a 14-byte
 * prefix from each incoming datagram before handing the rest to the base client's receive
 * processing.
 */
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate
{
	using System;
	using System.IO;
	using GALVETIX.Swift.Backbone;
	using GALVETIX.Swift.DeviceConnectors.Core;
	using GALVETIX.Swift.DeviceConnectors.SwiftClients;
	using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
	using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

	internal class SwiftAUdpClient : SwiftClient
	{
		public SwiftAUdpClient(ref SwiftAUdpConnection connection, int maxMessageSize, int deviceTimeout)
		{
			if (connection == null) throw new ArgumentNullException(nameof(connection));

			Connector = SwiftUdpConnector.Create(ref connection);
			MaxMessageSize = maxMessageSize;
			TimeOut = deviceTimeout;
		}

		public override void Send(SwiftDeviceOperationRequest message)
		{
			byte[] data = message.Render();
			using (MemoryStream ms = new MemoryStream())
			{
				// The length field counts everything after itself, i.e. the other 12 header bytes
				// plus the payload; a 20-byte rendered request gives 32 here and a 34-byte
				// datagram.
				SwiftFormatter.WriteBeUInt16(ms, (ushort)(12 + data.Length));
				SwiftFormatter.WriteBeUInt16(ms, 235);
				ms.WriteByte(0);
				ms.WriteByte(0);
				SwiftFormatter.WriteBeUInt16(ms, 0); // cookie
				SwiftFormatter.WriteBeUInt16(ms, 0); // OpCode
				SwiftFormatter.WriteBeUInt16(ms, 0); // DataIndex
				SwiftFormatter.WriteBeUInt16(ms, (ushort)data.Length);
				ms.Write(data, 0, data.Length);
				base.Send(ms.ToArray());
			}
		}

		/// <summary>
		/// The transport data received handler
		/// </summary>
		/// <param name="swiftConnector">the connector</param>
		/// <param name="args">the incoming data</param>
		protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
		{
			// Datagrams shorter than the 14-byte prefix are dropped silently; a datagram of
			// exactly 14 bytes passes on with an empty payload.
			if (args.Data == null || args.Data.Length < 14) return;
			byte[] buffer = new byte[args.Data.Length - 14];
			Array.Copy(args.Data, 14, buffer, 0, buffer.Length);
			base.ProcessDataReceived(swiftConnector, new ConnectorDataRecievedEventArgs(buffer, args.Source));
		}
	}
}

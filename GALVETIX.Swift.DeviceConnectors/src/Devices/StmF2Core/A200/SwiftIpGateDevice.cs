/*
 * Abstract base for the IP gate models. It maps HID and remote IP connections to HID and LAN
 * clients and forwards configuration reads and writes. It collects log files through the client's
 * list and retrieve calls and sends serial data over LAN only. TestAvailable is a standalone
 * reachability probe: an ICMP ping, then an XNL discovery query over UDP that must be answered
 * within Timeout.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Trustpoint;
using GALVETIX.Swift.DeviceConnectors.CommonUtils;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Messages.Configurations;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;
using GALVETIX.Swift.Messages.XnlXcmp.Options;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Xml.Serialization;
using static GALVETIX.Swift.DeviceConnectors.Core.SwiftConnector;
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A200
{
    /// <summary>
    /// XmlSerializer needs the concrete subclasses listed here to serialize or deserialize them
    /// through this abstract type.
    /// </summary>
    [XmlInclude(typeof(SwiftAnalogIpGateDevice))]
    [XmlInclude(typeof(SwiftNrfIpGateDevice))]
    [XmlInclude(typeof(SwiftUsbIpGateDevice))]
    [XmlInclude(typeof(A100.SwiftAnalogIpGateA100Device))]
    [XmlInclude(typeof(A100.SwiftUsbIpGateA100Device))]
    public abstract class SwiftIpGateDevice : SwiftStmF2CoreBaseDevice, IFwUpdateSwiftClient, ISwiftCommonOperations,
        IConfigurationSwiftClient, ISwiftLoggingDevice
    {
        /// <summary>
        /// TestAvailable uses this port when the connection's port is 0.
        /// </summary>
        public const ushort DefaultPort = 8002;

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftLanClient(ref connection, MaxMessageSize, Timeout);
        }

        protected override SwiftClient GetClient(SwiftHidConnection connection)
        {
            return new SwiftHidClient(connection, MaxMessageSize, Timeout);
        }

        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftHidConnection), typeof(SwiftIpRemoteConnection) };
        }

        public override void ReadConfiguration(IProgress<SwiftProgressEventArgs> progress)
        {
            Configuration = Client.ReadConfiguration(progress);
        }

        public override void WriteConfiguration(IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteConfiguration(Configuration, progress);
        }

        /// <summary>
        /// Lists \Log, skips directories, and downloads each remaining file into a dictionary keyed
        /// by file name. A repeated name would make Add throw ArgumentException, and an empty
        /// folder gives an empty dictionary.
        /// </summary>
        public Dictionary<string, byte[]> GetLogFiles(IProgress<SwiftProgressEventArgs> progress)
        {
            var result = new Dictionary<string, byte[]>();
            foreach (var file in Client.FtpListOperation(@"\Log"))
            {
                if (file.Attributes.HasFlag(FileAttributes.Directory))
                    continue;

                var fileContent = Client.FtpRetrieveOperation(@"\Log", file, progress);
                result.Add(file.Name, fileContent);
            }

            return result;
        }

        public virtual void SendDataToSerial(byte[] dataBytes, IProgress<SwiftProgressEventArgs> progress)
        {
            // Only the LAN client can forward serial data, so a device connected over HID throws
            // instead.
            if (!(Client is SwiftLanClient client))
                throw new SwiftDeviceUnsupportedOperationException(this, nameof(SendDataToSerial));
            client.SendDataToSerial(dataBytes, progress);
        }

        /// <summary>
        /// Reports the outcome as a status rather than throwing. A failed ping returns the ping
        /// status, an open failure on the UDP connector returns BadDestination, no reply within
        /// Timeout (1500 ms) returns DestinationPortUnreachable, and an exception is traced and
        /// returns Unknown. Example: a host that answers ping but not the query returns
        /// DestinationPortUnreachable.
        /// </summary>
        public static IPStatus TestAvailable(SwiftIpRemoteConnection connection)
        {
            using (var pingSender = new Ping())
            {
                var reply = pingSender.Send(connection.Address);
                if (reply == null)
                    return IPStatus.Unknown;

                if (reply.Status != IPStatus.Success)
                    return reply.Status;

                // Reassigning the parameter changes only this method's copy. The handler below
                // captures that copy, so replies are compared against the endpoint with the
                // default port 8002.
                if (connection.Port == 0)
                    connection = new SwiftIpRemoteConnection(connection.Address, DefaultPort);

                var client = new SwiftUdpConnector(connection);
                AutoResetEvent waitEvent = new AutoResetEvent(false);
                try
                {
                    if (!client.Open())
                        return IPStatus.BadDestination;

                    var discoveryMessage = new XnlDeviceMasterQueryMessage();
                    // The handler is attached before the query is sent so that a fast reply cannot
                    // be missed. It ignores packets from other sources and sets the event only for
                    // a master status broadcast.
                    client.DataReceived += delegate (SwiftConnector sender, ConnectorDataRecievedEventArgs args)
                    {
                        if (!args.Source.Equals(connection))
                            return;
                        var statusMessage = XnlMessage.CreateMessage(args.Data) as XnlMasterStatusBroadcastMessage;
                        if (statusMessage != null)
                            waitEvent.Set();
                    };

                    client.Send(discoveryMessage.Render());
                    if (!waitEvent.WaitOne(Timeout))
                        return IPStatus.DestinationPortUnreachable;

                    return IPStatus.Success;
                }
                catch (Exception exception)
                {
                    Trace.TraceError(exception.ToString());
                }
                finally
                {
                    // Runs on every exit path, including the early returns inside the try block.
                    client.Close();
                    waitEvent.Dispose();
                }
            }
            return IPStatus.Unknown;
        }
    }
}

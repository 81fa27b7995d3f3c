/*
 * Handles incoming XNL messages for one device connection, running the authentication handshake
 * until authorized and then passing traffic to the base connector. The handshake goes
 * DeviceMasterInfo, then an authentication key reply, then a connection reply, each step sending
 * the next request to the master address recorded in the first. System map broadcasts are stored
 * and raised as SysMapUpdated in any state. Before authorization every other message type is
 * logged and dropped.
 */
using System.Diagnostics;
using System.Linq;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    internal class SwiftMototrboXnlConnector : SwiftXnlConnector
    {
        public event SysMapUpdatedEventHandler SysMapUpdated;

        public SwiftMototrboXnlConnector(SwiftConnector transportConnector) : base(transportConnector)
        {
        }

        internal XnlSysMapInfo[] SysMap { get; private set; }

        protected override void ProcessRecvdData(XnlMessage message)
        {
            if (message.MessageType == XnlMessageTypes.DeviceSysmapBroadcast)
            {
                // Handled before the authorization check, so the map is kept even during the
                // handshake.
                var sysMapBroadcastMessage = (XnlDeviceSysmapBroadcastMessage)message;
                SysMap = sysMapBroadcastMessage.Map;
                SysMapUpdated?.Invoke(this, sysMapBroadcastMessage.Map);
            }
            else
            {
                if (!Authorized)
                {
                    switch (message.MessageType)
                    {
                        case XnlMessageTypes.DeviceMasterInfo:
                            MasterXnlAddress = message.SourceAddress;
                            // Records the master's address, which every later handshake request
                            // targets.
                            SendTo(new XnlDeviceAuthKeyRequestMessage(), MasterXnlAddress);
                            break;

                        case XnlMessageTypes.DeviceAuthenticationKeyReply:
                            var deviceAuthKeyReplyMessage = (XnlDeviceAuthKeyReplyMessage)message;
                            // The temporary address is used until the connection reply assigns the
                            // final one.
                            LocalAddress = deviceAuthKeyReplyMessage.TemporaryAddress;
                            // Encoding receives the reply's key and AuthKey, and AuthKey is what
                            // the connection request then carries.
                            Encoding(deviceAuthKeyReplyMessage.AuthKey, AuthKey);
                            SendTo(new XnlDeviceConnRequestMessage(AuthKey), MasterXnlAddress);
                            break;

                        case XnlMessageTypes.DeviceConnectionReply:
                            var deviceConnReplyMessage = (XnlDeviceConnReplyMessage)message;
                            // The reply's key is decoded into a fresh 8-byte buffer; it must equal
                            // AuthKey and the result must be Ok before the connection counts as
                            // authorized.
                            var authKey = new byte[8];
                            Decoding(deviceConnReplyMessage.AuthKey, authKey);

                            if (deviceConnReplyMessage.ResultCode == XnlResult.Ok && AuthKey.SequenceEqual(authKey))
                            {
                                Authorized = true;
                                TransactionIdBase = deviceConnReplyMessage.TransactionIdBase;
                                LocalAddress = deviceConnReplyMessage.Address;
                            }
                            else
                            {
                                // On failure Authorized stays false, so later messages keep going
                                // through this handshake switch.
                                Trace.TraceError($"{this} Authentication Failure{System.Environment.NewLine}" +
                                                 $"{message.Dump()}");
                            }

                            break;

                        default:
                            Trace.TraceError($"{this} Unauthorized access{System.Environment.NewLine}" +
                                             $"{message.Dump()}");
                            break;
                    }
                }
                else
                {
                    // Once authorized, all non-sysmap messages go to the base connector's
                    // handling.
                    base.ProcessRecvdData(message);
                }
            }
        }

        protected override void OnClosing()
        {
            // Closing does no work here, and the base OnClosing is not called.
            return;
        }
    }
}

/*
 * Client over a HID connection that sorts each incoming report by its HID data type. Control
 * commands go through the base client's handling, and Type1 reports are raised as
 * HidApplicationMessage through OnDataReceived. RalrenexData is parsed into A002RalrenexMessage
 * and raised on RalrenexDataReceived, Type3 is dropped, and any other type is logged. The
 * connector is created from the given connection in the constructor.
 */
using System;
using System.Diagnostics;
using GALVETIX.Swift.DeviceConnectors.Core.Hid;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.Core;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid
{
    public class SwiftHidClient : SwiftClient
    {
        public SwiftHidClient(SwiftHidConnection connection, int deviceMaxMessageSize, int deviceTimeout)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");

            Connector = SwiftHidConnector.Create(connection);

            MaxMessageSize = deviceMaxMessageSize;
            TimeOut = deviceTimeout;
            // RequestRetries is fixed at 1 whatever the arguments.
            RequestRetries = 1;
        }

        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            // The cast assumes the connector raises HidConnectorDataRecievedEventArgs; any other
            // args type throws InvalidCastException here.
            var dataType = ((HidConnectorDataRecievedEventArgs)args).DataType;
            switch (dataType)
            {
                case DataType.ControlCommand:
                    base.ProcessDataReceived(swiftConnector, args);
                    break;

                    case DataType.Type1:
                        OnDataReceived(new HidApplicationMessage(args.Source, args.Data));
                    break;

                    case DataType.RalrenexData:
                        ProcessRalrenexData(args.Data);
                    break;

                case DataType.Type3:
                    break;

                default:
                    Trace.TraceWarning("Unknown HID data type: {0}", dataType);
                    break;
            }
        }

        public delegate void RalrenexDataReceivedEventHandler(ClientBase sender, A002RalrenexMessage msg);

        public event RalrenexDataReceivedEventHandler RalrenexDataReceived;
        protected virtual void ProcessRalrenexData(byte[] dataBytes)
        {
            // Null or empty data is logged and dropped here, before any parsing.
            if (dataBytes == null || dataBytes.Length == 0)
            {
                Trace.TraceError("{0}.\nIncoming message is null.", this);
                return;
            }

            // With no subscribers the null-conditional call skips building the message; with
            // subscribers, non-empty data shorter than 4 bytes makes the constructor throw to the
            // caller.
            RalrenexDataReceived?.Invoke(this, new A002RalrenexMessage(dataBytes));
        }
    }
}

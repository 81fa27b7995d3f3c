/*
 * Serves a Tr001 V2 device on a serial connector, with a timeout of 3500 and a message size of
 * 512. It reads external memory through a helper and feeds emulated GPS fixes to the device as raw
 * serial data.
 */
#region Using

using System;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Proto.Util;

#endregion

namespace GALVETIX.Swift.DeviceConnectors.Devices.Tr001
{
    public class SwiftTr001V2SerialClient
        : SwiftClient
    {
        public SwiftTr001V2SerialClient(SwiftSerialConnector connector)
            : base(connector)
        {
            TimeOut = 3500;
            MaxMessageSize = 512;
        }

        #region Public Methods

        public override byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // The helper is passed 0 and 0x7F0000 as the region to read, and the result is
            // returned as one byte array.
            return SwiftExternalMemoryCommands.ReadExternalMemory(this, 0, 0x7F0000, progress);
        }

        /// <summary>
        ///  Post Gps Point
        /// </summary>
        public override void PostGpsPoint(GPSData gps, DateTime dateTime)
        {
            // The fix and its time are encoded into serial bytes and written with Send, not passed
            // to a command helper.
            var data = SwiftGpsEmulationCommands.GpsToSerial(gps, dateTime);
            Send(data);
        }

        #endregion

        #region Static Members

        public static SwiftTr001V2SerialClient Create(SwiftSerialConnection connection)
        {
            // Returns null when the factory does not produce a SwiftSerialConnector.
            var cn = SwiftConnector.Create(connection) as SwiftSerialConnector;
            if (cn != null)
            {
                return new SwiftTr001V2SerialClient(cn);
            }
            return null;
        }

        #endregion
    }
}

// STAND-IN for a Swift device (see SwiftDeviceStandIn.cs), run from the command line:
//   SwiftDevice.exe <port> [address] [password] [splc1000|dt200|st002] [radio id]
// The address defaults to this machine's loopback, the password to StandInDevice.DefaultPassword,
// the device to an SPLC1000 5.6.2 (dt200: a DT200 5.6.11, the configurator's LAN device; st002: an
// ST002 tracker 6.0.0); with a radio id it also answers over the air as that radio, behind a
// RalreNex forward service on the same port.
// Enter stops it; without a console it runs until it is killed.
using System;
using System.Net;
using System.Threading;
using GALVETIX.Swift.Backbone.Devices;

namespace Stubs.SwiftDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: SwiftDevice.exe <port> [address] [password] [splc1000|dt200|st002] [radio id]");
                return 1;
            }

            var port = int.Parse(args[0]);
            var address = args.Length > 1 ? IPAddress.Parse(args[1]) : IPAddress.Loopback;
            var password = args.Length > 2 ? args[2] : StandInDevice.DefaultPassword;
            var kind = args.Length > 3 ? args[3] : "splc1000";
            var device = kind == "dt200" ? new StandInDevice(SwiftDeviceID.SWIFT_DT200, new SwiftVersion(5, 6, 11), password: password)
                : kind == "st002" ? new StandInDevice(SwiftDeviceID.SST002_V1_TRACKER, new SwiftVersion(6, 0, 0), password: password)
                : new StandInDevice(password: password);
            using (var standIn = new SwiftDeviceStandIn(address, device))
            {
                if (args.Length > 4)
                    standIn.RadioId = uint.Parse(args[4]);
                standIn.Start(port);
                Console.WriteLine("Swift device stand-in: {0}, serial {1}, on UDP and TCP {2}:{3}; Enter stops it.",
                    device.DeviceInfo, StandInDevice.DefaultSerialNumber, address, standIn.Port);
                if (Console.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }

            return 0;
        }
    }
}

// STAND-IN for a Swift device (see SwiftDeviceStandIn.cs), run from the command line:
//   SwiftDevice.exe <port> [address] [password]
// The address defaults to this machine's loopback, the password to StandInDevice.DefaultPassword.
// Enter stops it; without a console it runs until it is killed.
using System;
using System.Net;
using System.Threading;

namespace Stubs.SwiftDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: SwiftDevice.exe <port> [address] [password]");
                return 1;
            }

            var port = int.Parse(args[0]);
            var address = args.Length > 1 ? IPAddress.Parse(args[1]) : IPAddress.Loopback;
            var device = new StandInDevice(password: args.Length > 2 ? args[2] : StandInDevice.DefaultPassword);
            using (var standIn = new SwiftDeviceStandIn(address, device))
            {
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

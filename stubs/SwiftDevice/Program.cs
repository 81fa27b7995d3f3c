// STAND-IN for a Swift device (see SwiftDeviceStandIn.cs), run from the command line:
//   SwiftDevice.exe <port> [address] [password] [splc1000|dt200|st002] [radio id] [-serial:<serial number>] [-calls:<file>]
// The address defaults to this machine's loopback, the password to StandInDevice.DefaultPassword,
// the device to an SPLC1000 5.6.2 (dt200: a DT200 5.6.11, the configurator's LAN device; st002: an
// ST002 tracker 6.0.0); with a radio id it also answers over the air as that radio, behind a
// RalreNex forward service on the same port. -serial gives its serial number (else
// StandInDevice.DefaultSerialNumber); -calls gives it the recorded calls of a file, one a line:
//   <start, UTC, yyyy-MM-ddTHH:mm:ss> <seconds> <group|private> <source id> <destination id>
// (blank lines and lines starting with # are skipped).
// Enter stops it; without a console it runs until it is killed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using GALVETIX.Swift.Backbone.Devices;

namespace Stubs.SwiftDevice
{
    public static class Program
    {
        /// <summary>
        /// The call types of 012's CallControlTypes that the readers keep, and the bytes of one
        /// Swift AMBE block (012's SwiftAmbeAudioFile).
        /// </summary>
        private const byte PrivateCall = 4;
        private const byte GroupCall = 6;
        private const int AmbeBlockSize = 49;

        public static int Main(string[] args)
        {
            var options = args.Where(a => a.StartsWith("-")).ToList();
            args = args.Where(a => !a.StartsWith("-")).ToArray();
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: SwiftDevice.exe <port> [address] [password] [splc1000|dt200|st002] [radio id] [-serial:<serial number>] [-calls:<file>]");
                return 1;
            }

            var port = int.Parse(args[0]);
            var address = args.Length > 1 ? IPAddress.Parse(args[1]) : IPAddress.Loopback;
            var password = args.Length > 2 ? args[2] : StandInDevice.DefaultPassword;
            var kind = args.Length > 3 ? args[3] : "splc1000";
            var serial = Option(options, "-serial:") ?? StandInDevice.DefaultSerialNumber;
            var device = kind == "dt200" ? new StandInDevice(SwiftDeviceID.SWIFT_DT200, new SwiftVersion(5, 6, 11), serial, password)
                : kind == "st002" ? new StandInDevice(SwiftDeviceID.SST002_V1_TRACKER, new SwiftVersion(6, 0, 0), serial, password)
                : new StandInDevice(serial, password);
            var calls = Option(options, "-calls:");
            if (calls != null)
                AddCalls(device, calls);
            using (var standIn = new SwiftDeviceStandIn(address, device))
            {
                if (args.Length > 4)
                    standIn.RadioId = uint.Parse(args[4]);
                standIn.Start(port);
                Console.WriteLine("Swift device stand-in: {0}, serial {1}, {2} recorded calls, on UDP and TCP {3}:{4}; Enter stops it.",
                    device.DeviceInfo, serial, device.Calls.Count, address, standIn.Port);
                if (Console.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }

            return 0;
        }

        private static string Option(IEnumerable<string> options, string name)
        {
            return options.Where(o => o.StartsWith(name)).Select(o => o.Substring(name.Length)).LastOrDefault();
        }

        /// <summary>
        /// The calls of the file, in the order of their start: each becomes an activity session of
        /// its own, dated at its start and as long as the call (the device's ticks are seconds; the
        /// next session begins a tick after), and a call at the session's first tick whose audio is
        /// that many seconds of zeroed Swift AMBE blocks (160 ms each).
        /// </summary>
        private static void AddCalls(StandInDevice device, string path)
        {
            var tick = 1u;
            foreach (var call in File.ReadAllLines(path)
                .Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Select(f => new
                {
                    Start = DateTime.ParseExact(f[0], "s", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal),
                    Seconds = uint.Parse(f[1], CultureInfo.InvariantCulture),
                    Type = f[2] == "group" ? GroupCall : f[2] == "private" ? PrivateCall : throw new FormatException("Call type not group or private: " + f[2]),
                    Source = uint.Parse(f[3], CultureInfo.InvariantCulture),
                    Destination = uint.Parse(f[4], CultureInfo.InvariantCulture),
                })
                .OrderBy(c => c.Start))
            {
                device.Sessions.Add(new StandInSession(tick, call.Start, call.Seconds));
                device.Calls.Add(new StandInCall(tick, call.Type, call.Source, call.Destination, new byte[(call.Seconds * 1000 + 159) / 160 * AmbeBlockSize]));
                tick += call.Seconds + 1;
            }
        }
    }
}

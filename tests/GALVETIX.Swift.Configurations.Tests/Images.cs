using System;
using System.IO;
using System.Linq;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.Configurations.Tests
{
    /// <summary>
    /// Configuration blocks as a device sends them: the header (device type, packed firmware
    /// version, codeplug version, programming date), then the settings sections.
    /// </summary>
    internal static class Images
    {
        public static readonly DateTime Programmed = new DateTime(2020, 5, 6, 7, 8, 9);

        public static byte[] Header(SwiftDeviceID uid, uint codeplug)
        {
            using (var stream = new MemoryStream())
            {
                stream.WriteByte((byte)uid);
                SwiftFormatter.PackU32var(stream, 0x040610);
                SwiftFormatter.WriteLeUInt32(stream, codeplug);
                SwiftFormatter.WriteLeUInt32(stream, SwiftFormatter.DateTimeToInt(Programmed));
                return stream.ToArray();
            }
        }

        /// <summary>Header length: type byte, three-byte varint of 0x040610, codeplug, date.</summary>
        public const int HeaderLength = 1 + 3 + 4 + 4;

        public const int DateOffset = 1 + 3 + 4;

        public static byte[] Image(SwiftDeviceID uid, uint codeplug, byte[] settings)
        {
            return Header(uid, codeplug).Concat(settings).ToArray();
        }

        public static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>Dt security: 16 password bytes, 4 zero bytes.</summary>
        public static byte[] DtSecurity(string password)
        {
            var block = new byte[20];
            Encoding.ASCII.GetBytes(password, 0, password.Length, block, 0);
            return block;
        }

        /// <summary>Network: reserved byte, gateway, mask, MAC, local IP, one pad byte.</summary>
        public static byte[] Network(string gate, string mask, string mac, string local)
        {
            return new byte[] { 0 }
                .Concat(Octets(gate)).Concat(Octets(mask))
                .Concat(mac.Split(':').Select(b => Convert.ToByte(b, 16)))
                .Concat(Octets(local)).Concat(new byte[] { 0 }).ToArray();
        }

        private static byte[] Octets(string ip)
        {
            return ip.Split('.').Select(byte.Parse).ToArray();
        }

        // Pin records: profile, flags (output state << 6 | active level << 5 | pull << 3), lower and
        // upper threshold, debounce. 12 V thresholds 582/1359, 5 V MOTOTRBO 307/388; 300 ms is 7352.
        public const string InputPin = "20 20 4602 4F05 B81C";         // Input1, active high, no pull
        public const string OutputPin = "A0 88 3301 8401 2000";        // Output1, last state, pull-up, no debounce
        public const string UnassignedPin = "00 40 4602 4F05 B81C";    // reports Hi as output state

        public static byte[] DigitalGatePins(string firstPin, string secondPin)
        {
            return Hex(firstPin + secondPin + string.Concat(Enumerable.Repeat(UnassignedPin, 6)));
        }

        // Serial V5 at 30 MHz: BRR 0x104 is 115200 bps, 0x0C35 is 9600 bps; timeout 500 (x10),
        // mode, reserved byte, largest PDU.
        public const string Serial115200Enabled = "0401 F401 01 00 0001";
        public const string Serial9600Disabled = "350C C800 00 00 8000";

        public static byte[] Dt200V6Settings(string password, byte[] network, byte[] pins, string serial)
        {
            return DtSecurity(password).Concat(network).Concat(pins).Concat(Hex(serial)).ToArray();
        }
    }
}

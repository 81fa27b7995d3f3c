/*
 * Parses a received byte array into PttPressed, HookUsed and ButtonPressed values and can dump
 * them as text; it cannot be rendered back to bytes.
 */
using System.Text;
using System;
using GALVETIX.Swift.DeviceConnectors.Core.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid
{
    public class A002RalrenexMessage : Message
    {
        public A002RalrenexMessage(byte[] data) : base(data)
        {
            // Indexes 2 and 3 are read unconditionally, so data shorter than 4 bytes throws
            // IndexOutOfRangeException; each flag is true only for the exact value 0x5F.
            PttPressed = data[2] == 0x5F;
            HookUsed = data[3] == 0x5F;

            // Byte 4 is optional; when it is missing or equals 0x20, ButtonPressed keeps the
            // default '\0'.
            if (data.Length > 4 && data[4] != 0x20)
                ButtonPressed = (char)data[4];
        }

        public bool PttPressed { get; }
        public bool HookUsed { get; }

        public char ButtonPressed { get; }

        public override byte[] Render()
        {
            throw new NotSupportedException();
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            // Date is printed in round-trip "o" format only when it differs from
            // DateTime.MinValue.
            if (Date != DateTime.MinValue)
                sb.AppendLine("Date: " + Date.ToString("o"));

            sb.AppendLine($"PttPressed: {PttPressed}");
            sb.AppendLine($"HookUsed: {HookUsed}");
            sb.AppendLine($"ButtonPressed: {ButtonPressed}");

            return sb.ToString();
        }
    }
}

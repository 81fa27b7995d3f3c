namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using System.Globalization;
    using System.IO;
    using Messages.Mototrbo.Location;
    using Messages.SwiftV2.Messages.DeviceOperatios;
    using SwiftClients;
    using System;
    using System.Text;

    /// <summary>
    ///   Swift tr001 location emulator commands
    /// </summary>
    public class SwiftTr001LocationEmulatorCommands : SwiftLocationEmulatorCommands
    {
        /// <summary>
        ///   SwiftTr001LocationEmulatorCommands Class constructor
        /// </summary>
        public SwiftTr001LocationEmulatorCommands(SwiftClient swiftClient) : base(swiftClient) { }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Send device to emulation mode
        /// </summary>
        public override void TurnOnEmulationMode()
        {
        }

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public override void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            // The report is turned into an NMEA RMC sentence. A null LevConf, SpeedHor or
            // Direction is handled when the sentence is rendered.
            SwiftClient.Send(new SwiftTr001EmulationModeRequest(lrrpReport.InfoTime.InfoTime,
                lrrpReport.Location.Latitude,
                lrrpReport.Location.Longitude,
                lrrpReport.Location.LevConf,
                lrrpReport.Location.SpeedHor,
                lrrpReport.Location.Direction));
        }
        #endregion


        /// <summary>
        ///   Tr001 emulation request
        /// </summary>
        private class SwiftTr001EmulationModeRequest : SwiftDeviceOperationRequest
        {
            internal SwiftTr001EmulationModeRequest(DateTime infoTime, double latitude, double longitude,
                byte? levConf, double? speedHor, ushort? direction)
                : base(SwiftOpcodes.Tr001Emulation, false)
            {
                InfoTime = infoTime;
                Latitude = latitude;
                Longitude = longitude;
                LevConf = levConf;
                SpeedHor = speedHor;
                Direction = direction;
            }

            public DateTime InfoTime { get; }

            public double Latitude { get; }

            public double Longitude { get; }

            public byte? LevConf { get; }

            public double? SpeedHor { get; }

            public ushort? Direction { get; }


            protected override void RenderParameters(Stream stream)
            {
                // Byte 36 is '$', which starts the sentence. It is not included in the checksum
                // below.
                stream.WriteByte(36);
                // RMC time and date are UTC, so local times are converted first.
                var infoTime = InfoTime.ToUniversalTime();
                var gpsValid = 'A';
                // Confidence below 99 marks the fix as 'V' (void). A null LevConf compares false,
                // so the fix stays 'A'.
                if (LevConf < 99)
                {
                    gpsValid = 'V';
                }
                var latitudeAbs = Math.Abs(Latitude);
                var latitudeDegrees = (int) Math.Floor(latitudeAbs);
                // NMEA uses degrees followed by decimal minutes. For example, latitude 55.5
                // becomes degrees 55 and minutes 30.00000, giving "5530.00000". The sign is
                // carried separately by N/S.
                var latitudeMinutes = (latitudeAbs - latitudeDegrees)*60;
                var latitudeStr =
                    $"{latitudeDegrees:D2}{latitudeMinutes.ToString("00.00000", CultureInfo.InvariantCulture)}";
                var latitudeNS = Latitude >= 0 ? 'N' : 'S';
                var longitudeAbs = Math.Abs(Longitude);
                var longitudeDegrees = (int) Math.Floor(longitudeAbs);
                var longitudeMinutes = (longitudeAbs - longitudeDegrees)*60;
                // Longitude uses three degree digits. For example, 37.25 gives "03715.00000".
                var longitudeStr =
                    $"{longitudeDegrees:D3}{longitudeMinutes.ToString("00.00000", CultureInfo.InvariantCulture)}";
                var longitudeEW = Longitude >= 0 ? 'E' : 'W';
                // The invariant culture makes sure a '.' decimal separator is used regardless of
                // the host locale, because ',' is the field separator.
                var speedHor = SpeedHor != null ? SpeedHor.Value.ToString("0.0", CultureInfo.InvariantCulture) : "0";
                var direction = Direction != null ? Direction.Value.ToString("0.0", CultureInfo.InvariantCulture) : "0";

                // The time field drops trailing zero fractions (FFF), and the date is ddMMyy. The
                // magnetic variation fields are left empty.
                var info = string.Format("GPRMC,{0:HHmmss.FFF},{1},{2},{3},{4},{5},{6},{7},{8:ddMMyy},,,A", infoTime,
                    gpsValid, latitudeStr, latitudeNS, longitudeStr, longitudeEW, speedHor, direction, infoTime);

                var tr001PacketInfoBytes = Encoding.ASCII.GetBytes(info);
                stream.Write(tr001PacketInfoBytes, 0, tr001PacketInfoBytes.Length);

                // The NMEA checksum is the XOR of every byte between '$' and '*'.
                byte infoCheckSum = tr001PacketInfoBytes[0];
                for (int pos = 1; pos < tr001PacketInfoBytes.Length; ++pos)
                    infoCheckSum ^= tr001PacketInfoBytes[pos];
                // 0x2A is '*', followed by the checksum as two hex digits and CRLF.
                stream.WriteByte(0x2A);

                var tr001PacketChecksumBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}\r\n", infoCheckSum));
                stream.Write(tr001PacketChecksumBytes, 0, tr001PacketChecksumBytes.Length);
            }
        }
    }
}

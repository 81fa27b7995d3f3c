namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using Messages.Mototrbo.Location;
    using Messages.SwiftV2.Messages;
    using SwiftClients;

    /// <summary>
    ///   Swift location emulator udp commands
    /// </summary>
    public class SwiftUdpObLocationEmulatorCommands : SwiftLocationEmulatorCommands
    {
        /// <summary>
        ///   SwiftUdpObLocationEmulatorCommands Class constructor
        /// </summary>
        public SwiftUdpObLocationEmulatorCommands(SwiftObUdpClient swiftClient) : base(swiftClient) { }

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
            // Here the flag is false, unlike the dt200 variant.
            SwiftClient.Send(new SwiftDeviceGpsEmulationMessage(lrrpReport, false));
        }
        #endregion
    }
}

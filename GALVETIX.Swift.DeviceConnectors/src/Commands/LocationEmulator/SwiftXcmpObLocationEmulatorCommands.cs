namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using Messages.Mototrbo.Location;
    using SwiftClients;

    /// <summary>
    ///   Swift location emulator commands
    /// </summary>
    public class SwiftXcmpObLocationEmulatorCommands : SwiftLocationEmulatorCommands
    {
        /// <summary>
        ///   SwiftXcmpObLocationEmulatorCommands Class constructor
        /// </summary>
        public SwiftXcmpObLocationEmulatorCommands(SwiftClient swiftClient) : base(swiftClient) { }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public override void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            ((SwiftObXcmpTcpClient) SwiftClient).Send(lrrpReport);
        }
        #endregion
    }
}

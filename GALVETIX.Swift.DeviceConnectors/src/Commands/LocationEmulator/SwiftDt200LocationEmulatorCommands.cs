namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using Messages.Mototrbo.Location;
    using Messages.SwiftV2.Messages;
    using SwiftClients;

    /// <summary>
    ///   Swift dt200 location emulator commands
    /// </summary>
    public class SwiftDt200LocationEmulatorCommands : SwiftLocationEmulatorCommands
    {
        /// <summary>
        ///   SwiftDt200LocationEmulatorCommands Class constructor
        /// </summary>
        public SwiftDt200LocationEmulatorCommands(SwiftClient swiftClient) : base(swiftClient) { }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public override void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            // The dt200 variant sends the emulation message with the flag set to true. The UDP
            // variant sends it with false.
            SwiftClient.Send(new SwiftDeviceGpsEmulationMessage(lrrpReport, true));
        }
        #endregion
    }
}

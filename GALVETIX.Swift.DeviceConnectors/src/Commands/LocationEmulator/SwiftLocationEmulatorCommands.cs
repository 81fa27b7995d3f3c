namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using System;
    using Messages.Mototrbo.Location;
    using Messages.SwiftV2.Messages.DeviceOperatios;
    using SwiftClients;


    /// <summary>
    ///   Swift location emulator commands
    /// </summary>
    public class SwiftLocationEmulatorCommands : IDisposable
    {
        /// <summary>
        ///   Client base
        /// </summary>
        protected SwiftClient SwiftClient;

        /// <summary>
        ///   SwiftLocationEmulatorCommands Class constructor
        /// </summary>
        /// <param name="swiftClient"> Client </param>
        public SwiftLocationEmulatorCommands(SwiftClient swiftClient)
        {
            SwiftClient = swiftClient;
        }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Send device to emulation mode
        /// </summary>
        public virtual void TurnOnEmulationMode()
        {
            // Only a request is sent. Subclasses that override this with an empty body need no
            // mode switch.
            SwiftClient.Request(new SwiftDeviceEmulationModeOnRequest());
        }

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public virtual void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            ((ClientBase) SwiftClient).Send(lrrpReport);
        }

        #endregion

        #region Overriden object Members

        /// <summary>
        ///   Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return
                string.Format("{0} {1}",
                    GetType().Name,
                    SwiftClient);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose only drops the reference. The client's lifetime belongs to the caller.
            SwiftClient = null;
        }

        #endregion
    }
}

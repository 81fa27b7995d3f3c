using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    /// <summary>
    /// Swift™ 7K PLUS Device V040008
    /// </summary>
    public class Swift7TrackerDeviceV040008 : Swift7TrackerDeviceV040003
    {
        internal static readonly SwiftVersion V040008 = new SwiftVersion(4, 0, 8);

        private SwiftUdpObLocationEmulatorCommands m_emulator;


        /// <summary>
        /// Supports GPS emulation
        /// </summary>
        public override SwiftLocationEmulatorCommands SupportGpsEmulation
        {
            get
            {
                // Passes straight to the base, so m_emulator is never set in this class;
                // Disconnect only disposes it if something else assigns it.
                return base.SupportGpsEmulation;
            }
        }

        private SwiftTickIndexedHistoryCommands m_history;
        private object m_historyClient;

        /// <summary>
        /// Supports history
        /// </summary>
        public override SwiftHistoryCommands SupportHistory
        {
            get
            {
                // The cache is checked against the current Client and rebuilt when it changes.
                if (m_history == null || !ReferenceEquals(m_historyClient, Client))
                {
                    m_history?.Dispose();
                    m_historyClient = Client;
                    m_history = new SwiftTickIndexedHistoryCommands(Client);
                }
                return m_history;
            }
        }

        /// <summary>
        /// Close the communication channel and release all system resources
        /// </summary>
        public override void Disconnect()
        {
            // Both cached objects are disposed before the base disconnect.
            m_history?.Dispose();
            m_history = null;
            m_emulator?.Dispose();
            m_emulator = null;
            base.Disconnect();
        }
    }
}

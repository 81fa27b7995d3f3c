using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    /// <summary>
    /// Swift™ 7K PLUS Device V040003
    /// </summary>
    public class Swift7TrackerDeviceV040003 : Swift7TrackerDeviceV040001
    {
        internal static readonly SwiftVersion V040003 = new SwiftVersion(4, 0, 3);

        private SwiftIndexedHistoryCommands m_historyCommands;

        /// <summary>
        /// Supports history
        /// </summary>
        public override SwiftHistoryCommands SupportHistory
        {
            get
            {
                // The cache is rebuilt when the client changes, so history never uses an old
                // connection.
                if (m_historyCommands == null || !m_historyCommands.ClientsEquals(Client))
                    m_historyCommands = new SwiftIndexedHistoryCommands(Client);
                return m_historyCommands;
            }
        }

        /// <summary>
        /// Supports device stored audio read/write
        /// </summary>
        public override SwiftStoredAudioBase SupportStoredAudio { get { return null; } }

        /// <summary>
        /// Close the communication channel and release all system resources
        /// </summary>
        public override void Disconnect()
        {
            // History commands are disposed before the base disconnect.
            m_historyCommands?.Dispose();
            m_historyCommands = null;
            base.Disconnect();
        }
    }
}

/*
 * For first-generation firmware 3.0.10 and later, history and stored audio are read through
 * SD-based command objects that use FTP, and one object of each is cached per connection. Stored
 * audio is built on the cached history object. Disconnect disposes both and clears the fields
 * before the base disconnect, so the next connection builds fresh ones on its own Client.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;

// ReSharper disable once CheckNamespace
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    /// <summary>
    /// Represents a Swift 7 Tracker V03000A device
    /// </summary>
    public class Swift7TrackerDeviceV03000A : Swift7TrackerDevice
    {
        /// <summary>
        /// Threshold that CreateSwift7 compares against to choose this class for Version 3
        /// firmware.
        /// </summary>
        internal static readonly SwiftVersion V03000A = new SwiftVersion(3, 0, 10);

        private SwiftSdHistoryCommands m_historyCommands;
        public override SwiftHistoryCommands SupportHistory
        {
            get
            {
                if (SupportFtp == null)
                {
                    return null;
                }
                return m_historyCommands ?? (m_historyCommands = new SwiftSdHistoryCommands(Client, SupportFtp));
            }
        }
        private St002SdStoredAudioCommands m_storedAudioCommands;
        public override SwiftStoredAudioBase SupportStoredAudio
        {
            get
            {
                // Reading SupportHistory first fills m_historyCommands, which is the history
                // object handed to the stored audio commands.
                if (SupportHistory == null || SupportFtp == null)
                {
                    return null;
                }
                return m_storedAudioCommands ?? (m_storedAudioCommands = new St002SdStoredAudioCommands(m_historyCommands, SupportFtp));
            }
        }

        public override void Disconnect()
        {
            m_historyCommands?.Dispose();
            m_historyCommands = null;
            m_storedAudioCommands?.Dispose();
            m_storedAudioCommands = null;
            base.Disconnect();
        }
    }
}

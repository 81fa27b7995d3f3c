using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
	/// <summary>
	///   A Swift GOB tracker v4.0.3
	/// </summary>
	public class SwiftGobTrackerDeviceV040003 : SwiftGobTrackerDeviceV040001
	{
		#region InternalMembers

		/// <summary>
		/// Lower bound used by CreateGob to pick this class.
		/// </summary>
		internal static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(4, 0, 3);

		/// <summary>
		///   Communication class for stored audio, when using firmware version 4.0.3
		/// </summary>
		private GobAmbeStoredAudioCommands m_storedAudioCommands;

		/// <summary>
		///   Communication class for indexed history
		/// </summary>
		private SwiftIndexedHistoryCommands m_historyCommands;

		#endregion

		/// <summary>
		/// Communication class for history, actual type depends on firmware version
		/// </summary>
		/// <value>Communication class</value>
		public override SwiftHistoryCommands SupportHistory
		{
			// The history object is cached so stored audio and callers share one instance; it is
			// released in Disconnect.
			get
			{
				if (m_historyCommands == null)
				{
					m_historyCommands = new SwiftIndexedHistoryCommands(Client);
				}
				return m_historyCommands;
			}
		}

		/// <summary>
		///   Gets the support of stored audio
		/// </summary>
		public override SwiftStoredAudioBase SupportStoredAudio
		{
			get
			{
				// The history getter here never returns null, but a subclass override may, and
				// stored audio needs an indexed history to work.
				if (SupportHistory == null)
				{
					return null;
				}

				if (m_storedAudioCommands == null)
				{
					// The cast requires SupportHistory to return a SwiftIndexedHistoryCommands; an
					// override returning another type would throw InvalidCastException here.
					m_storedAudioCommands = new GobAmbeStoredAudioCommands(Client,
						(SwiftIndexedHistoryCommands) SupportHistory);
				}

				return m_storedAudioCommands;
			}
		}

		/// <summary>
		/// Cached command objects are disposed and cleared before the base disconnect, so a later
		/// connect builds new ones for the new client.
		/// </summary>
		public override void Disconnect()
		{
			// dispose history commands 
			m_historyCommands?.Dispose();
			m_historyCommands = null;

			// dispose stored audio commands 
			m_storedAudioCommands?.Dispose();
			m_storedAudioCommands = null;

			base.Disconnect();
		}
	}
}

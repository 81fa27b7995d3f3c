using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
	/// <summary>
	///   A Swift GOB tracker v4.0.9
	/// </summary>
	public class SwiftGobTrackerDeviceV040009 : SwiftGobTrackerDeviceV040003
	{
		/// <summary>
		/// Lower bound used by CreateGob to pick this class; it is checked before the 4.0.3 bound.
		/// </summary>
		internal static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(4, 0, 9);

		/// <summary>
		///   Gets the support of Gps emulation commands
		/// </summary>
		public override SwiftLocationEmulatorCommands SupportGpsEmulation
		{
			get { return base.SupportGpsEmulation; }
		}

		public override SwiftHistoryCommands SupportHistory
		{
			// A new tick-indexed history is returned on each access, replacing the cached indexed
			// one from v4.0.3.
			get { return SupportHistoryInternal; }
		}

		private SwiftTickIndexedHistoryCommands SupportHistoryInternal =>
			new SwiftTickIndexedHistoryCommands(Client);
	}
}

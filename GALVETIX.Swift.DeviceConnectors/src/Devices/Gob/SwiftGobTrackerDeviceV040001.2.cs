/*
 * Gob tracker variant that SwiftGobTrackerDevice.Create returns for firmware 4.0.1 or newer; its
 * only change is reporting EL version 4 instead of 2.
 */
using GALVETIX.Swift.Audio.Formats.SwiftPcm;
using GALVETIX.Swift.Audio.Formats.Wav;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.Swift.Data;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
	public class SwiftGobTrackerDeviceV040001 : SwiftGobTrackerDevice
	{
		internal new static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(4, 0, 1);

		public override byte ElVersion => 4;
	}
}

/*
 * Sends the single request that switches a device into GPS emulation mode, and treats only a
 * matching reply type as success.
 */
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
	internal static class SwiftGpsEmulationCommands
	{
		internal static bool TurnOnEmulationMode(SwiftClient swiftClient)
		{
			var request = new SwiftDeviceEmulationModeOnRequest();
			return swiftClient.Request(request) is SwiftDeviceEmulationModeOnReply;
		}
	}
}

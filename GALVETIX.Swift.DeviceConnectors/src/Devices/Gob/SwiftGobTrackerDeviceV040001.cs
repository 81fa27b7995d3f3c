using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
	/// <summary>
	///   A Swift GOB tracker v4.0.1
	/// </summary>
	public class SwiftGobTrackerDeviceV040001 : SwiftGobTrackerDeviceV020000
	{
		/// <summary>
		///   Static object, containing el member info
		/// </summary>
		private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof(SwiftElCommandsV4Gob), 4, 28 * 1024);

		/// <summary>
		/// Plain history commands replace the tick-indexed kind used by the v2 base class.
		/// </summary>
		public override SwiftHistoryCommands SupportHistory
		{
			get { return new SwiftHistoryCommands(Client); }
		}

		/// <summary>
		///   Support for event logic
		/// </summary>
		public override SwiftElMemberInfo SupportEventLogic
		{
			// Uses the GOB variant of event logic v4 with a 28 KiB limit, the same size as the v2
			// base class.
			get { return c_elInfo; }
		}

		/// <summary>
		///   Gets event logic commands v.4
		/// </summary>
		/// <returns> Event logic command v.4 object </returns>
		public override SwiftElBase GetEventLogic()
		{
			if (Client == null)
			{
				throw new SwiftDeviceNotConnectedException(this);
			}
			// Must use the same c_elInfo as SupportEventLogic so that the reported limits match
			// the commands.
			return new SwiftElCommandsV4Gob(Client, GetUserData(), c_elInfo);
		}
	}
}

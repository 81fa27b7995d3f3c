/*
 * Adds security commands to MTM models from firmware 4.6.9. They are created on first read over
 * Client and disposed in Disconnect.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Mtm
{

	public class SwiftMtmIpGateDeviceV040609 : SwiftMtmIpGateDeviceV040503
	{
		private SwiftSecurityCommands m_supportSecurity;
		internal static readonly SwiftVersion V040609 = new SwiftVersion(4, 6, 9);

		/// <summary>
		/// Represents Security object
		/// </summary>
		public override SwiftSecurityCommands SupportSecurity
		{
			get
			{
				// The object is cached, so repeated reads share one instance until Disconnect
				// clears it.
				return m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client));
			}
		}

		public override void Disconnect()
		{
			if (m_supportSecurity != null)
			{
				m_supportSecurity.Dispose();
				m_supportSecurity = null;
			}
			// Neither MTM ancestor overrides Disconnect, so the call goes on to the inherited
			// device disconnect.
			base.Disconnect();
		}
	}
}

/*
 * Records the XNL-reported version; setting any version of 1 or above turns InitDevice off for
 * good, and only versions 1 to 3 count as compatible.
 */
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate
{
	internal class SwiftIpGateConnectionOptions
	{
		private int m_version;

		internal int Version
		{
			get => m_version;
			set
			{
				m_version = value;
				if (m_version >= 1)
				{
					InitDevice = false;
				}
			}
		}

		internal bool IsCompatibleVersion => m_version <= 3 && m_version > 0;

		internal bool InitDevice { get; private set; } = true;
	}
}

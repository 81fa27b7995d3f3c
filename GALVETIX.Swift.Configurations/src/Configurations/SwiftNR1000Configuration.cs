using System;
using System.Diagnostics;
using System.IO;
using GALVETIX.Swift.Configurations.Models.Network;

namespace GALVETIX.Swift.Configurations.Configurations
{
	/// <summary>
	/// Configuration made of one network section.
	/// </summary>
	public class SwiftNR1000Configuration : DeviceConfiguration
	{
		#region Properties

		/// <summary>
		/// Gets a value indicating whether [network settings visible].
		/// </summary>
		/// <value>The network settings visible.</value>
		public override bool NetworkSettingsVisible => true;
		#endregion

		#region Methods

		/// <summary>
		/// Renders the settings.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void RenderSettings(Stream stream)
		{
			// Writes the same single section that Parse reads.
			NetworkSettings.Render(stream);
		}

		/// <summary>
		/// Parses the specified data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="index">The index.</param>
		/// <returns>DeviceConfiguration.</returns>
		public static DeviceConfiguration Parse(byte[] data, int index)
		{
			// Stays null when the network section fails to parse; the error is traced only.
			SwiftNR1000Configuration config = null;
			try
			{
				var networkSettings = WisenetNetworkSettings.Parse(data, ref index);
				config = new SwiftNR1000Configuration { NetworkSettings = networkSettings };
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
			}
			return config;
		}
		#endregion
	}
}

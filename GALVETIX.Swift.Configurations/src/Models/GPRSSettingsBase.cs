/*
 * Holds the GPRS connection fields shared by GPRS settings types, each nullable so an unset value
 * differs from zero or empty.
 */
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models
{
	public abstract class GPRSSettingsBase : ConfigurationModelBase
	{
		/// <summary>
		/// GPRSSettings.Render reads DeviceId.Value and ServerPort.Value, so both must be set
		/// before rendering.
		/// </summary>
		[ XmlElement( "DeviceId", IsNullable = true ) ]
		public uint? DeviceId { get; set; }

		[ XmlElement( "APN", IsNullable = true ) ]
		public string APN { get; set; }

		[ XmlElement( "Login", IsNullable = true ) ]
		public string Login { get; set; }

		[ XmlElement( "Password", IsNullable = true ) ]
		public string Password { get; set; }

		[ XmlElement( "ServerIp", IsNullable = true ) ]
		public string ServerIp { get; set; }

		[ XmlElement( "ServerPort", IsNullable = true ) ]
		public ushort? ServerPort { get; set; }
	}
}

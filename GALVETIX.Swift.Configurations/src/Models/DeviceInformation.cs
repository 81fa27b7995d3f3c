using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Annotations;

namespace GALVETIX.Swift.Configurations.Models
{
	public class DeviceInformation : ConfigurationModelBase
	{
		/// <summary>
		/// The XML element name differs from the property name, so existing XML files keep using
		/// "ModelNumber".
		/// </summary>
		[ XmlElement( "ModelNumber" ) ]
		public SwiftDeviceID DeviceUid { get; set; }

		[ XmlElement( "CodeplugVersion" ) ]
		public uint CodeplugVersion { get; set; }

		/// <summary>
		/// Stored as text in XML. The setter parses it back into FirmwareId, so invalid text fails
		/// on deserialisation.
		/// </summary>
		[ XmlElement( "FirmwareVersion" ) ] 
		public string FirmwareVersion
		{
			get { return FirmwareId.ToString(); }
			set { FirmwareId = SwiftVersion.Parse( value ); }
		}

		public SwiftVersion FirmwareId;

		[ XmlElement( "LastProgrammedDate" ) ]
		public DateTime LastProgrammedDate { get; set; }

		/// <summary>
		/// Writes the block Parse reads: the ID byte, the packed firmware version, the codeplug
		/// version and the current UTC time. LastProgrammedDate is not written.
		/// </summary>
		public override void Render( Stream stream )
		{
			stream.WriteByte( ( byte ) DeviceUid );
			SwiftFormatter.PackU32var( stream, ( uint ) FirmwareId.Version << 16 | ( uint ) FirmwareId.Codeplug << 8 | FirmwareId.Revision );
			SwiftFormatter.WriteLeUInt32( stream, CodeplugVersion );
			SwiftFormatter.WriteLeUInt32( stream, SwiftFormatter.DateTimeToInt( DateTime.UtcNow ) );
		}

		/// <summary>
		/// Block layout: one ID byte, a packed firmware version, a little-endian codeplug version,
		/// then the date as a little-endian 32-bit value.
		/// </summary>
		[ NotNull ]
		public static DeviceInformation Parse( byte[] data, ref int index )
		{
			var res =
				new DeviceInformation
				{
					DeviceUid = (SwiftDeviceID) data[ index++ ],
					FirmwareId = SwiftVersion.Parse( SwiftFormatter.UnPackU32var( data, ref index ) ),
					CodeplugVersion = SwiftFormatter.ReadLeUInt32( data, ref index ),
				};
			var lastProgrammedInt = SwiftFormatter.ReadLeUInt32( data, ref index );
			res.LastProgrammedDate = SwiftFormatter.IntToDateTime( lastProgrammedInt );
			return res;
		}

		/// <summary>
		/// The information of a connected device that has no configuration to read: its type and
		/// firmware, whose middle number is the codeplug version.
		/// </summary>
		public static DeviceInformation GetDeviceInfo( SwiftDeviceInfo deviceInfo )
		{
			return new DeviceInformation
			{
				DeviceUid = deviceInfo.DeviceUid,
				FirmwareId = deviceInfo.FirmwareId,
				CodeplugVersion = deviceInfo.FirmwareId.Codeplug,
			};
		}

		/// <summary>
		/// Only LastProgrammedDate is taken from the source. A source of another type is ignored.
		/// </summary>
		public override void Copy( ConfigurationModelBase sourceSettings )
		{
			var nDevice = sourceSettings as DeviceInformation;
			if( nDevice != null )
			{
				LastProgrammedDate = nDevice.LastProgrammedDate;
			}
		}

		public override string ToString()
		{
			return string.Format( "{0}, {1}", DeviceUid, FirmwareId );
		}
	}
}

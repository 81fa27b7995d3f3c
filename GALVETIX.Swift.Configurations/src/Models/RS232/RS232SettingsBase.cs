/*
 * Base for the serial port settings types. It holds nullable line parameters, a mode and a port
 * number attribute, plus a helper that snaps a computed baud rate to a listed RS232BaudRate value.
 * The XmlInclude list lets the serializer read and write the derived types through this base.
 * Render here writes nothing.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Models.RS232
{
	[XmlInclude( typeof( RS232StmV1Settings ) )]
	[XmlInclude( typeof( Rs232StmF2Settings ) )]
	[XmlInclude( typeof( Rs232StmF2SettingsV5 ) )]
	[XmlInclude( typeof( Rs232StmF2Port2SettingsV5 ) )]
	[XmlInclude( typeof( RS232At7xSettings ) )]
	[XmlInclude( typeof( Rs232StmF2SettingsV5Splc1000 ) )]
	public abstract class RS232SettingsBase : ConfigurationModelBase
	{
		/// <summary>
		/// The modes a port type offers; types with no mode byte return null.
		/// </summary>
		public abstract Rs232StmF2Modes[] Modes { get; }

		[ XmlAttribute ]
		public byte PortNumber { get; set; }

		[ Obsolete ]
		public virtual bool? Enabled
		{
			// Maps Mode onto a flag: null stays null, a zero mode reads false, any other mode
			// true; writing stores Enabled or Disabled.
			get { return Mode == null ? (bool?)null : (ushort)Mode != 0; }
			set
			{
				if (value == null) Mode = null;
				else Mode = value.Value ? Rs232StmF2Modes.Enabled : Rs232StmF2Modes.Disabled;
			}
		}

		public Rs232StmF2Modes? Mode { get; set; }
		[ XmlElement( "BaudRate", IsNullable = true ) ]
		public RS232BaudRate? BaudRate { get; set; }

		[ XmlElement( "ParityType", IsNullable = true ) ]
		public RS232ParityType? ParityType { get; set; }

		[ XmlElement( "NumberOfStopBits", IsNullable = true ) ]
		public RS232NumberOfStopBits? NumberOfStopBits { get; set; }

		[ XmlElement( "CharacterLength", IsNullable = true ) ]
		public RS232CharacterLength? CharacterLength { get; set; }

		[ XmlElement( "TimeOut", IsNullable = true ) ]
		public uint? TimeOut { get; set; }

		[ XmlElement( "TimeGuard", IsNullable = true ) ]
		public uint? TimeGuard { get; set; }

		[ XmlElement( "MaxPduSize", IsNullable = true ) ]
		public uint? MaxPduSize { get; set; }

		public override void Render( Stream stream ){}

		protected static RS232BaudRate NormalisedBaudRate( uint br )
		{
			const int absT = 1;
			const int total = 100;
			foreach ( RS232BaudRate rs232BaudRate in Enum.GetValues( typeof(RS232BaudRate) ) )
			{
				// Returns the first listed rate that br is within 1% of, checked as 100 × |br −
				// rate| < rate. Example: 115385 against 115200 gives 18500 < 115200, a match. If
				// no rate is that close, it throws ArgumentException.
				if ( total * Math.Abs( ( int ) br - ( int ) ( uint ) rs232BaudRate ) < absT * ( int ) ( uint ) rs232BaudRate ) return rs232BaudRate;
			}
			throw new ArgumentException();
		}

		protected RS232SettingsBase()
		{
		}
	}
}

/*
 * Holds the phone numbers shared by GSM settings types, written as nullable XML elements with the
 * voice numbers as an array.
 */
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models
{
	public abstract class GSMSettingsBase : ConfigurationModelBase
	{
		[ XmlArray( "VoiceConnPhoneNumbers", IsNullable = true ) ]
		public string[] VoiceConnPhoneNumbers { get; set; }

		[ XmlElement( "SmsTargetPhoneNumber", IsNullable = true ) ]
		public string SmsTargetPhoneNumber { get; set; }
	}
}

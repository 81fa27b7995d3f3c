/*
 * Holds a password and a hex key string and maps them to a 20-byte block: 16 ASCII password bytes,
 * then the key XORed with DefaultKey as a little-endian 32-bit word. An empty key is written as
 * DefaultKey itself, and a stored word equal to DefaultKey reads back as an empty key.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models.Security
{
	public class IpGateSecuritySettings : SecuritySettingsBase
	{
		private const int c_pwdLen = 16;
		private const int c_keyLen = 4;
		public const uint DefaultKey = 0x9e3779b9;

		private string m_keyString = string.Empty;
		private string m_password1 = string.Empty;

		public IpGateSecuritySettings()
		{
		}

		public IpGateSecuritySettings( byte[] data, ref int index )
		{
			// Unlike DtSecuritySettings, trailing zero bytes are kept, so the parsed password is
			// always 16 characters long.
			m_password1 = Encoding.ASCII.GetString( data, index, c_pwdLen );
			index += c_pwdLen;

			var uiKey = SwiftFormatter.ReadLeUInt32( data, ref index );
			// Example: a stored word one less than DefaultKey XORs to 1 and reads back as "1".
			m_keyString = Encipher( uiKey );
		}

		[XmlIgnore]
		public override string Password
		{
			get { return m_password1; }
			set
			{
				if( m_password1 != value )
				{
					if( value.Length <= c_pwdLen )
					{
						m_password1 = value;
					}

					OnPropertyChanged( "Password" );
				}
			}
		}

		[XmlAttribute]
		public override string KeyString
		{
			get{ return m_keyString; }
			set
			{
				if ( m_keyString != value )
				{
					// Accepts at most eight characters. An empty value clears the key, a hex value
					// is stored as typed, and anything else keeps the old key; PropertyChanged is
					// raised in every case.
					if ( value.Length <= c_keyLen * 2 )
					{
						uint key;
						if ( string.IsNullOrEmpty( value ) )
						{
							m_keyString = string.Empty;
						}
						else if ( uint.TryParse( value, NumberStyles.AllowHexSpecifier, null, out key ) )
						{
							m_keyString = value;
						}
					}
					OnPropertyChanged( "KeyString" );
				}
			}
		}

		public override void Render( Stream stream )
		{
			var bPassword = new byte[ c_pwdLen ];

			Encoding.ASCII.GetBytes( Password, 0, Password.Length, bPassword, 0 );

			stream.Write( bPassword, 0, c_pwdLen );

			// Example: "1" is written as DefaultKey ^ 1.
			var uiKey = Encipher( m_keyString );

			SwiftFormatter.WriteLeUInt32( stream, uiKey );
		}

		public static uint Encipher( string keyString )
		{
			var key = 0u;
			if (!string.IsNullOrEmpty( keyString ))
			{
				key = uint.Parse( keyString, NumberStyles.AllowHexSpecifier );
			}
			return DefaultKey ^ key;
		}

		public static string Encipher( uint key )
		{
			var res = DefaultKey ^ key;
			return res == 0
				? string.Empty
				: res.ToString( "x" );
		}

		[Obsolete]
		public static SecuritySettingsBase Parse( byte[] data, ref int index )
		{
			return new IpGateSecuritySettings( data, ref index );
		}
	}
}

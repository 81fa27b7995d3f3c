/*
 * Holds a password of up to 16 characters and maps it to a 20-byte block: the ASCII password
 * zero-padded to 16 bytes, then four zero bytes. Parse strips trailing zeros from the password; on
 * any exception it logs the error and returns null.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models.Security
{
	public class DtSecuritySettings : SecuritySettingsBase
	{
		private const int c_pwdLen = 16;
		private string m_password1 = string.Empty;

		[XmlIgnore]
		public override string Password
		{
			get { return m_password1; }
			set
			{
				// Values of more than 16 characters are ignored, yet PropertyChanged is still
				// raised.
				if ( m_password1 != value )
				{
					if ( value.Length <= c_pwdLen )
					{
						m_password1 = value;
					}
					OnPropertyChanged( "Password" );
				}
			}
		}

		public override void Render( Stream stream )
		{
			var bPassword = new byte[ c_pwdLen ];

			// ASCII encoding replaces non-ASCII characters with '?'; the setter's limit keeps the
			// password within the 16-byte buffer.
			Encoding.ASCII.GetBytes( Password, 0, Password.Length, bPassword, 0 );

			stream.Write( bPassword, 0, c_pwdLen );
			stream.Write( new byte[ 4 ], 0, 4 );
		}

		public static DtSecuritySettings Parse( byte[] data, ref int index )
		{
			try
			{
				var res = new DtSecuritySettings();
				res.Password = Encoding.ASCII.GetString( data, index, c_pwdLen ).TrimEnd( '\0' );
				index += c_pwdLen;
				// Skips the four trailing bytes without reading them.
				index += 4;
				return res;
			}
			catch ( Exception ex )
			{
				System.Diagnostics.Trace.TraceError( ex.ToString() );
			}
			return null;
		}
	}
}

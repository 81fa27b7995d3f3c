using System;
using System.IO;
using System.Text;

namespace GALVETIX.Swift.Configurations.Models
{
	public class GSMSettings : GSMSettingsBase
	{
		/// <summary>
		/// Each phone number occupies a fixed 20-byte field.
		/// </summary>
		private const int c_iStrLen = 20;
		/// <summary>
		/// Number of voice numbers in the block. Render indexes VoiceConnPhoneNumbers up to this
		/// count, so the array needs at least 4 entries.
		/// </summary>
		private const int c_iVoiceConnPhoneNumbersImplemented = 4;

		/// <summary>
		/// Five 20-byte fields make 100 bytes, already a multiple of 4, so the alignment step
		/// leaves index unchanged.
		/// </summary>
		public static GSMSettings Parse( byte[] data, ref int index )
		{
			var res = new GSMSettings();
			var alignOffcet = index & 3;

			res.SmsTargetPhoneNumber = Encoding.UTF8.GetString( data, index, c_iStrLen ).Trim( '\0' );
			index += c_iStrLen;

			res.VoiceConnPhoneNumbers = new string[ c_iVoiceConnPhoneNumbersImplemented ];
			for( var num = 0; num < c_iVoiceConnPhoneNumbersImplemented; num++ )
			{
				res.VoiceConnPhoneNumbers[ num ] = Encoding.UTF8.GetString( data, index, c_iStrLen ).Trim( '\0' );
				index += c_iStrLen;
			}

			index = ( index + 3 - alignOffcet ) & ~3;
			index += alignOffcet;

			return res;
		}

		public override void Render( Stream stream )
		{
			RenderString( stream, SmsTargetPhoneNumber, c_iStrLen );
			for( var i = 0; i < c_iVoiceConnPhoneNumbersImplemented; i++ )
			{
				RenderString( stream, VoiceConnPhoneNumbers[ i ], c_iStrLen );
			}
		}

		/// <summary>
		/// Zero-pads the UTF-8 bytes up to iStrLen bytes.
		/// </summary>
		private static void RenderString( Stream stream, string str, int iStrLen )
		{
			var bytes = Encoding.UTF8.GetBytes( str );
			stream.Write( bytes, 0, bytes.Length );

			for( var i = bytes.Length; i < iStrLen; i++ )
			{
				stream.WriteByte( 0 );
			}
		}
	}
}

/*
 * Maps SMS and voice phone numbers to a binary block of five zero-padded 20-byte UTF-8 fields: the
 * SMS target, then four voice numbers. Parse always fills a four-entry array and advances index by
 * 100 bytes.
 */
using System;
using System.IO;
using System.Text;

namespace GALVETIX.Swift.Configurations.Models
{
	public class GSMSettings : GSMSettingsBase
	{
		private const int c_iStrLen = 20;
		/// <summary>
		/// Number of voice numbers in the block. Render writes this many fields, rendering
		/// missing VoiceConnPhoneNumbers entries as empty fields.
		/// </summary>
		private const int c_iVoiceConnPhoneNumbersImplemented = 4;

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

			// With exactly 100 bytes read, a multiple of four, the rounding leaves index
			// unchanged.
			index = ( index + 3 - alignOffcet ) & ~3;
			index += alignOffcet;

			return res;
		}

		public override void Render( Stream stream )
		{
			RenderString( stream, SmsTargetPhoneNumber, c_iStrLen );
			for( var i = 0; i < c_iVoiceConnPhoneNumbersImplemented; i++ )
			{
				var numbers = VoiceConnPhoneNumbers;
				RenderString( stream, numbers != null && i < numbers.Length ? numbers[ i ] : string.Empty, c_iStrLen );
			}
		}

		/// <summary>
		/// Cuts the encoded string to the field length, then steps back while the byte at the cut
		/// is a UTF-8 continuation byte (10xxxxxx), so no character is split. Example: 19 ASCII
		/// bytes plus a two-byte character make 21 bytes; the cut at 20 lands on the continuation
		/// byte, so 19 bytes and one zero are written.
		/// </summary>
		private static void RenderString( Stream stream, string str, int iStrLen )
		{
			var bytes = Encoding.UTF8.GetBytes( str );
			var len = Math.Min( bytes.Length, iStrLen );
			while( len > 0 && len < bytes.Length && ( bytes[ len ] & 0xC0 ) == 0x80 )
			{
				len--;
			}
			stream.Write( bytes, 0, len );

			for( var i = len; i < iStrLen; i++ )
			{
				stream.WriteByte( 0 );
			}
		}
	}
}

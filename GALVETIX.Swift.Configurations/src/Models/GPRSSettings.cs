/*
 * Converts GPRS connection settings between the model and a binary block. The block holds three
 * zero-padded 64-byte UTF-8 fields (APN, login, password), a big-endian device id, four server
 * address bytes and a little-endian port. Parse reads the block and leaves index past it, rounded
 * up; Render writes the same layout and then calls AlignBlock with the block's start position.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models
{
	public class GPRSSettings : GPRSSettingsBase
	{
		private const int c_iStrLen = 64;

		public static GPRSSettings Parse( byte[] data, ref int index )
		{
			var alignOffcet = index & 3;

			var res = new GPRSSettings();

			// Trim('\0') strips zero bytes from both ends, so padding never reaches the string.
			res.APN = Encoding.UTF8.GetString( data, index, c_iStrLen ).Trim( '\0' );
			index += c_iStrLen;

			res.Login = Encoding.UTF8.GetString( data, index, c_iStrLen ).Trim( '\0' );
			index += c_iStrLen;

			res.Password = Encoding.UTF8.GetString( data, index, c_iStrLen ).Trim( '\0' );
			index += c_iStrLen;

			res.DeviceId = SwiftFormatter.ReadBeUInt32( data, ref index );
			// IPAddress(long) takes the low byte as the first octet, so a little-endian read keeps
			// the octets in stream order, matching the GetAddressBytes write in Render.
			res.ServerIp = new IPAddress( SwiftFormatter.ReadLeUInt32( data, ref index ) ).ToString();

			res.ServerPort = SwiftFormatter.ReadLeUInt16( data, ref index );

			// Rounds the bytes read since the block start up to a multiple of four; alignOffcet
			// keeps the start's own offset. Example: start 5, 202 bytes read gives index 207, then
			// 208, then 209, so 204 bytes are consumed.
			index = ( index + 3 - alignOffcet ) & ~3;
			index += alignOffcet;

			return res;
		}

		public override void Render( Stream stream )
		{
			var start = stream.Position;
			RenderString( stream, APN, c_iStrLen );
			RenderString( stream, Login, c_iStrLen );
			RenderString( stream, Password, c_iStrLen );
			SwiftFormatter.WriteBeUInt32( stream, DeviceId.Value );

			var bytes = IPAddress.Parse( ServerIp ).GetAddressBytes();
			stream.Write( bytes, 0, 4 );

			SwiftFormatter.WriteLeUInt16( stream, ServerPort.Value );
			AlignBlock( stream, start );
		}

		private static void RenderString( Stream stream, string str, int iStrLen )
		{
			var bytes = Encoding.UTF8.GetBytes( str ?? string.Empty );
			stream.Write( bytes, 0, bytes.Length );

			// Pads the field with zeros up to its full 64 bytes.
			for( var i = bytes.Length; i < iStrLen; i++ )
			{
				stream.WriteByte( 0 );
			}
		}
	}
}

/*
 * Reads and writes a 12-byte programming-date record. It holds a 4-byte checksum slot, then day,
 * month, year minus 2000, hour, minute and second at one byte each, then two zero bytes. Rendering
 * computes a CRC-16 over bytes 4 to 11 and stores it little-endian in the first four bytes.
 * Parsing aligns the start to 4 bytes and skips the checksum.
 */
using System;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1
{
	public class CProgDateTimeInfo
	{
		#region Constants

		/// <summary>
		/// The c configuration length
		/// </summary>
		private const int c_configLen = 12;

		#endregion

		// ---------------------------------------------------
		#region Properties

		public DateTime ProgrDateTime { get; set; }
		#endregion

		// ---------------------------------------------------
		#region Public methods

		/// <summary>
		/// Renders the parameters.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public void RenderParameters(Stream stream)
		{
			var buffer = new byte[c_configLen];
			// Year is stored as an offset from 2000 in one byte, so 2023 becomes 23; years outside
			// 2000 to 2255 wrap in the byte cast.
			buffer[4 + 2] = (byte)(ProgrDateTime.Year - 2000);
			buffer[4 + 1] = (byte)ProgrDateTime.Month;
			buffer[4] = (byte)ProgrDateTime.Day;
			buffer[4 + 3] = (byte)ProgrDateTime.Hour;
			buffer[4 + 4] = (byte)ProgrDateTime.Minute;
			buffer[4 + 5] = (byte)ProgrDateTime.Second;
			var crc16 = SwiftFormatter.calc_crc16(buffer, 4, buffer.Length - 4);
			var offs = 0;
			SwiftFormatter.WriteLeUInt32(buffer, ref offs, crc16);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

		// ---------------------------------------------------
		#region Static methods

		/// <summary>
		/// Parses the specified data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="ioffset">iOffset.</param>
		/// <returns>CProgDateTimeInfo.</returns>
		public static CProgDateTimeInfo Parse(byte[] data, ref int ioffset)
		{
			ioffset = CBaseProperties.AlignOffset(ioffset);
			int offset = ioffset;
			// Advanced before the try, so even a failed parse consumes the 12 bytes.
			ioffset += c_configLen;
			try
			{
				SwiftFormatter.ReadLeUInt32(data, ref offset);
				var result = new CProgDateTimeInfo();
				int iDay = data[offset++];
				int iMonth = data[offset++];
				int iYear = data[offset++] + 2000;
				int iHour = data[offset++];
				int iMinute = data[offset++];
				int iSeconds = data[offset++];

				// ReSharper disable once UseObjectOrCollectionInitializer
				result.ProgrDateTime =
				  new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSeconds);
				return result;
			}
			catch (Exception)
			{
				// An impossible date such as month 0, or a read past the end of the array, lands
				// here and gives DateTime.MinValue rather than null.
				return new CProgDateTimeInfo { ProgrDateTime = DateTime.MinValue };
			}
		}
		#endregion
	}
}

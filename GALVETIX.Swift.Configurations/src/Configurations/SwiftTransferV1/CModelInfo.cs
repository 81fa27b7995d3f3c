/*
 * Reads and writes a fixed 20-byte device-information record, followed by a programming-date
 * record. The record holds a 4-byte checksum slot, a 16-bit codeplug version, a 10-byte UTF-8
 * firmware version and a one-byte device ID. Render fills bytes 4 to 19, computes a CRC-16 over
 * them and stores it as a 32-bit little-endian value in the first four bytes. Parse aligns the
 * start to 4 bytes, skips the checksum and reads the fields back.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Models;

namespace GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1
{
	// ReSharper disable once InconsistentNaming
	public class CModelInfo : DeviceInformation
	{
		#region Constants

		/// <summary>
		/// The c configuration length
		/// </summary>
		private const int c_ConfigLen = 20;
		#endregion

		// ---------------------------------------------------
		#region Public methods

		/// <summary>
		/// Renders the parameters.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void Render(Stream stream)
		{
			var offset = 4; // 0 — integer checksum 4 byte
			var buffer = new byte[c_ConfigLen];
			SwiftFormatter.WriteLeUInt16(buffer, ref offset, (ushort)CodeplugVersion);
			SwiftFormatterExtentions.WriteUtf8(buffer, ref offset, FirmwareVersion, 10);
			buffer[offset] = (byte)DeviceUid; // 1 bytes
			offset++;
			// Data block
			var crc16 = SwiftFormatter.calc_crc16(buffer, 4, buffer.Length - 4);
			// Rewinds to write the CRC into the reserved first four bytes, once the data it covers
			// is final.
			offset = 0;
			SwiftFormatter.WriteLeUInt32(buffer, ref offset, crc16);
			stream.Write(buffer, 0, buffer.Length);
			var progInfo = new CProgDateTimeInfo { ProgrDateTime = LastProgrammedDate };
			progInfo.RenderParameters(stream);

		}
		public SwiftDeviceInfo GetDeviceInfo()
		{
			return new SwiftDeviceInfo { DeviceUid = DeviceUid, FirmwareId = SwiftVersion.Parse(FirmwareVersion) };
		}
		#endregion

		// ---------------------------------------------------
		#region Static methods

		/// <summary>
		/// Parses the specified data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="ioffset">iOffset.</param>
		/// <returns>DeviceInformation.</returns>
		public static DeviceInformation Parse(byte[] data, ref int ioffset)
		{
			ioffset = CBaseProperties.AlignOffset(ioffset);
			int offset = ioffset;
			// The outer offset moves a full 20 bytes past the record, whatever the fields consume.
			// Example: a start of 5 aligns to 8, so the date record is parsed from 28.
			ioffset += c_ConfigLen;
			SwiftFormatter.ReadLeUInt32(data, ref offset);
			var result = new CModelInfo
			{
				CodeplugVersion = SwiftFormatter.ReadLeUInt16(data, ref offset),
				FirmwareVersion = SwiftFormatterExtentions.ReadUtf8(data, ref offset, 10),
				DeviceUid = (SwiftDeviceID)data[offset++],
			};
			var progInfo = CProgDateTimeInfo.Parse(data, ref ioffset);
			if (progInfo != null)
			{
				result.LastProgrammedDate = progInfo.ProgrDateTime;
				return result;
			}
			return null;
		}
		#endregion
	}
}

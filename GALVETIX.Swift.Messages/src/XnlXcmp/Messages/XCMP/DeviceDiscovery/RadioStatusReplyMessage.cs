/*
 * Decodes a reply to a radio status query. On success, byte 17 names the condition and the bytes
 * from 18 are decoded into a type chosen by that condition: int, string, byte array, enum,
 * unsigned integer, TimeSpan or double. The result is exposed only as object Value, so callers
 * must check Condition to know what to cast to. On failure, or for a condition not handled in the
 * switch, Value stays null.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
	public class RadioStatusReplyMessage : XcmpReplyMessage
	{
		private RadioStatusCondition m_condition;
		private object m_value;

		public RadioStatusReplyMessage(byte[] data)
			: base(data)
		{
			if (ResultCode == XcmpResultCode.Success)
			{
				m_condition = ((RadioStatusCondition) data[17]);
				switch (m_condition)
				{
					case RadioStatusCondition.RSSI:
						// Integer division by 256 keeps only the high byte, so 0x1234 (4660)
						// yields 18.
						m_value = SwiftFormatter.ReadBeUInt16(data, 18) / 256;
						break;

					case RadioStatusCondition.ModelNumber:
					case RadioStatusCondition.SerialNumber:
					case RadioStatusCondition.RepeaterSerialNumber:
						// Takes every byte to the end of the message and drops trailing zero
						// bytes.
						m_value = Encoding.ASCII.GetString(data, 18, data.Length - 18).TrimEnd('\0');
						break;

					case RadioStatusCondition.ElectronicSerialNumber:
						// The raw bytes from 18 to the end are copied unchanged.
						m_value = new byte[data.Length - 18];
						Array.Copy(data, 18, (byte[]) m_value, 0, data.Length - 18);
						break;

					case RadioStatusCondition.CurrentSignalingMode:
						m_value = (RadioSignalingMode)data[18];
						break;

					case RadioStatusCondition.MOTOTRBO_ID:
						int mototrboIdOffset = 18;
						// The offset is passed by ref, so a local copy is used and the read moves
						// only that copy.
						m_value = SwiftFormatter.ReadBeUInt32(data, ref mototrboIdOffset);
						break;

					case RadioStatusCondition.Select5_ID:
						// Reads exactly eight bytes, one digit per byte.
						m_value = ReadSelect5_ID(data, 18, 8);
						break;

					case RadioStatusCondition.RadioAlias:
						// Decoded as UTF-16 big-endian text, with trailing NUL characters removed.
						m_value = Encoding.BigEndianUnicode.GetString(data, 18, data.Length - 18)
							.TrimEnd('\0');
						break;

					case RadioStatusCondition.ExternalBatteryVoltage:
					case RadioStatusCondition.ExternalBatteryChargingCurrent:
					case RadioStatusCondition.ExternalBatteryChargingVoltage:
					case RadioStatusCondition.ACVoltage:
					case RadioStatusCondition.DCCurrent:
					case RadioStatusCondition.ModemTemperature:
					case RadioStatusCondition.ModemCurrent:
					case RadioStatusCondition.ModemVoltage:
					case RadioStatusCondition.ExciterCurrentSense:
					case RadioStatusCondition.ControlVoltage:
					case RadioStatusCondition.PACurrent1:
					case RadioStatusCondition.PACurrent2:
					case RadioStatusCondition.PACurrent3:
					case RadioStatusCondition.PACurrent4:
					case RadioStatusCondition.PATemperature:
					case RadioStatusCondition.OutputPower:
					case RadioStatusCondition.VSWR:
						// Treated as 16.16 fixed point: integer part plus fraction over 65536.
						// Bytes 00 0C 80 00 give 12 + 32768/65536 = 12.5.
						m_value = SwiftFormatter.ReadBeUInt16(data, 18) + SwiftFormatter.ReadBeUInt16(data, 20) / 65536.0;
						break;

					case RadioStatusCondition.UserDefined1:
					case RadioStatusCondition.UserDefined2:
					case RadioStatusCondition.UserDefined3:
					case RadioStatusCondition.UserDefined4:
					case RadioStatusCondition.UserDefined5:
					case RadioStatusCondition.UserDefined6:
						int value32Offset = 18;
						m_value = SwiftFormatter.ReadBeUInt32(data, ref value32Offset);
						break;

					case RadioStatusCondition.DeviceUptime:
						int offset = 18;
						// The 32-bit value is taken as a count of seconds.
						m_value = TimeSpan.FromSeconds(SwiftFormatter.ReadBeUInt32(data, ref offset));
						break;
				}
			}
		}

		public RadioStatusCondition Condition
		{
			get { return m_condition; }
		}

		public object Value
		{
			get { return m_value; }
		}

		public override string Dump()
		{
			if (ResultCode != XcmpResultCode.Success) return base.Dump();

			var sb = new StringBuilder();
			sb.Append(base.Dump());
			sb.AppendLine("Condition: " + m_condition);
			if (m_value != null)
			{
				// Byte arrays print as hyphen-separated hex pairs after "0x", for example
				// "0x01-A2".
				if (m_value is byte[])
				{
					sb.AppendLine("Value: 0x" + BitConverter.ToString((byte[]) m_value));
				}
				else
				{
					sb.AppendLine("Value: " + m_value);
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Converts a byte array of Select 5 address into a decimal value
		/// </summary>
		/// <param name="data">Buffer containing Select 5 address</param>
		/// <param name="offset">The starting offset within the byte buffer</param>
		/// <param name="len">Length of the hex string representation</param>
		/// <returns>Filters out 'Fs' values</returns>
		public static int ReadSelect5_ID(byte[] data, int offset, int len)
		{
			int value = 0;

			for (int i = 0; i < len; i++)
			{
				byte nibble = data[offset + i];
				if (nibble == 0xFF) // check for FF and filter out
				{
					break;
				}

				value = value << 4;
				value |= nibble & 0xF;
			}

			return value;
		}

	}
}

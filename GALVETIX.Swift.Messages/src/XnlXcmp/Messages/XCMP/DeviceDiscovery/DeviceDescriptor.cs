/*
 * Reads and writes a device's hardware description as a block of attribute-id/value byte pairs.
 * Each field starts with a fixed default, and the parsing constructor overwrites only the fields
 * whose ids appear in the block. RenderParameters writes a length byte and then all twelve pairs
 * from the current fields. RenderDefaultParameters writes a minimal two-pair block when no
 * descriptor exists. Dump prints the same twelve attributes in the same order, and the properties
 * expose the fields.
 */
using System.Text;
using System.IO;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
	/// <summary>
	/// Hardware description sent as attribute-id/value byte pairs; fields not in the data keep
	/// their defaults.
	/// </summary>
	public class DeviceDescriptor
	{
		/// <summary>
		/// Values are cast straight from wire bytes, so a byte with no matching name is still
		/// stored and written back unchanged; Dump then prints it as a number.
		/// </summary>
		public enum XcmpDeviceFamily : byte {
			XcmpDeviceFamilyOther    = 0,
			XcmpDeviceFamilyMototrbo = 5
		}
		
		public enum XcmpDeviceDisplay : byte {
			XcmpDeviceDisplayNone       = 0x00,
			XcmpDeviceDisplayBmp4       = 0x04,
			XcmpDeviceDisplayBmp7       = 0x07,
			XcmpDeviceDisplayBmp8       = 0x08,
			XcmpDeviceDisplayBmp9       = 0x09,
			XcmpDeviceDisplayBmp10      = 0x0A,
			/// <summary>
			/// Shares the value 0x08 with XcmpDeviceDisplayBmp8, so a display value of 8 prints
			/// under one name only.
			/// </summary>
			XcmpDeviceDisplayBmp11      = 0x08,
			XcmpDeviceDisplayBmpGeneric = 0xFF
		}

		public enum XcmpDeviceSpeaker : byte {
			XcmpDeviceSpkrNone    = 0x00,
			XcmpDeviceSpkrPwr     = 0x01,
			XcmpDeviceSprkNonPwr  = 0x02,
			XcmpDeviceSpkrHandset = 0x03
		}

		/// <summary>
		/// No name exists for 0x03, so a band byte of 3 is kept as is and prints as 3.
		/// </summary>
		public enum XcmpDeviceRfBand : byte {
			XcmpDeviceRfBandUhfr1      = 0x00,
			XcmpDeviceRfBandUhfr2      = 0x01,
			XcmpDeviceRfBandVhf        = 0x02,
			XcmpDeviceRfBand800Mhz     = 0x04,
			XcmpDeviceRfBand900Mhz     = 0x05,
			XcmpDeviceRfBand350Mhz     = 0x06,
			XcmpDeviceRfBandUhfWideBand = 0x07
		}

		public enum XcmpDeviceRadioType : byte {
			XcmpDeviceRadioMobile         = 0x00,
			XcmpDeviceRadioPortable       = 0x01
		}
		
		public enum XcmpDeviceKeypad : byte {
			XcmpDeviceKeypadNone    = 0x00,
			XcmpDeviceKeypadLimited = 0x01,
			XcmpDeviceKeypadFull    = 0x02
		}

		/// <summary>
		/// 0xFF is also the field default, so a block without this pair renders the sensor as 0xFF.
		/// </summary>
		public enum XcmpDeviceBluetoothType : byte {
			XcmpDeviceBluetoothBasic      = 0x00,
			XcmpDeviceBluetoothFatalError = 0xFF
		}

		public enum XcmpDeviceAccelerometerType : byte {
			XcmpDeviceAccelerometerBasic      = 0x00,
			XcmpDeviceAccelerometerFatalError = 0xFF
		}

		public enum XcmpDeviceGpsType : byte {
			XcmpDeviceGpsBasic      = 0x00,
			XcmpDeviceGpsFatalError = 0xFF
		}

		/// <summary>
		/// These ids are the wire tags of each pair; attribute values are written under the same
		/// ids as they are read.
		/// </summary>
		public enum DeviceInfoAttrs : byte {
			/// <summary>
			/// RenderParameters writes the pairs in ascending id order, so re-rendering a parsed
			/// block can reorder its pairs and drops any id missing from this list.
			/// </summary>
			XcmpDeviceFamily                   = 0,
			XcmpDeviceDisplay                  = 2,
			XcmpDeviceSpeaker                  = 3,
			XcmpDeviceRfBand                   = 4,
			XcmpDeviceGpioCtrl                 = 5,
			XcmpDeviceRadioType                = 7,
			XcmpDeviceKeypad                   = 9,
			XcmpDeviceChannelKnob              = 13,
			XcmpDeviceVirtualPersonalitySupport= 14,
			XcmpDeviceBluetoothType            = 17,
			XcmpDeviceAccelerometerType        = 19,
			XcmpDeviceGpsType                  = 20
		}
		
		/// <summary>
		/// Non-zero defaults are family 5, powered speaker, portable, channel knob 16, personality
		/// support 2 and 0xFF for the three sensor types. Every other field defaults to 0, so an RF
		/// band left unset reads as Uhfr1.
		/// </summary>
		private XcmpDeviceFamily m_deviceFamily = XcmpDeviceFamily.XcmpDeviceFamilyMototrbo;
		private readonly XcmpDeviceSpeaker m_deviceSpeaker = XcmpDeviceSpeaker.XcmpDeviceSpkrPwr;
		private XcmpDeviceRfBand m_deviceRfBand;
		private XcmpDeviceRadioType m_deviceRadioType = XcmpDeviceRadioType.XcmpDeviceRadioPortable;
		private XcmpDeviceDisplay m_deviceDisplay;
		private XcmpDeviceKeypad m_deviceKeypad;
		private byte m_deviceChannelKnob = 16;
		private byte m_devicePersonalitySupport = 2;
		private byte m_deviceGpioCcontrols;
		private XcmpDeviceBluetoothType m_deviceBluetoothType = XcmpDeviceBluetoothType.XcmpDeviceBluetoothFatalError;
		private XcmpDeviceAccelerometerType m_deviceAccelerometerType = XcmpDeviceAccelerometerType.XcmpDeviceAccelerometerFatalError;
		private XcmpDeviceGpsType m_deviceGpsType = XcmpDeviceGpsType.XcmpDeviceGpsFatalError;

		/// <summary>
		/// Leaves every field at its default, so rendering gives the length byte 24 followed by the
		/// default values.
		/// </summary>
		public DeviceDescriptor()
		{
		}

		/// <summary>
		/// length counts bytes, not pairs; pairs are read in steps of 2. Unknown ids are skipped,
		/// and a repeated id keeps its last value. An odd length reads one byte past the end of the
		/// block.
		/// </summary>
		public DeviceDescriptor(byte[] data, int offset, int length)
		{
			// For example, a block 00 05 02 07 with length 4 sets family to 5 at i=0 and display
			// to Bmp7 at i=2; the other fields keep their defaults.
			for (int i = 0; i < length; i+=2)
			{
				// The switch has no default branch, so an id missing from the cases is passed over
				// along with its value byte.
				switch ((DeviceInfoAttrs)data[offset + i])
				{
					case DeviceInfoAttrs.XcmpDeviceFamily:
						m_deviceFamily = (XcmpDeviceFamily)data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceDisplay:
						m_deviceDisplay = (XcmpDeviceDisplay)data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceSpeaker:
						// The field is readonly, yet a constructor may still assign it.
						m_deviceSpeaker = (XcmpDeviceSpeaker)data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceRfBand:
						m_deviceRfBand = (XcmpDeviceRfBand)data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceGpioCtrl:
						m_deviceGpioCcontrols = data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceRadioType:
						m_deviceRadioType = (XcmpDeviceRadioType)data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceKeypad:
						m_deviceKeypad = (XcmpDeviceKeypad)data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceChannelKnob:
						m_deviceChannelKnob = data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceVirtualPersonalitySupport:
						m_devicePersonalitySupport = data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceBluetoothType:
						m_deviceBluetoothType = (XcmpDeviceBluetoothType)data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceAccelerometerType:
						m_deviceAccelerometerType = (XcmpDeviceAccelerometerType)data[offset + i + 1];
						break;
					case DeviceInfoAttrs.XcmpDeviceGpsType:
						m_deviceGpsType = (XcmpDeviceGpsType)data[offset + i + 1];
						break;
				}
			}
		}

		/// <summary>
		/// Writes 25 bytes in all: the length byte plus 24 pair bytes. Each pair is written whether
		/// or not it came from parsed data, so defaults go out for absent attributes.
		/// </summary>
		public void RenderParameters(Stream stream)
		{
			// Length byte: 12 attribute pairs of 2 bytes each make 24. Update it whenever a pair
			// is added or removed.
			stream.WriteByte(24);
			// The write order here must match the order in Dump and the 24 in the length byte;
			// adding an attribute needs a pair here, a case in the constructor and a line in Dump.
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceFamily);
			stream.WriteByte((byte)m_deviceFamily);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceDisplay);
			stream.WriteByte((byte)m_deviceDisplay);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceSpeaker);
			stream.WriteByte((byte)m_deviceSpeaker);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceRfBand);
			stream.WriteByte((byte)m_deviceRfBand);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceGpioCtrl);
			stream.WriteByte(m_deviceGpioCcontrols);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceRadioType);
			stream.WriteByte((byte)m_deviceRadioType);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceKeypad);
			stream.WriteByte((byte)m_deviceKeypad);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceChannelKnob);
			stream.WriteByte(m_deviceChannelKnob);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceVirtualPersonalitySupport);
			stream.WriteByte(m_devicePersonalitySupport);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceBluetoothType);
			stream.WriteByte((byte)m_deviceBluetoothType);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceAccelerometerType);
			stream.WriteByte((byte)m_deviceAccelerometerType);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceGpsType);
			stream.WriteByte((byte)m_deviceGpsType);
		}
		
		/// <summary>
		/// Static, because it uses no instance state; DeviceStatusInfo.RenderParameters calls it
		/// when its descriptor is null. Writes 5 bytes: length 4, then ids 0 and 2, each with value
		/// 0.
		/// </summary>
		public static void RenderDefaultParameters(Stream stream)
		{
			// Two pairs, family and display, both 0, make 4 bytes.
			stream.WriteByte(4);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceFamily);
			stream.WriteByte(0);
			stream.WriteByte((byte)DeviceInfoAttrs.XcmpDeviceDisplay);
			stream.WriteByte(0);
		}
		
		/// <summary>
		/// One line per attribute, labelled with the DeviceInfoAttrs name. GPIO, knob and
		/// personality support are plain bytes and print as decimal numbers.
		/// </summary>
		public string Dump()
		{
			var sb = new StringBuilder();
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceFamily + ": " + m_deviceFamily);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceDisplay + ": " + m_deviceDisplay);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceSpeaker + ": " + m_deviceSpeaker);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceRfBand + ": " + m_deviceRfBand);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceGpioCtrl + ": " + m_deviceGpioCcontrols);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceRadioType + ": " + m_deviceRadioType);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceKeypad + ": " + m_deviceKeypad);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceChannelKnob + ": " + m_deviceChannelKnob);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceVirtualPersonalitySupport + ": " + m_devicePersonalitySupport);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceBluetoothType + ": " + m_deviceBluetoothType);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceAccelerometerType + ": " + m_deviceAccelerometerType);
			sb.AppendLine(DeviceInfoAttrs.XcmpDeviceGpsType + ": " + m_deviceGpsType);
			return sb.ToString();
		}

		/// <summary>
		/// The only property with a setter; every other value changes only through the parsing
		/// constructor.
		/// </summary>
		public XcmpDeviceFamily DeviceFamily
		{
			get { return m_deviceFamily; }
			set { m_deviceFamily = value; }
		}
		
		public XcmpDeviceDisplay DeviceDisplay
		{
			get { return m_deviceDisplay; }
		}
		
		public XcmpDeviceSpeaker DeviceSpeaker
		{
			get { return m_deviceSpeaker; }
		}
		
		public XcmpDeviceRfBand DeviceRfBand
		{
			get { return m_deviceRfBand; }
		}
		
		/// <summary>
		/// Raw byte with no enum, stored and rendered exactly as received.
		/// </summary>
		public byte DeviceGpioCcontrols
		{
			get { return m_deviceGpioCcontrols; }
		}
		
		public XcmpDeviceRadioType DeviceRadioType
		{
			get { return m_deviceRadioType; }
		}
		
		public XcmpDeviceKeypad DeviceKeypad
		{
			get { return m_deviceKeypad; }
		}
		
		/// <summary>
		/// Raw byte that defaults to 16 when the block has no id 13.
		/// </summary>
		public byte DeviceChannelKnob
		{
			get { return m_deviceChannelKnob; }
		}
		
		/// <summary>
		/// Raw byte that defaults to 2 when the block has no id 14.
		/// </summary>
		public byte DevicePersonalitySupport
		{
			get { return m_devicePersonalitySupport; }
		}
		
		public XcmpDeviceBluetoothType DeviceBluetoothType
		{
			get { return m_deviceBluetoothType; }
		}
		
		public XcmpDeviceAccelerometerType DeviceAccelerometerType
		{
			get { return m_deviceAccelerometerType; }
		}
		
		/// <summary>
		/// Stays at the 0xFF default unless the block contains id 20.
		/// </summary>
		public XcmpDeviceGpsType DeviceGpsType
		{
			get { return m_deviceGpsType; }
		}
		
	}
}

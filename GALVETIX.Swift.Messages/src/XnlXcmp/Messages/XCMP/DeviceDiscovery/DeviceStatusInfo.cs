/*
 * Holds the status block inside an init status broadcast. The block is a device type byte, a
 * big-endian 16-bit status, a length byte and an optional descriptor. It is either parsed at a
 * given offset or built with peripheral defaults. RenderParameters writes type and status, then
 * the descriptor if one is set, and otherwise the default descriptor parameters.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
	public class DeviceStatusInfo
	{
		public const XnlAuthIndex CAuthType = XnlAuthIndex.IpCapablePeripheral;
		public const XnlDeviceTypes CDeviceType = XnlDeviceTypes.IpPeripheral;

		private XnlDeviceTypes m_deviceType;
		private XnlDeviceStatuses m_deviceStatus;
		private DeviceDescriptor m_deviceDescriptor;

		/// <summary>
		/// Layout from offset: type at offset, status at offset+1..+2, descriptor length at
		/// offset+3, descriptor from offset+4. For example, offset 21 puts the length at byte 24.
		/// </summary>
		public DeviceStatusInfo(byte[] data, int offset)
		{
			m_deviceType = (XnlDeviceTypes) data[offset];
			m_deviceStatus = (XnlDeviceStatuses) SwiftFormatter.ReadBeUInt16(data, offset + 1);
			var deviceInfoSize = data[offset + 3];
			// A zero length leaves the descriptor null, so rendering falls back to the default
			// descriptor.
			if (deviceInfoSize > 0)
			{
				m_deviceDescriptor = new DeviceDescriptor(data, offset + 4, deviceInfoSize);
			}
		}

		public DeviceStatusInfo()
		{
			m_deviceType = XnlDeviceTypes.IpPeripheral;
			m_deviceStatus = XnlDeviceStatuses.PowerUpSuccess;
		}

		public void RenderParameters(System.IO.Stream stream)
		{
			stream.WriteByte((byte)m_deviceType);
			SwiftFormatter.WriteBeUInt16(stream, (ushort)m_deviceStatus);

			// Without a descriptor the default descriptor parameters are written instead, so the
			// rendered block still carries descriptor data.
			if (m_deviceDescriptor == null) {
				DeviceDescriptor.RenderDefaultParameters(stream);
			} else {
				m_deviceDescriptor.RenderParameters(stream);
			}
		}

		public XnlDeviceTypes DeviceType
		{
			get { return m_deviceType; }
			set { m_deviceType = value; }
		}

		public XnlDeviceStatuses DeviceStatus
		{
			get { return m_deviceStatus; }
			set { m_deviceStatus = value; }
		}

		public DeviceDescriptor DeviceDescriptor
		{
			get { return m_deviceDescriptor; }
			set { m_deviceDescriptor = value; }
		}

		public string Dump()
		{
			var sb = new StringBuilder();
			sb.AppendLine("DeviceType: " + m_deviceType);
			sb.AppendLine("DeviceStatus: " + m_deviceStatus);
			if(m_deviceDescriptor != null)
			{
				sb.Append(m_deviceDescriptor.Dump());
			}
			return sb.ToString();
		}
	}
}

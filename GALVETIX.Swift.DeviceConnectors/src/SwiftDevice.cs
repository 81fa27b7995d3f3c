/*
 * Defines the abstract base for every Swift device model: a factory turns a SwiftDeviceInfo into
 * the matching subclass, and the base class then owns one connection and the protocol client built
 * for it. Connect dispatches on the runtime type of the connection to a per-transport GetClient
 * overload, which a subclass overrides for the transports it supports; the client is then opened
 * and reused on later calls. Reconnect, Disconnect and Dispose act on that stored client.
 * Capability members return null or throw unless a subclass overrides them. A static table read
 * from attributes on the SwiftDeviceID enum supplies display names and groups, which the firmware
 * compatibility checks also use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Attributes;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.Devices.Dt500;
using GALVETIX.Swift.DeviceConnectors.Devices.Gob;
using GALVETIX.Swift.DeviceConnectors.Devices.K001;
using GALVETIX.Swift.DeviceConnectors.Devices.Ma2000;
using GALVETIX.Swift.DeviceConnectors.Devices.MicConnector;
using GALVETIX.Swift.DeviceConnectors.Devices.Md3000;
using GALVETIX.Swift.DeviceConnectors.Devices.Nr1000;
using GALVETIX.Swift.DeviceConnectors.Devices.NrfRemote;
using GALVETIX.Swift.DeviceConnectors.Devices.Splc1000;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt600;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Ambe;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Analog;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Analog;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Ambe;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Usb;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Usb;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Ambe;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Analog;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Mtm;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Nrf;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Analog;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Ambe;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Mtm;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Usb;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Usb;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker.V2;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer.V2;
using GALVETIX.Swift.DeviceConnectors.Devices.TFS;
using GALVETIX.Swift.DeviceConnectors.Devices.Tr001;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Modbus;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors
{
	/// <summary>
	/// These attributes let XmlSerializer write and read the listed subclasses wherever a member is
	/// declared as SwiftDevice, so a serialized device can be restored as its concrete model.
	/// </summary>
	[XmlInclude(typeof(SwiftTr001V2Device))]
	[XmlInclude(typeof(SwiftDt500TrackerDevice))]
	[XmlInclude(typeof(GobBootloaderDevice))]
	[XmlInclude(typeof(SwiftGobTrackerDeviceV020000))]
	[XmlInclude(typeof(SwiftSt002BaseDevice))]
	[XmlInclude(typeof(SwiftDt200Device))]
	[XmlInclude(typeof(SwiftDt600Device))]
	[XmlInclude(typeof(SwiftIpGateDevice))]
	[XmlInclude(typeof(SwiftNR1000Device))]
	[XmlInclude(typeof(SwiftPlc1000Device))]
	[XmlInclude(typeof(SwiftMicConnectorDevice))]
	[XmlInclude(typeof(SwiftMediaAdapterDevice))]
	[XmlInclude(typeof(RalreNexFootswitch))]
	[XmlInclude(typeof(SwiftAmbeMediaDockDevice))]
	[XmlInclude(typeof(SwiftNrfRemoteControlDevice))]
	public abstract class SwiftDevice : ISwiftDevice, ISwiftCommonOperations, IDisposable
	{
		/// <summary>
		/// Built once, when the type is first initialized, by reflection over the enum. It holds an
		/// entry only for IDs whose enum member carries a DeviceDescriptionAttribute, so every
		/// lookup below checks ContainsKey first.
		/// </summary>
		public static readonly Dictionary<SwiftDeviceID, DeviceDescriptionAttribute> DeviceAttributes =
			InitializeDeviceIdGroups();

		/// <summary>
		/// Stored together with m_client in Connect. It is the connection object the client was
		/// built from, which may be a replacement returned by a ref GetClient overload.
		/// </summary>
		private SwiftConnection m_connection;
		private SwiftClient m_client;
		private DeviceConfiguration m_configuration;
		/// <summary>
		/// Zero while the device is live. Dispose sets it to one atomically, and Connect refuses to
		/// run once it is nonzero.
		/// </summary>
		private int m_disposedValue;

		public abstract Type[] GetInterfaces();

		/// <summary>
		/// Do not override, override GetClient(),takes colaison with xml serializer
		/// </summary>
		protected SwiftClient GetClient(ref SwiftConnection connection)
		{
			// Each branch tests the connection against one transport type and calls the matching
			// overload. The tests run in sequence and none returns early, so if a connection is an
			// instance of more than one listed type, the client from the later branch replaces the
			// earlier one. The result is null only when no type matches or an override returns
			// null.
			SwiftClient client = null;
			SwiftSerialConnection serialConnection = connection as SwiftSerialConnection;
			if (serialConnection != null)
			{
				client = GetClient(serialConnection);
			}
			SwiftHidConnection hidConnection = connection as SwiftHidConnection;
			if (hidConnection != null)
			{
				client = GetClient(hidConnection);
			}
			SwiftTcpConnection tcpConnection = connection as SwiftTcpConnection;
			if (tcpConnection != null)
			{
				client = GetClient(tcpConnection);
			}
			SwiftXnlTcpConnection xnlTcpConnection = connection as SwiftXnlTcpConnection;
			if (xnlTcpConnection != null)
			{
				// The ref overloads may swap in a different connection object. Writing it back
				// through the outer ref parameter makes Connect store the object that the client
				// actually uses, and later type tests in this method see the replaced object.
				client = GetClient(ref xnlTcpConnection);
				connection = xnlTcpConnection;
			}
			SwiftIpRemoteConnection ipRemoteConnection = connection as SwiftIpRemoteConnection;
			if (ipRemoteConnection != null)
			{
				client = GetClient(ref ipRemoteConnection);
				connection = ipRemoteConnection;
			}
			SwiftAUdpConnection aUdpUdpConnection = connection as SwiftAUdpConnection;
			if (aUdpUdpConnection != null)
			{
				client = GetClient(ref aUdpUdpConnection);
				connection = aUdpUdpConnection;
			}
			SwiftNrfConnection nrfConnection = connection as SwiftNrfConnection;
			if (nrfConnection != null)
			{
				client = GetClient(ref nrfConnection);
				connection = nrfConnection;
			}
			SwiftNrfTcpConnection nrfTcpConnection = connection as SwiftNrfTcpConnection;
			if (nrfTcpConnection != null)
			{
				client = GetClient(ref nrfTcpConnection);
				connection = nrfTcpConnection;
			}
			SwiftNrfHidConnection nrfHidConnection = connection as SwiftNrfHidConnection;
			if (nrfHidConnection != null)
			{
				client = GetClient(nrfHidConnection);
			}
			SwiftCaiConnection caiHidConnection = connection as SwiftCaiConnection;
			if (caiHidConnection != null)
			{
				client = GetClient(ref caiHidConnection);
				connection = caiHidConnection;
			}
			SwiftGsmConnection gsmGsmConnection = connection as SwiftGsmConnection;
			if (gsmGsmConnection != null)
			{
				client = GetClient(gsmGsmConnection);
				connection = gsmGsmConnection;
			}
			SwiftRalrenexConnection trbConnection = connection as SwiftRalrenexConnection;
			if (trbConnection != null)
			{
				client = GetClient(ref trbConnection);
				connection = trbConnection;
			}

			SwiftModbusTcpConnection modbusTcpConnection = connection as SwiftModbusTcpConnection;
			if (modbusTcpConnection != null)
			{
				client = GetClient(ref modbusTcpConnection);
				connection = modbusTcpConnection;
			}

			return client;
		}

		/// <summary>
		/// The default for every transport is to throw, so a subclass overrides only the overloads
		/// for the connections it supports. Passing an unsupported transport then fails with a
		/// typed exception and never yields a null client.
		/// </summary>
		protected virtual SwiftClient GetClient(SwiftSerialConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(SwiftHidConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(SwiftTcpConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(ref SwiftXnlTcpConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(ref SwiftAUdpConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(ref SwiftNrfConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}


		protected virtual SwiftClient GetClient(SwiftNrfHidConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(ref SwiftCaiConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(SwiftGsmConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(ref SwiftRalrenexConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(ref SwiftNrfTcpConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		protected virtual SwiftClient GetClient(ref SwiftModbusTcpConnection connection)
		{
			throw new SwiftDeviceUnsupportedConnectionException(this, connection);
		}

		public SwiftClient Client
		{
			get { return m_client; }
		}

		public SwiftConnection Connection
		{
			get { return m_connection; }
		}

		public bool Connected
		{
			// True only after a successful Connect, and only while the client reports itself open.
			// Disconnect and SystemReset close the client without clearing it.
			get { return m_client != null && m_client.IsOpen; }
		}

		[NotNull]
		public virtual string SerialNumber
		{
			// Computed again on every read from the current DeviceInfo, so it follows any
			// replacement made by GetDeviceInfo. Subclasses may override the format.
			get { return new DefaultSerialNumberProvider(DeviceInfo).GetSerialString(); }
		}

		public SwiftDeviceInfo DeviceInfo { get; set; }

		public DeviceConfiguration Configuration
		{
			get { return m_configuration; }
			set { m_configuration = value; }
		}

		[Pure]
		public bool Connect(SwiftConnection connection)
		{
			// m_disposedValue is set by Dispose, so a disposed device cannot be reconnected.
			if (m_disposedValue > 0)
			{
				throw new ObjectDisposedException(ToString());
			}
			// A new client is built when there is no previous connection, when the new connection
			// is not Equal to the stored one, or when the new connection has Reuse turned off.
			// Otherwise the existing client is reopened as is. For example, calling Connect twice
			// with equal connections that allow reuse builds the client once and then calls Open
			// twice.
			if (m_connection == null
				|| !m_connection.Equals(connection) || !connection.Reuse
				)
			{
				var client = GetClient(ref connection);
				if (client == null)
					throw new SwiftDeviceUnsupportedConnectionException(this, connection);
				// The old client is closed only when a different client instance replaces it, so
				// an override that hands back the same client keeps its state.
				if (m_client != null && !ReferenceEquals(m_client, client))
					Disconnect();
				m_connection = connection;
				m_client = client;
			}
			// The open result is returned rather than thrown, so a false value means the client
			// was built and stored but is not open.
			return m_client.Open();
		}

		public Task<bool> ConnectAsync(SwiftConnection connection, CancellationToken token)
		{
			// Runs the blocking Connect on a task, passing the connection as task state so no
			// closure is allocated. The token only keeps a task that has not yet started from
			// running; it does not interrupt Connect once it is underway.
			return Task.Factory.StartNew(connect_task, connection, token);
		}

		private bool connect_task(object conn)
		{
			SwiftConnection connection = (SwiftConnection) conn;
			return Connect(connection);
		}

		#region | Reconnect |

		/// <summary>
		/// Works only on a client that Connect has already built: it closes the same client if it
		/// is open and opens it again without building a new one, so transport settings stay as
		/// they were at the last Connect.
		/// </summary>
		public bool Reconnect()
		{
			if (m_connection == null)
				throw new SwiftDeviceConnectorException("Missing connection information");
			if (m_client == null)
				throw new SwiftDeviceConnectorException("Client is NULL");
			if (m_client.IsOpen)
				m_client.Close();
			if (m_client.Open())
				return true;
			return false;
		}

		public Task<bool> ReconnectAsync(CancellationToken token)
		{
			// Registering Disconnect means that cancelling the token closes the client even while
			// the reconnect task is running. A token already cancelled also keeps the task from
			// starting.
			token.Register(Disconnect);
			return Task.Factory.StartNew(Reconnect, token);
		}

		#endregion

		public virtual void Disconnect()
		{
			// Errors from Close are traced and swallowed, so Dispose and the client swap in
			// Connect cannot fail because of the close.
			try
			{
				if (m_client != null)
				{
					m_client.Close();
				}
			}
			catch (Exception e)
			{
				Trace.TraceError("{0}. Exception: {1}", m_client, e);
			}
		}

		#region IDisposable Support

		protected void Dispose(bool disposing)
		{
			// Interlocked.Exchange lets exactly one caller flip the flag from zero to one, so
			// concurrent or repeated Dispose calls disconnect only once.
			if (Interlocked.Exchange(ref m_disposedValue, 1) == 1) return;
			Disconnect();
		}

		public void Dispose()
		{
			Dispose(true);
		}

		#endregion

		public override string ToString()
		{
			// Both parts come from the attribute table and are empty strings when DeviceInfo is
			// unset or its ID has no attribute, which is the case for SwiftUnknownDevice.
			return string.Format("{0} {1}", DeviceGroup, DeviceName);
		}

		[NotNull]
		public static SwiftDevice Create(SwiftDeviceInfo deviceInfo)
		{
			// Chooses the concrete subclass from DeviceUid alone. Several models go through their
			// own static Create methods, which may choose further by firmware version; the rest
			// are constructed directly with DeviceInfo assigned.
			if (deviceInfo == null) throw new ArgumentNullException("deviceInfo");
			switch (deviceInfo.DeviceUid)
			{
				case SwiftDeviceID.SWIFT_DT600_KEYPAD: //0x002B: //43
					return SwiftDt600Device.CreateDt600(deviceInfo);
				case SwiftDeviceID.SWIFT_DT200: //0x0028: //40
					return SwiftDt200Device.CreateDt200(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_AMBE: //56
					return SwiftAmbeUsbIpGateDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_USB: //51
					return SwiftUsbIpGateDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_NRF: //52
					return SwiftNrfIpGateDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_ANALOG: //53
					return SwiftAnalogIpGateDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A100_ANALOG: //55
					return SwiftAnalogIpGateA100Device.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A100_USB: //54
					return SwiftUsbIpGateA100Device.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A100_AMBE: //57
					return SwiftAmbeUsbIpGateA100Device.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_MTM: //58
					return SwiftMtmIpGateDeviceV040500.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_R2_USB: //59
					return SwiftA200R2UsbDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_R2_ANALOG: //60
					return SwiftA200R2AnalogDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_R2_AMBE: //61
					return SwiftA200R2HlDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A200_R2_MTM: //62
					return SwiftA200R2MtmDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A100_R2_USB: //63
					return SwiftA100R2UsbDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A100_R2_ANALOG: //48
					return SwiftA100R2AnalogDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_A100_R2_AMBE: //65
					return SwiftA100R2HlDevice.CreateIpGate(deviceInfo);
				case SwiftDeviceID.SWIFT_DFU_DEVICE: //66
					// A DFU device is identified by the host device it belongs to, taken from the
					// first SwiftDeviceInfo found in AdditionalInfo. Host IDs not listed here, the
					// R2 variants included, and DFU info with no host entry, fall through to the
					// generic Stm32DfuDevice.
					if (deviceInfo.AdditionalInfo != null && deviceInfo.AdditionalInfo.Count > 0)
					{
						var hostDevice = (SwiftDeviceInfo)deviceInfo.AdditionalInfo.FirstOrDefault(i => i is SwiftDeviceInfo);
						if (hostDevice != null)
						{
							switch (hostDevice.DeviceUid)
							{
								case SwiftDeviceID.SWIFT_A200_USB: //51
								case SwiftDeviceID.SWIFT_A200_NRF: //52
								case SwiftDeviceID.SWIFT_A200_ANALOG: //53
								case SwiftDeviceID.SWIFT_A200_AMBE: //56
								case SwiftDeviceID.SWIFT_A200_MTM: //58
									return new SwiftA200DfuDevice() { DeviceInfo = deviceInfo };

								case SwiftDeviceID.SWIFT_DT200: //0x0028: //40
									return new SwiftDt200DfuDevice() { DeviceInfo = deviceInfo };

								case SwiftDeviceID.SWIFT_A100_USB: //54
								case SwiftDeviceID.SWIFT_A100_ANALOG: //55
								case SwiftDeviceID.SWIFT_A100_AMBE: //57
									return new SwiftA100DfuDevice() { DeviceInfo = deviceInfo };
							}
						}
					}
					return new Stm32DfuDevice() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_RALRENEX_FOOTSWITCH://167
					return RalreNexFootswitch.CreateFootswitch(deviceInfo);
				case SwiftDeviceID.SWIFT_SST002_HOST://85
				case SwiftDeviceID.SWIFT_SST002_HOST_8MB://86
				case SwiftDeviceID.SWIFT_SST002_4_HOST://87
					return Swift7TransferDevice.CreateTransfer(deviceInfo);
				case SwiftDeviceID.SWIFT_SST002_AMBE: //88
					return Swift7AmbeTransferDevice.CreateTransfer(deviceInfo);

				case SwiftDeviceID.SST002_V2_TRANSFER://90
					return SwiftSt002V2TransferDevice.CreateTransferV2(deviceInfo);
				case SwiftDeviceID.SST002_V2_AMBE://91
					return SwiftSt002V2AmbeTransferDevice.CreateTransferV2(deviceInfo);

				case SwiftDeviceID.SWIFT_SST002_TRACKER://84 swift7 tracker
					return Swift7TrackerDevice.CreateSwift7(deviceInfo);

				case SwiftDeviceID.SST002_V1_TRACKER://89 st002a4 tracker
					return SwiftSt002V2TrackerDevice.CreateSt002A4(deviceInfo);

				case SwiftDeviceID.SWIFT_GOB_TRACKER: //97
					return SwiftGobTrackerDeviceV020000.CreateGob(deviceInfo);
				case SwiftDeviceID.SWIFT_GOB_BOOTLOADER_DEVICE: //0x6100
					return new GobBootloaderDevice() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_TR001: //0x0025
					return SwiftTr001V2Device.Create(deviceInfo);
				case SwiftDeviceID.SWIFT_DT500: //0x31
					return new SwiftDt500TrackerDevice() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_MIC_CONNECTOR: //0xA1
					return new SwiftMicConnectorDevice() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_MA_2000: //0xa2
					return new SwiftMediaAdapterDevice() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_NR1000_DEVICE: // 0x00000040
					return new SwiftNR1000Device() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_NRF_REMOTE_CONTROL: //0x000000A6
					return new SwiftNrfRemoteControlDevice() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_K001: //0xA4
					return new RalreNexKey() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_MD3000: //0x000000A3
					return new SwiftAmbeMediaDockDevice() { DeviceInfo = deviceInfo };
				case SwiftDeviceID.SWIFT_DT100_PLC_1000: // 0x0000002C
					return SwiftPlc1000Device.CreateSplc1000(deviceInfo);
				default:
					// Unknown IDs do not throw. The returned device has no DeviceInfo set, and
					// CheckFirmwareInternal relies on this type to report UnknownDevice.
					return new SwiftUnknownDevice();
			}
		}

		#region | Supported interfaces |

		/// <summary>
		/// Capability members follow two conventions: Support properties return null when a model
		/// lacks the feature, and the matching Get methods throw
		/// SwiftDeviceUnsupportedOperationException. A subclass that supports a feature overrides
		/// both.
		/// </summary>
		public virtual SwiftMemberInfo SupportConfiguration => null;

		public virtual SwiftConfigurationCommands GetConfigurationCommands()
		{
			throw new SwiftDeviceUnsupportedOperationException(this, "GetConfigurationCommands");
		}

		public ILicensedSwiftClient SupportLicensing
		{
			// Unlike the other capabilities this one is not overridden: it is non-null only when
			// the concrete subclass itself implements ILicensedSwiftClient.
			get { return this as ILicensedSwiftClient; }
		}

		public virtual SwiftMemberInfo SupportRealTime => null;

		public virtual SwiftRealTimeClock GetRealTimeClock()
		{
			throw new SwiftDeviceUnsupportedOperationException(this, "GetRealTimeClock");
		}

		public virtual SwiftSecurityCommands SupportSecurity => null;
		public virtual SwiftExtMemCommandsBase SupportExternalMemory => null;
		public virtual SwiftLocationEmulatorCommands SupportGpsEmulation => null;
		public virtual SwiftHistoryCommands SupportHistory => null;
		public virtual SwiftElMemberInfo SupportEventLogic => null;

		public virtual SwiftElBase GetEventLogic()
		{
			throw new SwiftDeviceUnsupportedOperationException(this, "GetEventLogic");
		}

		public virtual SwiftUdMemberInfo SupportUserData => null;

		public virtual SwiftUserDataBase GetUserData()
		{
			throw new SwiftDeviceUnsupportedOperationException(this, "GetUserData");
		}

		public virtual IFwUpdateSwiftClient SupportFirmwareUpdate
		{
			// Defaults to the same self-cast as licensing, so a subclass implementing
			// IFwUpdateSwiftClient reports support without overriding this.
			get { return this as IFwUpdateSwiftClient; }
		}

		public virtual SwiftFtpCommands SupportFtp => null;
		public virtual ISwiftDeviceDump SupportDeviceDump => null;
		public virtual SwiftLoggingBase SupportLogging => null;
		public virtual SwiftStoredAudioBase SupportStoredAudio => null;
		public virtual SwiftAudioBase IsAudioDevice => null;
		public virtual SwiftAudioTuner AudioTuner => null;

		#endregion

		#region | Static initialisation |

		private static Dictionary<SwiftDeviceID, DeviceDescriptionAttribute> InitializeDeviceIdGroups()
		{
			var info = new Dictionary<SwiftDeviceID, DeviceDescriptionAttribute>();

			try
			{
				// Enum.GetValues can return the same value more than once when enum names share a
				// number, and ToString picks one name for it. The ContainsKey guard keeps the
				// first attribute found and avoids a duplicate-key exception.
				Array devList = Enum.GetValues(typeof(SwiftDeviceID));
				foreach (SwiftDeviceID dev in devList)
				{
					MemberInfo[] memList = typeof(SwiftDeviceID).GetMember(dev.ToString());
					foreach (MemberInfo member in memList)
					{
						object[] attList = member.GetCustomAttributes(typeof(DeviceDescriptionAttribute), false);
						foreach (DeviceDescriptionAttribute att in attList)
						{
							if (!info.ContainsKey(dev))
							{
								info.Add(dev, att);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any reflection failure is traced, and the entries gathered so far are still
				// returned, so type initialization never fails here; missing IDs then show empty
				// names.
				Trace.TraceError(ex.ToString());
			}

			return info;
		}

		#endregion

		/// <summary>
		/// Derived from DeviceInfo and the static table, so it is excluded from XML serialization.
		/// </summary>
		[XmlIgnore]
		public string DeviceName
		{
			get
			{
				return (DeviceInfo != null && DeviceAttributes.ContainsKey(DeviceInfo.DeviceUid))
					? DeviceAttributes[DeviceInfo.DeviceUid].NameValue
					: string.Empty;
			}
		}

		[XmlIgnore]
		public string DeviceGroup
		{
			get
			{
				return (DeviceInfo != null && DeviceAttributes.ContainsKey(DeviceInfo.DeviceUid))
					? DeviceAttributes[DeviceInfo.DeviceUid].BelongGroup
					: string.Empty;
			}
		}

		public static string GetDeviceName(SwiftDeviceID deviceId)
		{
			// The result has the form "Group (Name)": a group of G and a name of N give "G (N)".
			// An ID without an attribute yields an empty string.
			return DeviceAttributes.ContainsKey(deviceId)
				? $"{DeviceAttributes[deviceId].BelongGroup} ({DeviceAttributes[deviceId].NameValue})"
				: string.Empty;
		}

		public CompatibilityOfFirmware IsSupportedFirmware(SwiftFirmware firmware, bool includeCompatible)
		{
			return CheckFirmwareInternal(firmware, includeCompatible);
		}

		protected virtual CompatibilityOfFirmware CheckFirmwareInternal(SwiftFirmware firmware, bool includeCompatible)
		{
			SwiftDevice dev;
			try
			{
				// Building a device from the firmware's own device info, with this device's serial
				// number, tests whether the factory knows the firmware's target at all. Any
				// exception, or an unknown ID, is reported as UnknownDevice rather than thrown.
				dev = Create(firmware.GetDeviceInfo(DeviceInfo.SerialNumber));
			}
			catch (Exception)
			{
				return CompatibilityOfFirmware.UnknownDevice;
			}
			if (dev is SwiftUnknownDevice)
			{
				return CompatibilityOfFirmware.UnknownDevice;
			}

			// With includeCompatible, firmware for another ID passes when both IDs belong to the
			// same attribute group; without it the IDs must match exactly. For example, a device
			// with ID X given firmware for ID Y in the same group is Compatible in the first mode
			// and IncompatibleDeviceId in the second.
			if (includeCompatible)
			{
				if (!DeviceAttributes.ContainsKey(firmware.DeviceInformation.DeviceUid))
					return CompatibilityOfFirmware.UnknownDevice;
				if (DeviceGroup != DeviceAttributes[firmware.DeviceInformation.DeviceUid].BelongGroup)
					return CompatibilityOfFirmware.IncompatibleDeviceGroup;
			}
			else if (firmware.DeviceInformation.DeviceUid != DeviceInfo.DeviceUid)
			{
				return CompatibilityOfFirmware.IncompatibleDeviceId;
			}
			return CompatibilityOfFirmware.Compatible;
		}

		public void ThrowIfUnsupportedFirmware(SwiftFirmware firmware, bool includeCompatible)
		{
			// Runs the same check as IsSupportedFirmware but turns any result other than
			// Compatible into an exception that carries the reason.
			var check = CheckFirmwareInternal(firmware, includeCompatible);
			if (check != CompatibilityOfFirmware.Compatible)
			{
				throw new SwiftDeviceUnsupportedFirmwareException(firmware, this, check);
			}
		}

		public virtual void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
		{
			throw new SwiftDeviceUnsupportedOperationException(this, "UpdateFirmware");
		}

		public virtual SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
		{
			throw new SwiftDeviceUnsupportedOperationException(this, "SetDeviceInfo");
		}

		#region | Default device commands |

		public virtual void GetDeviceInfo()
		{
			// Needs an open client and an existing DeviceInfo. The fresh info replaces the stored
			// one only when its serial matches, so a different unit on the same connection is
			// rejected and the old info is kept.
			var deviceInfo = Client.GetDeviceInfo();
			if (!DeviceInfo.SerialEquals(deviceInfo))
			{
				throw new SwiftDeviceInfoInvalidException(this, DeviceInfo, deviceInfo);
			}
			DeviceInfo = deviceInfo;
		}

		public virtual void SystemReset()
		{
			// The client is closed right after the reset command, so Connected reads false
			// afterwards; Reconnect can reopen the same client.
			Client.SystemReset();
			Client.Close();
		}

		public long Ping(byte[] payload)
		{
			// Passes straight through to the client, so it needs a prior Connect; the meaning of
			// the returned number is up to the client.
			return Client.Ping(payload);
		}
		#endregion
	}
}

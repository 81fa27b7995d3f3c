// STAND-IN (part of the Swift device stand-in, see SwiftDeviceStandIn.cs): the device itself, by
// default one SPLC1000 with firmware 5.6.2, else the kind and firmware it is given (without a
// configuration image then). It holds an identity, a configuration image, an event-logic store
// with its user data, an external memory image, a firmware image, the log it writes of what it is
// asked to do, and its recordings (activity sessions and stored AMBE calls), and answers each
// Swift V2 device operation from the request and that state. A request it does not know, or
// refuses, gets the error reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Splc1000;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.RS232;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;
using GALVETIX.Swift.Configurations.Models.Security;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace Stubs.SwiftDevice
{
    public sealed class StandInDevice
    {
        public const SwiftDeviceID Splc1000 = SwiftDeviceID.SWIFT_DT100_PLC_1000;
        public const string DefaultSerialNumber = "STANDIN00001";
        public const string DefaultPassword = "1234";

        /// <summary>
        /// Settings format of the SPLC1000 configuration (013 reads version 6).
        /// </summary>
        private const uint CodeplugVersion = 6;

        /// <summary>
        /// The user data area, as large as the SPLC1000's connector reads it.
        /// </summary>
        private const int UserDataSize = 128 * 1024;

        /// <summary>
        /// The longest block one read request may ask for.
        /// </summary>
        private const uint MaxReadLength = 0x10000;

        private const byte Erased = 0xFF;

        private readonly object m_lock = new object();
        private readonly byte[] m_serialNumber;
        private byte[] m_elPending = new byte[0];
        private byte[] m_firmwareBuffer = new byte[0];
        private readonly StringBuilder m_log = new StringBuilder();
        private readonly string m_password;

        public StandInDevice(string serialNumber = DefaultSerialNumber, string password = DefaultPassword)
            : this(Splc1000, new SwiftVersion(5, 6, 2), serialNumber, password)
        {
        }

        /// <summary>
        /// A device of the kind and firmware given; only an SPLC1000 holds a configuration image,
        /// another kind keeps its password alone and refuses configuration requests.
        /// </summary>
        public StandInDevice(SwiftDeviceID deviceUid, SwiftVersion firmwareId, string serialNumber = DefaultSerialNumber, string password = DefaultPassword)
        {
            DeviceUid = deviceUid;
            m_serialNumber = Encoding.ASCII.GetBytes(serialNumber);
            Firmware = Identity(deviceUid, firmwareId);
            if (deviceUid == Splc1000)
                Configuration = FactoryConfiguration(firmwareId, password);
            else
                m_password = password;
            EventLogic = new byte[0];
            UserData = Enumerable.Repeat(Erased, UserDataSize).ToArray();
            ExternalMemory = new byte[0];
        }

        public SwiftDeviceID DeviceUid { get; }

        /// <summary>
        /// The identity the device reports; its firmware version is the one in the running image.
        /// </summary>
        public SwiftDeviceInfo DeviceInfo
        {
            get
            {
                return new SwiftDeviceInfo
                {
                    DeviceUid = DeviceUid,
                    FirmwareId = SwiftBinFirmware.GetDeviceInformation(Firmware).FirmwareId,
                    SerialNumber = m_serialNumber,
                };
            }
        }

        public byte[] Configuration { get; private set; }

        /// <summary>
        /// The event-logic binary last written in full.
        /// </summary>
        public byte[] EventLogic { get; private set; }

        public byte[] UserData { get; private set; }

        /// <summary>
        /// The recorded memory from address 0; beyond it the memory reads as erased.
        /// </summary>
        public byte[] ExternalMemory { get; set; }

        /// <summary>
        /// The running firmware image, which begins with its identity record.
        /// </summary>
        public byte[] Firmware { get; private set; }

        /// <summary>
        /// The password unlock checks: the one in the security settings of the configuration.
        /// </summary>
        public string Password
        {
            get
            {
                return Configuration == null
                    ? m_password
                    : DeviceConfiguration.Parse(Configuration, 0).SecuritySettings?.Password ?? string.Empty;
            }
        }

        /// <summary>
        /// The log the device keeps: a line for each thing it was asked to change or unlock.
        /// </summary>
        public string Log
        {
            get
            {
                lock (m_lock)
                    return m_log.ToString();
            }
        }

        /// <summary>
        /// The activity sessions of a tracker: the tick each began at, its date and its length;
        /// they tie the ticks of its recordings to dates.
        /// </summary>
        public List<StandInSession> Sessions { get; } = new List<StandInSession>();

        /// <summary>
        /// The calls a tracker recorded, in the order of their ticks.
        /// </summary>
        public List<StandInCall> Calls { get; } = new List<StandInCall>();

        /// <summary>
        /// Answers one request frame; null when the device does not answer (a frame it can't read,
        /// a reply, a reset).
        /// </summary>
        public byte[] Handle(byte[] frame)
        {
            SwiftDeviceOperationMessage request;
            try
            {
                request = SwiftMessage.CreateMessage(frame) as SwiftDeviceOperationMessage;
            }
            catch (Exception)
            {
                return null;
            }

            if (request == null || request.MessageType != SwiftMessageTypes.MIXEDDATA_REQUEST || request.Opcode == SwiftOpcodes.SystemReset)
            {
                return null;
            }

            byte[] payload;
            lock (m_lock)
            {
                try
                {
                    payload = Answer(request.Opcode, request.Payload);
                }
                catch (Exception)
                {
                    // A payload too short for its operation, or a configuration that can't be read.
                    payload = null;
                }
            }

            return payload != null
                ? new StandInReply(request.Opcode, request.MessageId, payload).Render()
                : new StandInReply(SwiftOpcodes.Error, request.MessageId, new byte[] { 0 }).Render();
        }

        /// <summary>
        /// The reply payload, or null to refuse the request.
        /// </summary>
        private byte[] Answer(SwiftOpcodes opcode, byte[] request)
        {
            var offset = 0;
            switch (opcode)
            {
                case SwiftOpcodes.ReadOrWriteDeviceInfo:
                    // Writing the info takes a block the licence server encrypts for the device;
                    // the stand-in accepts none.
                    if (request.Length != 0)
                        return null;
                    return new byte[] { 0 }.Concat(DeviceInfo.Serialize()).ToArray();

                case SwiftOpcodes.TransportEchoTest:
                    return request;

                case SwiftOpcodes.ReadConfiguration:
                    return Configuration;

                case SwiftOpcodes.WriteConfiguration:
                    if (Configuration == null)
                        return null;
                    var configuration = DeviceConfiguration.Parse(request, 0);
                    if (configuration is UnknownDeviceConfiguration || configuration.DeviceInformation.DeviceUid != DeviceUid)
                        return null;
                    Configuration = request;
                    WriteLog("configuration written");
                    return new byte[0];

                case SwiftOpcodes.UnlockDevice:
                    var end = Array.IndexOf(request, (byte)0);
                    if (end < 0)
                        return null;
                    var unlocked = Encoding.ASCII.GetString(request, 0, end) == Password;
                    WriteLog(unlocked ? "unlocked" : "unlock refused: wrong password");
                    return unlocked ? new byte[0] : null;

                case SwiftOpcodes.ReadLogFile:
                    return Read(Encoding.ASCII.GetBytes(m_log.ToString()), request.ReadBeUInt32(ref offset), request.ReadBeUInt32(ref offset));

                case SwiftOpcodes.GetDeviceSessions:
                    return StandInRecordings.SessionsPage(Sessions, request);

                case SwiftOpcodes.GetAudioHeaders:
                    return StandInRecordings.CallsPage(Calls, Sessions, request);

                case SwiftOpcodes.GetAudioFile:
                    return StandInRecordings.CallAudio(Calls, request);

                case SwiftOpcodes.WriteElConfiguration:
                    return WriteEventLogic(request);

                case SwiftOpcodes.EraseUserDataSector:
                    UserData = Enumerable.Repeat(Erased, UserDataSize).ToArray();
                    return new byte[0];

                case SwiftOpcodes.ReadUserData:
                    return Read(UserData, request.ReadBeUInt32(ref offset), request.ReadBeUInt32(ref offset));

                case SwiftOpcodes.WriteUserData:
                    var address = request.ReadBeUInt32(ref offset);
                    if (address + (long)(request.Length - offset) > UserData.Length)
                        return null;
                    Buffer.BlockCopy(request, offset, UserData, (int)address, request.Length - offset);
                    return request.Take(4).ToArray();

                case SwiftOpcodes.ReadExternalMemory:
                    return Read(ExternalMemory, request.ReadBeUInt32(ref offset), request.ReadBeUInt32(ref offset));

                case SwiftOpcodes.PostEraseExternalMemory:
                    ExternalMemory = new byte[0];
                    WriteLog("external memory erased");
                    return new byte[0];

                case SwiftOpcodes.WriteFirmwareToBuffer:
                    var position = (int)request.ReadBeUInt32(ref offset);
                    m_firmwareBuffer = Place(m_firmwareBuffer, position, request, offset);
                    return new byte[0];

                case SwiftOpcodes.UpdateFirmwareFromBuffer:
                    return UpdateFirmware((int)request.ReadBeUInt32(ref offset), request.ReadBeUInt16(ref offset));

                default:
                    return null;
            }
        }

        /// <summary>
        /// A chunk of event logic: two bytes (little-endian) give its start in 256-byte units, the
        /// top bit marking the last chunk. The chunk at 0 starts a new binary; the last one
        /// replaces the stored binary with it.
        /// </summary>
        private byte[] WriteEventLogic(byte[] chunk)
        {
            if (chunk.Length < 2)
                return null;
            var header = chunk.ReadLeUInt16(0);
            var start = (header & 0x7FFF) << 8;
            if (start == 0)
                m_elPending = new byte[0];
            else if (start > m_elPending.Length)
                return null;

            m_elPending = Place(m_elPending.Take(start).ToArray(), start, chunk, 2);
            if ((header & 0x8000) != 0)
            {
                EventLogic = m_elPending;
                m_elPending = new byte[0];
                WriteLog("event logic written");
            }

            return new byte[0];
        }

        /// <summary>
        /// Applies the firmware buffer when its length and CRC16 are the ones given and its
        /// identity record names this device.
        /// </summary>
        private byte[] UpdateFirmware(int length, ushort crc)
        {
            if (length <= 0 || length > m_firmwareBuffer.Length)
                return null;
            var image = m_firmwareBuffer.Take(length).ToArray();
            if ((ushort)SwiftFormatter.calc_crc16(image) != crc)
                return null;
            DeviceInformation identity;
            try
            {
                identity = SwiftBinFirmware.GetDeviceInformation(image);
            }
            catch (Exception)
            {
                return null;
            }

            if (identity.DeviceUid != DeviceUid)
                return null;
            Firmware = image;
            m_firmwareBuffer = new byte[0];
            WriteLog("firmware updated to " + identity.FirmwareId);
            return new byte[0];
        }

        private static byte[] Read(byte[] memory, uint address, uint length)
        {
            if (length > MaxReadLength)
                return null;
            var block = Enumerable.Repeat(Erased, (int)length).ToArray();
            if (address < memory.Length)
                Buffer.BlockCopy(memory, (int)address, block, 0, (int)Math.Min(length, memory.Length - address));
            return block;
        }

        /// <summary>
        /// The buffer with the data from source[sourceOffset..] written at position, grown as needed.
        /// </summary>
        private static byte[] Place(byte[] buffer, int position, byte[] source, int sourceOffset)
        {
            var length = source.Length - sourceOffset;
            if (position + length > buffer.Length)
            {
                var grown = new byte[position + length];
                Buffer.BlockCopy(buffer, 0, grown, 0, buffer.Length);
                buffer = grown;
            }

            Buffer.BlockCopy(source, sourceOffset, buffer, position, length);
            return buffer;
        }

        private void WriteLog(string line)
        {
            m_log.AppendFormat("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n", DateTime.UtcNow, line);
        }

        private static DeviceInformation Information(SwiftDeviceID deviceUid, SwiftVersion firmwareId)
        {
            return new DeviceInformation { DeviceUid = deviceUid, FirmwareId = firmwareId, CodeplugVersion = CodeplugVersion };
        }

        /// <summary>
        /// A firmware image that holds only its identity record.
        /// </summary>
        private static byte[] Identity(SwiftDeviceID deviceUid, SwiftVersion firmwareId)
        {
            using (var stream = new MemoryStream())
            {
                Information(deviceUid, firmwareId).Render(stream);
                return stream.ToArray();
            }
        }

        private static byte[] FactoryConfiguration(SwiftVersion firmwareId, string password)
        {
            var configuration = new Splc1000DeviceConfigurationV6
            {
                DeviceInformation = Information(Splc1000, firmwareId),
                SecuritySettings = new DtSecuritySettings { Password = password },
                NetworkSettings = new WisenetNetworkSettings
                {
                    MacAddress = "02:00:00:00:00:01",
                    LocalIp = "192.168.0.10",
                    NetworkMask = "255.255.255.0",
                    GateIp = "192.168.0.1",
                },
                RS232Settings = FactoryPort(0),
                RS485Settings = FactoryPort(2),
            };
            using (var stream = new MemoryStream())
            {
                configuration.Render(stream);
                return stream.ToArray();
            }
        }

        private static Rs232StmF2SettingsV5Splc1000 FactoryPort(byte portNumber)
        {
            return new Rs232StmF2SettingsV5Splc1000
            {
                PortNumber = portNumber,
                BaudRate = RS232BaudRate._9600,
                TimeOut = 100,
                Mode = Rs232StmF2Modes.Disabled,
                MaxPduSize = 256,
            };
        }
    }
}

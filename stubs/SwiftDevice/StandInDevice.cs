// STAND-IN (part of the Swift device stand-in, see SwiftDeviceStandIn.cs): the device itself, by
// default one SPLC1000 with firmware 5.6.2, else the kind and firmware it is given (a DT200 with a
// configuration image as well, another kind without one). It holds an identity, a configuration
// image, an event-logic store with its user data, the files of its file system (where a DT200
// keeps the user data of its event logic, and its log as 1.log), an external memory image, a
// firmware image, the log it writes of what it is asked to do, and its recordings (activity
// sessions and stored AMBE calls), and answers each Swift V2 device operation from the request
// and that state. A request it does not know, or refuses, gets the error reply. It also keeps
// whether it is in GPS emulation and the points posted to it there; it sends no reports and runs
// no event logic.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Dt200;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Splc1000;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate;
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

        /// <summary>
        /// The file a DT200 keeps its log in (014's SwiftDt200DeviceV050500 reads it there).
        /// </summary>
        private const string Dt200LogFile = "1.log";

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
        /// A device of the kind and firmware given; an SPLC1000 or a DT200 holds a configuration
        /// image, another kind keeps its password alone and refuses configuration requests.
        /// </summary>
        public StandInDevice(SwiftDeviceID deviceUid, SwiftVersion firmwareId, string serialNumber = DefaultSerialNumber, string password = DefaultPassword)
        {
            DeviceUid = deviceUid;
            m_serialNumber = Encoding.ASCII.GetBytes(serialNumber);
            Firmware = Identity(deviceUid, firmwareId);
            if (deviceUid == Splc1000 || deviceUid == SwiftDeviceID.SWIFT_DT200)
                Configuration = FactoryConfiguration(deviceUid, firmwareId, password);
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
        /// The files of its file system, by name; one directory holds them all.
        /// </summary>
        public Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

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
        /// Whether it takes GPS points in place of its own receiver's (emulation mode on); a reset
        /// ends it.
        /// </summary>
        public bool Emulating { get; private set; }

        /// <summary>
        /// The location reports posted to it in emulation, as 016's TriggeredLocationReportNoConst
        /// renders them, in the order they came.
        /// </summary>
        public List<byte[]> EmulatedPoints { get; } = new List<byte[]>();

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

            if (request == null || request.MessageType != SwiftMessageTypes.MIXEDDATA_REQUEST)
            {
                return null;
            }

            if (request.Opcode == SwiftOpcodes.SystemReset)
            {
                Emulating = false;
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

            // A point posted in emulation is not answered (014 sends it without waiting).
            if (request.Opcode == SwiftOpcodes.EmulationGpsPoint)
                return null;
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

                case SwiftOpcodes.SwiftFsList:
                    return ListFiles(request);

                case SwiftOpcodes.SwiftFsRetrive:
                    // The part of the file asked for; none past its end.
                    byte[] file;
                    if (!Files.TryGetValue(FileName(request, ref offset), out file))
                        return null;
                    var from = (int)Math.Min(request.ReadBeUInt32(ref offset), (uint)file.Length);
                    return file.Skip(from).Take((int)Math.Min(request.ReadBeUInt32(ref offset), MaxReadLength)).ToArray();

                case SwiftOpcodes.SwiftFsStore:
                    // A part written at position 0 starts the file anew.
                    var name = FileName(request, ref offset);
                    var at = (int)request.ReadBeUInt32(ref offset);
                    Files[name] = Place(at == 0 || !Files.ContainsKey(name) ? new byte[0] : Files[name], at, request, offset);
                    return new byte[0];

                case SwiftOpcodes.SwiftFsDelete:
                    return Files.Remove(FileName(request, ref offset)) ? new byte[0] : null;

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

                case SwiftOpcodes.EmulationModeOn:
                    Emulating = true;
                    return new byte[0];

                case SwiftOpcodes.EmulationGpsPoint:
                    // A flag byte, then the location report; taken only in emulation.
                    if (Emulating)
                        EmulatedPoints.Add(request.Skip(1).ToArray());
                    return new byte[0];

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

        /// <summary>
        /// The listing of its one directory (path, index, largest message): the files after the
        /// index asked for, in name order, each with its name, its place in that order (from 1),
        /// its size and its attributes, as many as the message holds, then one byte when all did.
        /// </summary>
        private byte[] ListFiles(byte[] request)
        {
            var offset = 0;
            FileName(request, ref offset);
            var index = request.ReadBeUInt32(ref offset);
            var room = request.ReadBeUInt32(ref offset) - StandInRecordings.ReplyOverhead;
            using (var page = new MemoryStream())
            {
                var id = 0u;
                foreach (var file in Files.OrderBy(f => f.Key, StringComparer.OrdinalIgnoreCase))
                {
                    if (++id <= index)
                        continue;
                    using (var entry = new MemoryStream())
                    {
                        SwiftFormatter.PackUnicodeString(entry, file.Key);
                        SwiftFormatter.PackU32var(entry, id);
                        SwiftFormatter.PackU32var(entry, (uint)file.Value.Length);
                        entry.WriteByte((byte)FileAttributes.Normal);
                        if (page.Length + entry.Length + 1 > room)
                            return page.ToArray();
                        entry.WriteTo(page);
                    }
                }

                page.WriteByte(0);
                return page.ToArray();
            }
        }

        /// <summary>
        /// The name of the file a file-system request begins with (an ASCII path, zero-terminated):
        /// its last part, as one directory holds them all (014 asks for a log at "\1.log", under
        /// Mono "\/1.log").
        /// </summary>
        private static string FileName(byte[] request, ref int offset)
        {
            var end = Array.IndexOf(request, (byte)0, offset);
            var name = Encoding.ASCII.GetString(request, offset, end - offset);
            offset = end + 1;
            return name.Substring(name.LastIndexOfAny(new[] { '\\', '/' }) + 1);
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

        /// <summary>
        /// A line of the log; a DT200 adds it to its log file too.
        /// </summary>
        private void WriteLog(string line)
        {
            var text = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n", DateTime.UtcNow, line);
            m_log.Append(text);
            if (DeviceUid == SwiftDeviceID.SWIFT_DT200)
            {
                Files.TryGetValue(Dt200LogFile, out var log);
                Files[Dt200LogFile] = (log ?? new byte[0]).Concat(Encoding.ASCII.GetBytes(text)).ToArray();
            }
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

        /// <summary>
        /// The configuration image of a new SPLC1000 or DT200, rendered from 013's model of it.
        /// </summary>
        private static byte[] FactoryConfiguration(SwiftDeviceID deviceUid, SwiftVersion firmwareId, string password)
        {
            var configuration = deviceUid == Splc1000
                ? new Splc1000DeviceConfigurationV6 { RS485Settings = FactoryPort(2) }
                : (DeviceConfiguration)new Dt200DeviceConfigurationV6 { GpioSettings = FactoryPins() };
            configuration.DeviceInformation = Information(deviceUid, firmwareId);
            configuration.SecuritySettings = new DtSecuritySettings { Password = password };
            configuration.NetworkSettings = new WisenetNetworkSettings
            {
                MacAddress = "02:00:00:00:00:01",
                LocalIp = "192.168.0.10",
                NetworkMask = "255.255.255.0",
                GateIp = "192.168.0.1",
            };
            configuration.RS232Settings = FactoryPort(0);
            using (var stream = new MemoryStream())
            {
                configuration.Render(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The DT200's eight pins as 013 reads them: six general ones, the 12 V output and input.
        /// </summary>
        private static DigitalGateGpiosSettings FactoryPins()
        {
            var pins = new DigitalGateGpiosSettings();
            for (byte pin = 0; pin < 6; pin++)
                pins.Pios.Add(new DigitalGateGpioSettings { PioNumber = pin });
            pins.Pios.Add(new DigitalGateOut12VSettings { PioNumber = 6 });
            pins.Pios.Add(new DigitalGateIn12VSettings { PioNumber = 7 });
            return pins;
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

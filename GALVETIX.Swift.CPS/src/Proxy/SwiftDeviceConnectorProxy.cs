using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.CPS.Proxy
{
    /// <summary>
    /// The program's way to the device connectors (014) for the jobs that work on one device
    /// outside the operation dialogs: reaching a device over LAN or OTAP by the address of the user
    /// settings, probing a known connection, reading the external memory, updating the firmware
    /// (with the boot loader where the device needs it) and the list of firmware files.
    /// </summary>
    public static class SwiftDeviceConnectorProxy
    {
        /// <summary>The CAI network that MOTOTRBO radios use by default; the first octet of a radio's address.</summary>
        private const byte DefaultCai = 12;

        /// <summary>
        /// The Swift port of a radio over the air; the RalreNex client refuses a target port of 0.
        /// </summary>
        private const ushort RadioPort = 4004;

        /// <summary>
        /// Reads the firmware files again from the firmware folder.
        /// </summary>
        public static void ReLoadFirmwares()
        {
            SwiftFirmwaresSearcher.ReLoadFirmwares();
        }

        /// <summary>
        /// The newest boot loader file for the device whose main version is that of the firmware;
        /// null when the firmware folder holds none.
        /// </summary>
        public static SwiftFirmware FindBootloader(SwiftDeviceID deviceUid, SwiftVersion firmwareId)
        {
            return SwiftFirmwaresSearcher.Firmwares
                .Where(f => f.IsBootloader && f.DeviceUid == deviceUid && f.FirmwareId != null && firmwareId != null && f.FirmwareId.Version == firmwareId.Version)
                .OrderByDescending(f => f.FirmwareId)
                .FirstOrDefault();
        }

        /// <summary>
        /// Whether devices of the kind hold a configuration the program edits.
        /// </summary>
        public static bool IsConfigurable(SwiftDeviceID deviceUid)
        {
            return SwiftDevice.Create(new SwiftDeviceInfo { DeviceUid = deviceUid }).SupportConfiguration != null;
        }

        /// <summary>
        /// Whether devices of the kind run event logic.
        /// </summary>
        public static bool EvenLogicSupported(SwiftDeviceID deviceUid)
        {
            return SwiftDevice.Create(new SwiftDeviceInfo { DeviceUid = deviceUid }).SupportEventLogic != null;
        }

        /// <summary>
        /// Reads the configuration of the connected device.
        /// </summary>
        public static Configurations.DeviceConfiguration ReadConfiguration(SwiftDevice device)
        {
            using (var commands = device.GetConfigurationCommands())
            {
                return commands.ReadConfiguration();
            }
        }

        /// <summary>
        /// Reaches the device at the LAN address of the user settings; it comes back closed, to be
        /// connected for the operation chosen.
        /// </summary>
        public static Task<SwiftDevice> LanConnect(CancellationTokenSource cts)
        {
            var record = new ConnectionDataRecord
            {
                ConnectionType = ConnectionEnum.LAN,
                IPAddress = UserSettings.Current.IpAddress,
                Port = UserSettings.Port.ToString()
            };
            return GetDeviceAsync(GetConnection(record), cts, false);
        }

        /// <summary>
        /// Reaches the radio of the last OTAP connection through the remote gate of the user
        /// settings; it comes back closed.
        /// </summary>
        public static Task<SwiftDevice> OtapConnect(CancellationTokenSource cts)
        {
            var last = UserSettings.Current.FindLastOtapConnection();
            var record = new ConnectionDataRecord
            {
                ConnectionType = ConnectionEnum.OTAP,
                IPAddress = UserSettings.Current.IpAddress,
                Port = UserSettings.Current.PortOtap.ToString(),
                RemoteConnectionType = UserSettings.Current.RemoteConnectionType,
                RadioId = last == null ? 0 : last.RadioId
            };
            return GetDeviceAsync(GetConnection(record), cts, false);
        }

        /// <summary>
        /// The connection a saved or entered connection record describes: over LAN the device's
        /// address and port (the port of the user settings when the record has none), over the air
        /// the radio id reached through the record's remote gate (an IP gate takes it over CAI).
        /// Null for no record.
        /// </summary>
        public static SwiftConnection GetConnection(ConnectionDataRecord record)
        {
            if (record == null)
            {
                return null;
            }
            ushort port;
            if (record.ConnectionType == ConnectionEnum.OTAP)
            {
                var radio = new SwiftIpRemoteConnection(Backbone.Mototrbo.MotoRalnenexHelper.RadioIdToIpAddr(DefaultCai, (uint)record.RadioId), RadioPort);
                if (record.RemoteConnectionType == RemoteIpGateTypes.SwiftAgentRadio)
                {
                    return new SwiftCaiConnection(new SwiftIpRemoteConnection(record.IPAddress, (ushort)RemoteIpGateTypes.SwiftAgentRadio), radio) { CaiTimeOut = UserSettings.CaiTimeout };
                }
                ushort.TryParse(record.Port, out port);
                return new SwiftRalrenexConnection(new SwiftIpRemoteConnection(record.IPAddress, port), radio) { CaiTimeOut = UserSettings.CaiTimeout };
            }
            if (!ushort.TryParse(record.Port, out port) || port == 0)
            {
                port = UserSettings.Port;
            }
            return new SwiftIpRemoteConnection(record.IPAddress, port);
        }

        /// <summary>
        /// The devices on the computer's own interfaces (USB, serial ports, local network) that
        /// answer and pass the predicate (null passes all). Each was connected once on the
        /// interface it answered on and keeps it as its Connection, so Connect(device.Connection)
        /// reaches it again.
        /// </summary>
        public static List<SwiftDevice> GetLocalDevices(Predicate<SwiftDevice> predicate)
        {
            var found = new List<SwiftDevice>();
            var probes = SwiftConnection.GetSystemInterfaces(null).Select(connection => Task.Run(() =>
            {
                try
                {
                    SwiftDeviceInfo info = SwiftUnknownDevice.GetDevice(connection, -1);
                    if (info == null)
                    {
                        return;
                    }
                    SwiftDevice device = SwiftDevice.Create(info);
                    try
                    {
                        if (!device.Connect(connection))
                        {
                            return;
                        }
                    }
                    finally
                    {
                        device.Disconnect();
                    }
                    if (predicate == null || predicate(device))
                    {
                        lock (found)
                        {
                            found.Add(device);
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.TraceInformation("No device on {0}: {1}", connection, e.Message);
                }
            })).ToArray();
            Task.WaitAll(probes);
            return found;
        }

        /// <summary>
        /// Asks the device on the connection who it is and returns it; connected when
        /// <paramref name="keepConnected"/>, else closed again. Null when nothing answers or the
        /// wait is cancelled.
        /// </summary>
        public static async Task<SwiftDevice> GetDeviceAsync(SwiftConnection connection, CancellationTokenSource cts, bool keepConnected)
        {
            SwiftDeviceInfo info = await SwiftUnknownDevice.GetDeviceAsync(connection, -1, cts.Token);
            if (info == null || cts.IsCancellationRequested)
            {
                return null;
            }
            SwiftDevice device = SwiftDevice.Create(info);
            bool connected = await device.ConnectAsync(connection, cts.Token);
            if (!connected)
            {
                return null;
            }
            if (!keepConnected)
            {
                device.Disconnect();
            }
            return device;
        }

        /// <summary>
        /// The whole external memory of the device, which is connected for it (a device of a read
        /// tab is not) and closed again; null when the device has none.
        /// </summary>
        public static byte[] ReadExternalMemory(SwiftDevice device, IProgress<SwiftProgressEventArgs> progress)
        {
            if (!device.Connected && !device.Connect(device.Connection))
            {
                throw new SwiftDeviceConnectorNotOpenedException(device);
            }
            try
            {
                using (var memory = device.SupportExternalMemory)
                {
                    if (memory == null)
                    {
                        return null;
                    }
                    using (var stream = new MemoryStream())
                    {
                        memory.ReadExternalMemory(stream, new SwiftProgress(e => progress?.Report(e)));
                        return stream.ToArray();
                    }
                }
            }
            finally
            {
                device.Disconnect();
            }
        }

        /// <summary>
        /// Unlocks the device with its password and keeps the password on the connection, where a
        /// configuration written without a password of its own takes it from.
        /// </summary>
        public static void UnlockDevice(SwiftDevice device, string password)
        {
            device.SupportSecurity.UnlockDevice(password);
            device.Connection.Password = password;
        }

        /// <summary>
        /// Gives the device a new configuration password: its configuration is read, takes the
        /// password and is written back.
        /// </summary>
        public static void SetPassword(SwiftDevice device, string password)
        {
            using (var commands = device.GetConfigurationCommands())
            {
                Configurations.DeviceConfiguration configuration = commands.ReadConfiguration();
                configuration.SecuritySettings.Password = password;
                commands.WriteConfiguration(configuration);
                device.Configuration = configuration;
            }
            device.Connection.Password = password;
        }

        /// <summary>
        /// Reads the external memory of the device and lets the user save it as a .dump file.
        /// </summary>
        public static void ReadExternalMemoryToFile(SwiftDevice device)
        {
            new MainWindowModel().ReadExternalMemoryToFile(device);
        }

        /// <summary>
        /// Writes the firmware into the device; true when it went through.
        /// </summary>
        public static bool UpdateFirmware(SwiftDevice device, SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            if (device.SupportFirmwareUpdate == null)
            {
                return false;
            }
            if (!device.Connected && !device.Connect(device.Connection))
            {
                return false;
            }
            try
            {
                device.UpdateFirmware(firmware, new SwiftProgress(e => progress?.Report(e)));
                return true;
            }
            finally
            {
                device.Disconnect();
            }
        }

        /// <summary>
        /// Writes the boot loader first, then the firmware; true when both went through.
        /// </summary>
        public static bool UpdateFirmwareAndBootloader(SwiftDevice device, SwiftFirmware firmware, SwiftFirmware bootloader, IProgress<SwiftProgressEventArgs> progress)
        {
            return UpdateFirmware(device, bootloader, progress) && UpdateFirmware(device, firmware, progress);
        }
    }
}

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Splc1000;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using Stubs.SwiftDevice;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// The operations of the device dialogs (Views/OperationViews), each run against the device
    /// stand-in through the proxy and the 014 commands in the order the dialog calls them; the
    /// dialogs themselves are WPF controls and are not loaded here.
    /// </summary>
    [Collection("UserSettings")]
    public class DeviceOperationJobsTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, so firmware images and dumps saved by one test
        /// never show up in another's listing.
        /// </summary>
        private readonly string m_folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cps-jobs-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // Deleted with everything in it.
            Directory.Delete(m_folder, true);
        }

        [Fact]
        public void Unlock_keeps_its_password_and_the_reset_mode_sets_a_new_one()
        {
            using (var standIn = new DeviceStandIn())
            using (var device = standIn.ConnectSplc())
            {
                // DevicePasswordControl.UnlockDevice
                Assert.Throws<SwiftDeviceErrorReplyException>(() => SwiftDeviceConnectorProxy.UnlockDevice(device, "0000"));
                // A refused unlock leaves the connection's password empty.
                Assert.Equal(string.Empty, device.Connection.Password);
                // The connection keeps the accepted password; write later falls back to it.
                SwiftDeviceConnectorProxy.UnlockDevice(device, StandInDevice.DefaultPassword);
                Assert.Equal(StandInDevice.DefaultPassword, device.Connection.Password);

                // The reset mode of the device choice writes the password EnterPassword asked for.
                SwiftDeviceConnectorProxy.SetPassword(device, "5678");
                Assert.Equal("5678", standIn.Device.Password);
                // Once the new password is set, the old one is refused.
                Assert.Throws<SwiftDeviceErrorReplyException>(() => SwiftDeviceConnectorProxy.UnlockDevice(device, StandInDevice.DefaultPassword));
                SwiftDeviceConnectorProxy.UnlockDevice(device, "5678");
            }
        }

        [Fact]
        public void Read_of_a_device_without_event_logic_gets_its_configuration_and_offers_a_sample()
        {
            using (var standIn = new DeviceStandIn())
            using (var device = standIn.ConnectSplc())
            {
                // Erased user data reads as no event-logic data, whose metadata the dialog can't
                // read: it offers a sample instead.
                Assert.Empty(read(device));
                // The configuration is read even though there is no event-logic data.
                var configuration = Assert.IsType<Splc1000DeviceConfigurationV6>(device.Configuration);
                Assert.Equal(StandInDevice.DefaultPassword, configuration.SecuritySettings.Password);
            }
        }

        [Fact]
        public void Write_clones_to_another_device_keeping_its_password_and_writes_back_to_the_same()
        {
            using (var first = new DeviceStandIn())
            using (var second = new DeviceStandIn(new StandInDevice("STANDIN00002", "4321")))
            using (var source = first.ConnectSplc())
            {
                // Fills source.Configuration, which both writes below take their settings from.
                read(source);
                var configuration = (Splc1000DeviceConfigurationV6)source.Configuration;
                configuration.NetworkSettings.LocalIp = "192.168.0.20";
                // Left empty so that write puts in each target's unlock password: the second
                // device keeps "4321" and the first keeps the default, as asserted after the
                // writes.
                configuration.SecuritySettings.Password = string.Empty;
                var logic = new SwiftElConfiguration();
                var start = new SwiftElHandler();
                start.SwiftFuns.Add(new SwiftElFuncStoreUserData());
                logic.SwiftStartHandlers.Add(start);

                using (var target = second.ConnectSplc())
                {
                    // Another radio: written as a clone after the user confirms.
                    Assert.False(target.DeviceInfo.Equals(source.DeviceInfo));
                    write(source, target, logic, "Bench.xml", true, "4321");
                }

                // The first device again: its DeviceInfo equals the source's, so it is written
                // without the clone step.
                using (var target = first.ConnectSplc())
                {
                    Assert.True(target.DeviceInfo.Equals(source.DeviceInfo));
                    write(source, target, logic, "Bench.xml", false, StandInDevice.DefaultPassword);
                }

                Assert.Equal("4321", second.Device.Password);
                Assert.Equal(StandInDevice.DefaultPassword, first.Device.Password);
                foreach (var standIn in new[] { first, second })
                {
                    using (var device = standIn.ConnectSplc())
                    {
                        // Read back as the read dialog does: with the metadata of the event logic.
                        var data = read(device);
                        // The changed address reaches both devices, through the clone's Copy as
                        // well as through the direct write.
                        Assert.Equal("192.168.0.20", device.Configuration.NetworkSettings.LocalIp);
                        Assert.NotNull(SwiftElConfiguration.ReadConfiguratorInfo(data));
                        SwiftElConfiguration.ReadMetadata(data, out var info, out _);
                        Assert.Equal("Bench.xml", info.FileName);
                    }
                }
            }
        }

        [Fact]
        public async Task Firmware_of_the_chosen_device_is_updated_and_it_answers_with_the_new_one()
        {
            var dt200 = DeviceStandIn.Dt200();
            using (var standIn = new DeviceStandIn(dt200))
            {
                // FirmwaresFolder is static. It is set before the images are saved and reloaded,
                // so only the images saved here are listed.
                SwiftFirmwaresSearcher.FirmwaresFolder = m_folder;
                saveFirmware(SwiftDeviceID.SWIFT_DT200, new SwiftVersion(5, 6, 12));
                saveFirmware(SwiftDeviceID.SWIFT_DT200, new SwiftVersion(5, 6, 13));
                // This image is for another device type, and it stays out of the DT200's list.
                saveFirmware(StandInDevice.Splc1000, new SwiftVersion(5, 6, 13));
                SwiftDevice device = await lanDevice(standIn);

                // UpdateFirmwareWindowView offers the device's own firmware, newest first.
                SwiftFirmwaresSearcher.ReLoadFirmwares();
                var row = new UpdateFirmwareWindowUIModel(device);
                // Revisions 13 then 12: the newest comes first.
                Assert.Equal(new byte[] { 13, 12 }, row.Firmwares.Select(f => f.FirmwareId.Revision));
                SwiftFirmware firmware = row.SelectedFirmware;

                // SwiftDeviceUpdateFwControl.Execute and OnLoaded.
                var fwDevice = SwiftDevice.Create(firmware.GetDeviceInfo(device.DeviceInfo.SerialNumber));
                // The firmware device must support the connection type the device is on.
                Assert.Contains(device.Connection.GetType(), fwDevice.GetInterfaces());
                await fwDevice.ConnectAsync(device.Connection, CancellationToken.None);
                Assert.True(await device.ReconnectAsync(CancellationToken.None));
                SwiftDeviceConnectorProxy.UnlockDevice(device, StandInDevice.DefaultPassword);
                device.UpdateFirmware(firmware, null);
                fwDevice.Disconnect();
                device.Disconnect();

                // looking_for_device
                var info = await SwiftUnknownDevice.GetDeviceAsync(device.Connection, -1, CancellationToken.None);
                Assert.Equal(firmware.FirmwareId, info.FirmwareId);
                Assert.Equal(device.DeviceInfo.SerialNumber, info.SerialNumber);
            }
        }

        [Fact]
        public async Task Firmware_of_a_device_of_the_list_is_updated()
        {
            using (var standIn = new DeviceStandIn(DeviceStandIn.Dt200()))
            {
                SwiftFirmwaresSearcher.FirmwaresFolder = m_folder;
                saveFirmware(SwiftDeviceID.SWIFT_DT200, new SwiftVersion(5, 7, 0));
                // Reloaded through the proxy, after the folder is set.
                SwiftDeviceConnectorProxy.ReLoadFirmwares();

                // UpdateFirmwareWindowViewModel: the LAN button adds the device to the list ...
                SwiftDevice device;
                using (var cts = new CancellationTokenSource())
                    device = await SwiftDeviceConnectorProxy.LanConnect(cts);
                var row = new UpdateFirmwareWindowUIModel(device) { Name = "0" };

                // ... and the update runs on the row chosen.
                var connection = device.Connection;
                // Reconnects on the connection that LanConnect left on the device.
                Assert.True(device.Connect(connection));
                device.UpdateFirmware(row.SelectedFirmware, new SwiftProgress(e => { }));
                device.Disconnect();
                // A fresh query rather than the device's cached info, so the version comes from
                // the device.
                var found = SwiftDevice.Create(SwiftUnknownDevice.GetDevice(connection, -1));
                Assert.Equal(new SwiftVersion(5, 7, 0), found.DeviceInfo.FirmwareId);
                row.Dispose();
            }
        }

        [Fact]
        public void External_memory_is_dumped_to_a_folder_and_read_for_a_dump_file()
        {
            // 3000 bytes of a wrapping pattern, for example i = 20 gives 260, stored as 4.
            var recorded = Enumerable.Range(0, 3000).Select(i => (byte)(i * 13)).ToArray();
            using (var standIn = new DeviceStandIn())
            using (var device = standIn.ConnectSplc())
            {
                standIn.Device.ExternalMemory = recorded;

                // SwiftDeviceReadExtMemControl: the dump into the folder chosen, stopped by its
                // token once the recorded part is in (the memory is 128 MiB); the reconnect is not
                // given that token, whose cancel would disconnect the device under the read.
                var cts = new CancellationTokenSource();
                // Cancels once the recorded length is reported. The dump still holds the recorded
                // part, as asserted below.
                var progress = new SwiftIterationsProgress(e => { if (e.Progress >= recorded.Length) cts.Cancel(); }, cts.Token);
                Assert.True(device.ReconnectAsync(CancellationToken.None).Result);
                SwiftDeviceConnectorProxy.UnlockDevice(device, StandInDevice.DefaultPassword);
                device.SupportDeviceDump.MemoryDump(m_folder, progress);
                // Single holds because the folder is new for this test.
                var dump = File.ReadAllBytes(Directory.GetFiles(m_folder, "*.dump").Single());
                Assert.Equal(recorded, dump.Take(recorded.Length));

                // The device page's .dump file: the proxy connects the device of the tab again.
                device.Disconnect();
                byte[] memory = SwiftDeviceConnectorProxy.ReadExternalMemory(device, null);
                // The full memory comes back, 128 × 1024 × 1024 = 134,217,728 bytes, unlike the
                // dump cut short above.
                Assert.Equal(128 * 1024 * 1024, memory.Length);
                Assert.Equal(recorded, memory.Take(recorded.Length));
                // After the read, the proxy leaves the device disconnected, as it was before the
                // call.
                Assert.False(device.Connected);
            }
        }

        [Fact]
        public async Task Log_files_are_downloaded_with_what_the_device_did()
        {
            using (var standIn = new DeviceStandIn())
            using (var device = standIn.ConnectSplc())
            {
                SwiftDeviceConnectorProxy.UnlockDevice(device, StandInDevice.DefaultPassword);
                read(device);
                // The write is what puts "configuration written" into the device's log.
                using (var cfg = device.GetConfigurationCommands())
                    cfg.WriteConfiguration(device.Configuration);

                // SwiftDeviceReadLogsControl
                try
                {
                    device.SupportLogging.GetLogFiles(m_folder, new SwiftIterationsProgress(e => { }, CancellationToken.None));
                }
                catch (Win32Exception)
                {
                    // The file is opened with the program of its type last; this machine has none.
                }

                // The SPLC log lands as device.log in the folder.
                var log = File.ReadAllLines(Path.Combine(m_folder, "device.log"));
                Assert.Contains(log, l => l.EndsWith(" unlocked"));
                Assert.Contains(log, l => l.EndsWith(" configuration written"));
            }

            // A DT200's log is the file 1.log of its file system.
            using (var standIn = new DeviceStandIn(DeviceStandIn.Dt200()))
            using (var device = await lanDevice(standIn))
            {
                SwiftDeviceConnectorProxy.UnlockDevice(device, StandInDevice.DefaultPassword);
                device.SupportLogging.GetLogFiles(m_folder, new SwiftIterationsProgress(e => { }, CancellationToken.None));
                Assert.Contains(File.ReadAllLines(Path.Combine(m_folder, "1.log")), l => l.EndsWith(" unlocked"));
            }
        }

        /// <summary>
        /// SwiftDeviceReadControl.read_device_task: the configuration onto the device, then the
        /// event-logic data (null when the device holds none).
        /// </summary>
        private static byte[] read(SwiftDevice device)
        {
            using (var conf = device.GetConfigurationCommands())
                device.Configuration = conf.ReadConfiguration();
            // The event-logic version is checked before the event logic is read.
            Assert.True(SwiftElConfiguration.IsSupportedVersion(device.SupportEventLogic.ElVersion));
            using (var el = device.GetEventLogic())
                return el.ReadEventLogic(null);
        }

        /// <summary>
        /// SwiftDeviceWriteControl.OnLoaded and write_task: unlock, event logic, then the
        /// configuration (the target's own, read and copied onto, for a clone), which keeps the
        /// unlock password when it has none.
        /// </summary>
        private static void write(SwiftDevice source, SwiftDevice target, SwiftElConfiguration logic, string fileName, bool clone, string password)
        {
            SwiftDeviceConnectorProxy.UnlockDevice(target, password);
            // Bounded by the target's own maximum binary size; an invalid result fails the test.
            var binary = logic.ToMessage(target.SupportEventLogic.MaxBinarySize, out var validation);
            Assert.True(validation.IsValidly);
            using (var el = target.GetEventLogic())
                el.WriteEventLogic(binary, logic.CreateMetadata(fileName), null);

            if (clone)
            {
                using (var cfg = target.GetConfigurationCommands())
                    target.Configuration = cfg.ReadConfiguration();
                // Copy keeps the target's own password and MAC address; the source supplies the
                // rest.
                target.Configuration.Copy(source.Configuration);
            }
            else
            {
                // The same device: the source's configuration object is written as it is.
                target.Configuration = source.Configuration;
            }
            var security = target.Configuration.SecuritySettings;
            // Configurations without security settings skip the password step.
            if (security != null && string.IsNullOrEmpty(security.Password))
                security.Password = target.Connection.Password;
            using (var cfg = target.GetConfigurationCommands())
                cfg.WriteConfiguration(target.Configuration);
        }

        /// <summary>
        /// The LAN device as the device choice returns it.
        /// </summary>
        private static async Task<SwiftDevice> lanDevice(DeviceStandIn standIn)
        {
            // A LAN record on loopback at the DeviceStandIn's port.
            var connection = SwiftDeviceConnectorProxy.GetConnection(new ConnectionDataRecord { ConnectionType = ConnectionEnum.LAN, IPAddress = IPAddress.Loopback, Port = standIn.Port.ToString() });
            var device = SwiftDevice.Create(await SwiftUnknownDevice.GetDeviceAsync(connection, -1, CancellationToken.None));
            Assert.True(device.Connect(connection));
            return device;
        }

        private void saveFirmware(SwiftDeviceID deviceUid, SwiftVersion version)
        {
            using (var image = new MemoryStream())
            {
                // A device-information header, then 3000 code bytes. Any ':' in the name is
                // replaced, as Windows file names can't hold it.
                new DeviceInformation { DeviceUid = deviceUid, FirmwareId = version, CodeplugVersion = 6 }.Render(image);
                image.Write(Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray(), 0, 3000);
                File.WriteAllBytes(Path.Combine(m_folder, $"{deviceUid}_{version}.bin".Replace(':', '_')), image.ToArray());
            }
        }
    }
}

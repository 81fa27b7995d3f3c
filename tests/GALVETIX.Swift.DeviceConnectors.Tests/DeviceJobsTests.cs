using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Splc1000;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.Devices.Splc1000;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.ExternalMemory;
using GALVETIX.Swift.ExternalMemory.Tests;
using GALVETIX.Swift.ExternalMemory.V4;
using GALVETIX.Swift.ExternalMemory.V4.GOB;
using Stubs.SwiftDevice;
using Xunit;

namespace GALVETIX.Swift.DeviceConnectors.Tests
{
    /// <summary>
    /// The device jobs of the configurator, run through the device that SwiftDevice.Create makes
    /// for the stand-in's info, as 017 calls them.
    /// </summary>
    public class DeviceJobsTests
    {
        [Fact]
        public void Connect_gets_the_device_info_and_creates_the_device_it_names()
        {
            using (var session = StandInSession.Start())
            using (var device = session.Connect())
            {
                Assert.IsType<SwiftPlc1000DeviceV050602>(device);
                Assert.True(device.Connected);

                // The info is read again over the connected device before its uid and serial
                // number are checked.
                device.GetDeviceInfo();

                Assert.Equal(SwiftDeviceID.SWIFT_DT100_PLC_1000, device.DeviceInfo.DeviceUid);
                Assert.Equal(StandInDevice.DefaultSerialNumber, device.SerialNumber);
            }
        }

        [Fact]
        public void Every_device_Create_makes_has_the_group_the_read_dialog_offers_it_by()
        {
            // Every enum value is tried with majors 0 through 7 (minor 6, revision 11), eight
            // infos per id. The message names the id and major that failed.
            foreach (SwiftDeviceID id in System.Enum.GetValues(typeof(SwiftDeviceID)))
                for (byte major = 0; major < 8; major++)
                {
                    var device = SwiftDevice.Create(new SwiftDeviceInfo { DeviceUid = id, FirmwareId = new SwiftVersion(major, 6, 11) });
                    // Create's fallback, SwiftUnknownDevice, is exempt; any other class it returns
                    // needs a non-empty group.
                    Assert.True(device is Devices.SwiftUnknownDevice || device.DeviceGroup != string.Empty, id + " " + major);
                }
        }

        [Fact]
        public void Configuration_is_read_changed_written_and_read_back()
        {
            using (var session = StandInSession.Start())
            using (var device = session.Connect())
            {
                Assert.NotNull(device.SupportConfiguration);
                // Each command set is opened and disposed on its own, so the read back at the end
                // goes to the device rather than reusing the object that was written.
                using (var cfg = device.GetConfigurationCommands())
                    device.Configuration = cfg.ReadConfiguration();
                var read = Assert.IsType<Splc1000DeviceConfigurationV6>(device.Configuration);
                Assert.Equal(SwiftDeviceID.SWIFT_DT100_PLC_1000, read.DeviceInformation.DeviceUid);

                // Only one field of the read configuration changes; the whole configuration is
                // then written.
                read.NetworkSettings.LocalIp = "192.168.0.20";
                using (var cfg = device.GetConfigurationCommands())
                    cfg.WriteConfiguration(device.Configuration);

                using (var cfg = device.GetConfigurationCommands())
                    Assert.Equal("192.168.0.20", cfg.ReadConfiguration().NetworkSettings.LocalIp);
            }
        }

        [Fact]
        public void Event_logic_compiled_by_the_EL_library_is_written_and_its_metadata_read_back()
        {
            // A minimal event logic: one start handler holding one store-user-data function.
            var configuration = new SwiftElConfiguration();
            var start = new SwiftElHandler();
            start.SwiftFuns.Add(new SwiftElFuncStoreUserData());
            configuration.SwiftStartHandlers.Add(start);

            using (var session = StandInSession.Start())
            using (var device = session.Connect())
            {
                var elInfo = device.SupportEventLogic;
                // The device's EL version must be supported before compiling, and ToMessage gets
                // the device's maximum binary size as its limit.
                Assert.True(SwiftElConfiguration.IsSupportedVersion(elInfo.ElVersion));
                var binary = configuration.ToMessage(elInfo.MaxBinarySize, out var validation);
                Assert.True(validation.IsValidly, validation.GetActualValidationMessage()?.ToString());
                // The metadata is made for "Start.elx"; when read back, ReadMetadata reports
                // "Start.xml" as the file name.
                var metadata = configuration.CreateMetadata("Start.elx");

                using (var el = device.GetEventLogic())
                    el.WriteEventLogic(binary, metadata, null);
                byte[] read;
                using (var el = device.GetEventLogic())
                    read = el.ReadEventLogic(null);

                if (session.StandIn != null)
                    Assert.Equal(binary, session.StandIn.Device.EventLogic);
                // ReadEventLogic returns the metadata that was written, not the compiled binary.
                Assert.Equal(metadata, read);
                var loaded = SwiftElConfiguration.ReadMetadata(read, out var info, out _);
                Assert.Equal("Start.xml", info.FileName);
                // Configurations are compared through their serialized XML text.
                Assert.Equal(Xml(configuration), Xml(loaded));
            }
        }

        [Fact]
        public void Firmware_update_replaces_the_image_and_the_device_reports_its_version()
        {
            using (var session = StandInSession.Start())
            using (var device = session.Connect())
            {
                device.GetDeviceInfo();
                var current = device.DeviceInfo.FirmwareId;
                // Version and codeplug stay the same and the revision goes up by one; the byte
                // cast wraps 255 to 0.
                var next = new SwiftVersion(current.Version, current.Codeplug, (byte)(current.Revision + 1));
                var firmware = Firmware(next, 2000);

                device.UpdateFirmware(firmware, null);
                device.GetDeviceInfo();

                Assert.Equal(next, device.DeviceInfo.FirmwareId);
                if (session.StandIn != null)
                    Assert.Equal(firmware.RawData(), session.StandIn.Device.Firmware);
            }
        }

        [Fact]
        public void External_memory_is_dumped_after_unlocking_and_parsed_as_a_GOB_v4_ring()
        {
            // Two recorded pages of the ring: the oldest fragment, closed, at page 1 and the newest,
            // still open, at page 0.
            var memory = new GobDump(2);
            memory.Fragment(GobDump.Page, 1000, 1000, SessionFragmentTypes.LastFragment, GobDump.UnixTime,
                GobDump.Entry(1000, 0x20, GobDump.Gps(0x400000, 0x200000, 0, 0)));
            memory.Fragment(0, 2000, uint.MaxValue, SessionFragmentTypes.NotClosedFragment, GobDump.UnixTime + 1000,
                GobDump.Entry(2000, 0x20, GobDump.Gps(0x400000, 0x200000, 0, 0)));
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

            // In-process whatever the environment says, because the test fills the device's
            // external memory itself.
            using (var session = StandInSession.Start(inProcess: true))
            using (var device = session.Connect())
            {
                session.StandIn.Device.ExternalMemory = memory.Data;
                using (var cancel = new CancellationTokenSource())
                {
                    // The memory is 128 MiB; the dump is cancelled, as the user may, once the
                    // recorded pages are in.
                    var progress = new CancelAfter(memory.Data.Length, cancel);

                    device.SupportSecurity.UnlockDevice(StandInDevice.DefaultPassword);
                    device.SupportDeviceDump.MemoryDump(folder, progress);
                }

                // Exactly one .dump file is expected, and it equals memory.Data byte for byte, so
                // the cancel stops the dump at that length.
                var dump = File.ReadAllBytes(Directory.GetFiles(folder, "*.dump").Single());
                Assert.Equal(memory.Data, dump);
                var parsed = new ExternalMemoryGobV4();
                parsed.Parse(dump, null);
                // The ticks come out oldest first: 1000 from the closed fragment at page 1, then
                // 2000 from the open one at page 0.
                Assert.Equal(new uint[] { 1000, 2000 }, parsed.GetLocationPoints().Cast<ILocationTickEntry>().Select(p => p.Tick));
            }

            Directory.Delete(folder, true);
        }

        [Fact]
        public void A_read_after_each_reconnect_over_UDP_gets_its_reply()
        {
            // A DT200 with firmware 5.6.11; Start(0) takes a free port, which standIn.Port then
            // reports.
            using (var standIn = new SwiftDeviceStandIn(IPAddress.Loopback, new StandInDevice(SwiftDeviceID.SWIFT_DT200, new SwiftVersion(5, 6, 11))))
            {
                standIn.Start(0);
                // Here both the info query and the connect go over this UDP connection, unlike
                // StandInSession.Connect, which connects over TCP.
                var connection = new SwiftIpRemoteConnection(IPAddress.Loopback, (ushort)standIn.Port);
                using (var device = SwiftDevice.Create(SwiftUnknownDevice.GetDeviceAsync(connection, -1, CancellationToken.None).Result))
                {
                    Assert.True(device.Connect(connection));
                    // The receive of the socket each reconnect closes ends while the next is opened.
                    for (var i = 0; i < 500; i++)
                    {
                        Assert.True(device.Reconnect());
                        device.GetDeviceInfo();
                    }
                }
            }
        }

        [Fact]
        public void A_connect_that_found_no_device_succeeds_once_the_device_answers()
        {
            // Binding to port 0 and stopping at once yields a port that nothing listens on when
            // the first Connect tries it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var connection = new SwiftTcpConnection(IPAddress.Loopback, (ushort)port);
            var deviceInStandIn = new StandInDevice();
            using (var device = SwiftDevice.Create(deviceInStandIn.DeviceInfo))
            {
                // With nothing answering, Connect returns false rather than throwing.
                Assert.False(device.Connect(connection));

                using (var standIn = new SwiftDeviceStandIn(IPAddress.Loopback, deviceInStandIn))
                {
                    standIn.Start(port);
                    Assert.True(device.Connect(connection));
                    device.GetDeviceInfo();
                    Assert.Equal(StandInDevice.DefaultSerialNumber, device.SerialNumber);
                }
            }
        }

        [Fact]
        public void Unlock_refuses_a_wrong_password_and_takes_the_right_one()
        {
            using (var session = StandInSession.Start())
            using (var device = session.Connect())
            {
                // The wrong password comes back as a device error reply. The right one, on the
                // same connection, must then pass without throwing.
                Assert.Throws<SwiftDeviceErrorReplyException>(() => device.SupportSecurity.UnlockDevice("wrong"));

                device.SupportSecurity.UnlockDevice(StandInDevice.DefaultPassword);
            }
        }

        [Fact]
        public void A_file_on_the_card_is_read_to_its_end_and_from_a_position_counted_back_from_it()
        {
            using (var session = StandInSession.Start(inProcess: true))
            using (var device = session.Connect())
            {
                // Two and a half blocks: the last block the device sends is a short one.
                var blockSize = (int)device.Client.CalculateMessagePayloadSize();
                var data = Enumerable.Range(0, blockSize * 5 / 2).Select(i => (byte)(i * 3)).ToArray();
                session.StandIn.Device.Files["voice.dat"] = data;

                using (var file = new FtpFileStream(new SwiftFtpCommands(device.Client), Path.Combine(@"\", "voice.dat")))
                {
                    var read = new byte[data.Length];
                    // One Read asked for the whole length returns all of it, across the short last
                    // block.
                    Assert.Equal(data.Length, file.Read(read, 0, read.Length));
                    Assert.Equal(data, read);

                    // Seek from the end by -4 returns length - 4, and the next read of four bytes
                    // gives the file's last four bytes.
                    Assert.Equal(data.Length - 4, file.Seek(-4, SeekOrigin.End));
                    var tail = new byte[4];
                    Assert.Equal(4, file.Read(tail, 0, 4));
                    Assert.Equal(data.Skip(data.Length - 4), tail);
                }
            }
        }

        [Fact]
        public void An_R2_USB_gate_of_firmware_4_is_created_as_its_device()
        {
            // Firmware 4.6.10 of the A200 R2 USB maps to its V040610 class; the A100 R2 USB at
            // 4.5.0 maps to its unversioned class.
            Assert.IsType<Devices.StmF2Core.IpGate.A200.R2.Usb.SwiftA200R2UsbDeviceV040610>(SwiftDevice.Create(
                new SwiftDeviceInfo { DeviceUid = SwiftDeviceID.SWIFT_A200_R2_USB, FirmwareId = new SwiftVersion(4, 6, 10) }));
            Assert.IsType<Devices.StmF2Core.IpGate.A100.R2.Usb.SwiftA100R2UsbDevice>(SwiftDevice.Create(
                new SwiftDeviceInfo { DeviceUid = SwiftDeviceID.SWIFT_A100_R2_USB, FirmwareId = new SwiftVersion(4, 5, 0) }));
        }

        [Fact]
        public void An_analog_gate_of_firmware_5_is_created_as_its_5_7_1_device()
        {
            Assert.IsType<Devices.StmF2Core.IpGate.A200.Analog.SwiftAnalogIpGateDeviceV050701>(SwiftDevice.Create(
                new SwiftDeviceInfo { DeviceUid = SwiftDeviceID.SWIFT_A200_ANALOG, FirmwareId = new SwiftVersion(5, 7, 1) }));
        }

        [Fact]
        public void A_bootloader_takes_the_firmware_of_the_application_it_holds()
        {
            // A DFU bootloader whose AdditionalInfo holds the application it carries: a PLC1000 at
            // 5.6.2.
            var device = SwiftDevice.Create(new SwiftDeviceInfo
            {
                DeviceUid = SwiftDeviceID.SWIFT_DFU_DEVICE,
                AdditionalInfo = { new SwiftDeviceInfo { DeviceUid = SwiftDeviceID.SWIFT_DT100_PLC_1000, FirmwareId = new SwiftVersion(5, 6, 2) } }
            });

            Assert.IsType<Devices.StmF2Core.Dfu.Stm32DfuDevice>(device);
            // A PLC1000 image of 5.6.3 is judged compatible through the application info the
            // bootloader holds.
            Assert.Equal(CompatibilityOfFirmware.Compatible, device.IsSupportedFirmware(Firmware(new SwiftVersion(5, 6, 3), 64), false));
        }

        /// <summary>
        /// The image is a rendered DeviceInformation header (PLC1000, the given version, codeplug
        /// version 6), followed by codeLength bytes of i * 7 wrapped to a byte.
        /// </summary>
        private static SwiftFirmware Firmware(SwiftVersion version, int codeLength)
        {
            using (var image = new MemoryStream())
            {
                new DeviceInformation { DeviceUid = SwiftDeviceID.SWIFT_DT100_PLC_1000, FirmwareId = version, CodeplugVersion = 6 }.Render(image);
                image.Write(Enumerable.Range(0, codeLength).Select(i => (byte)(i * 7)).ToArray(), 0, codeLength);
                return new SwiftBinFirmware(image.ToArray());
            }
        }

        private static string Xml(SwiftElConfiguration configuration)
        {
            using (var stream = new MemoryStream())
            {
                configuration.Serialize(stream);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// The dump's progress, which cancels the dump once the given number of bytes is read.
        /// </summary>
        private sealed class CancelAfter : SwiftIterationsProgress
        {
            /// <summary>
            /// The reported progress at or above which the dump is cancelled.
            /// </summary>
            private readonly long m_bytes;
            private readonly CancellationTokenSource m_cancel;

            /// <summary>
            /// The base gets an empty handler and the token of the same source this class cancels.
            /// </summary>
            public CancelAfter(long bytes, CancellationTokenSource cancel) : base(e => { }, cancel.Token)
            {
                m_bytes = bytes;
                m_cancel = cancel;
            }

            protected override void OnReport(SwiftProgressEventArgs e)
            {
                // The report goes to the base first, then the threshold is checked; repeated
                // Cancel calls after the first change nothing.
                base.OnReport(e);
                if (e.Progress >= m_bytes)
                    m_cancel.Cancel();
            }
        }
    }
}

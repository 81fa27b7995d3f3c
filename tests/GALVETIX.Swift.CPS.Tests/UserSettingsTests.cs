using System;
using System.IO;
using System.Linq;
using System.Net;
using GALVETIX.Swift.CPS;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// The user settings file the program loads at its start and saves when it ends, with the
    /// connection history and the history filters in it.
    /// </summary>
    [Collection("UserSettings")]
    public class UserSettingsTests : IDisposable
    {
        /// <summary>
        /// A unique file per test instance.
        /// </summary>
        private readonly string m_file = Path.Combine(Path.GetTempPath(), "cps-settings-" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            if (File.Exists(m_file))
                File.Delete(m_file);
            // Loading the now-missing file resets the static settings and Current to defaults for
            // the next test of the "UserSettings" collection, which share them.
            UserSettings.Load(m_file);
        }

        [Fact]
        public void SavedSettingsLoadBackWithHistoryAndFilters()
        {
            UserSettings.Load(m_file);
            var settings = UserSettings.Current;
            // Static settings: they are saved in the same file as Current.
            UserSettings.Language = "ru";
            UserSettings.CaiTimeout = 4321;
            UserSettings.ShowBetaItems = true;
            settings.ConnectionType = ConnectionEnum.OTAP;
            settings.IpAddress = IPAddress.Loopback;
            settings.PortOtap = 4007;
            settings.RemoteConnectionType = RemoteIpGateTypes.SwiftAgentRadio;
            settings.IpFilterLan.IsUsed = true;
            settings.IpFilterLan.DescriptionFilterTemplate = "garage";
            settings.ConnectionHistory.Add(new ConnectionDataRecord
            {
                ConnectionType = ConnectionEnum.LAN,
                IPAddress = IPAddress.Parse("127.0.0.2"),
                Port = "50100",
                Description = "garage unit",
                LastUse = new DateTime(2020, 5, 6, 7, 8, 9)
            });
            // Registered rather than added, so the map's last OTAP connection is set and saved
            // too.
            settings.RegisterSuccessConnection(new ConnectionDataRecord
            {
                ConnectionType = ConnectionEnum.OTAP,
                IPAddress = IPAddress.Loopback,
                Port = "4007",
                RadioId = 1234,
                RemoteConnectionType = RemoteIpGateTypes.SwiftAgentRadio
            });
            UserSettings.Save(m_file);

            // Changed before the load, so the assertions show the values came from the file.
            UserSettings.Language = "en";
            UserSettings.ShowBetaItems = null;
            UserSettings.Load(m_file);

            var loaded = UserSettings.Current;
            // Load replaces Current with a new object.
            Assert.NotSame(settings, loaded);
            Assert.Equal("ru", UserSettings.Language);
            Assert.Equal(4321, UserSettings.CaiTimeout);
            Assert.True(UserSettings.ShowBetaItems);
            Assert.Equal(ConnectionEnum.OTAP, loaded.ConnectionType);
            Assert.Equal(IPAddress.Loopback, loaded.IpAddress);
            Assert.Equal(4007, loaded.PortOtap);
            Assert.Equal(RemoteIpGateTypes.SwiftAgentRadio, loaded.RemoteConnectionType);
            Assert.True(loaded.IpFilterLan.IsUsed);
            Assert.Equal("garage", loaded.IpFilterLan.DescriptionFilterTemplate);
            // The OTAP filter was never touched: it loads with its OTAP type and unused.
            Assert.Equal(ConnectionEnum.OTAP, loaded.IpFilterOtap.FilterConType);
            Assert.False(loaded.IpFilterOtap.IsUsed);

            Assert.Equal(2, loaded.ConnectionHistory.Count);
            var lan = loaded.ConnectionHistory.Single(r => r.ConnectionType == ConnectionEnum.LAN);
            Assert.Equal(IPAddress.Parse("127.0.0.2"), lan.IPAddress);
            Assert.Equal("50100", lan.Port);
            Assert.Equal("garage unit", lan.Description);
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), lan.LastUse);
            var otap = loaded.FindLastOtapConnection();
            Assert.NotNull(otap);
            Assert.Equal(1234, otap.RadioId);
            Assert.Equal(RemoteIpGateTypes.SwiftAgentRadio, otap.RemoteConnectionType);
            // Compared by value with IsEqual, not by reference.
            Assert.True(ConnectionDataRecord.IsEqual(otap, loaded.MapSettings.LastOtapConnectionRalrenex));
        }

        [Fact]
        public void MissingOrBrokenFileGivesDefaults()
        {
            UserSettings.Load(m_file);
            Assert.Equal("en", UserSettings.Language);
            Assert.Equal(ConnectionEnum.USB, UserSettings.Current.ConnectionType);
            Assert.Empty(UserSettings.Current.ConnectionHistory);

            // Unclosed XML: the load falls back to defaults, and the "ru" in the file is not
            // taken.
            File.WriteAllText(m_file, "<UserSettings><Language>ru</Language>");
            UserSettings.Load(m_file);
            Assert.Equal("en", UserSettings.Language);
            Assert.Empty(UserSettings.Current.ConnectionHistory);
        }
    }
}

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.InterfaceImplement;

namespace GALVETIX.Swift.CPS
{
    /// <summary>
    /// The user's settings, kept in the XML file of <see cref="Settings.ConfigFileNameFull"/>: how
    /// devices are reached (USB, LAN or OTAP, the address and ports, the remote gate), the
    /// connection history with its filters and the map configuration (<see cref="MapSettings"/>),
    /// the player of voice recordings, and the program-wide options (language, CAI time-out,
    /// samples folder, beta items). The program loads them at its start (<see cref="Load"/>),
    /// handing them to the controls of 002, and saves them when it ends (<see cref="Save"/>).
    /// </summary>
    public class UserSettings : ISerializeXml, INotifyPropertyChanged, IUserSettings
    {
        private const string C_RootName = "UserSettings";

        private ConnectionEnum m_connectionType = ConnectionEnum.USB;
        private IPAddress m_ipAddress = IPAddress.Any;
        private ushort m_portOtap = SwiftRalrenexConnection.DefaultPort;
        private RemoteIpGateTypes m_remoteConnectionType = RemoteIpGateTypes.RalreNexServer;
        private MapSettings m_mapSettings = new MapSettings();

        static UserSettings()
        {
            resetStatic();
            Current = new UserSettings();
        }

        public UserSettings()
        {
            MapSettings.IpFilterLan = new IpRecordFilter { FilterConType = ConnectionEnum.LAN };
            MapSettings.IpFilterOtap = new IpRecordFilter { FilterConType = ConnectionEnum.OTAP };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The settings in use.</summary>
        public static UserSettings Current { get; private set; }

        #region Program-wide options

        /// <summary>The UDP port of LAN devices.</summary>
        public static ushort Port { get; set; }

        /// <summary>How long a radio is waited for over the air, in milliseconds.</summary>
        public static int CaiTimeout { get; set; }

        /// <summary>The culture name of the interface language, such as "en" or "ru".</summary>
        public static string Language { get; set; }

        /// <summary>Whether the configuration pages show their help texts.</summary>
        public static bool HelpVisible { get; set; }

        /// <summary>Whether the firmware update may change the device's mode.</summary>
        public static bool AllowDeviceModeChange { get; set; }

        /// <summary>Whether unfinished (beta) items are shown; unset, the build decides.</summary>
        public static bool? ShowBetaItems { get; set; }

        /// <summary>The folder of the sample configurations offered when a device holds none.</summary>
        public static string SamplesFolderFullName { get; set; }

        #endregion

        #region Connection

        public ConnectionEnum ConnectionType
        {
            get { return m_connectionType; }
            set
            {
                m_connectionType = value;
                onPropertyChanged(nameof(ConnectionType));
            }
        }

        /// <summary>The address of the LAN device or of the remote gate.</summary>
        public IPAddress IpAddress
        {
            get { return m_ipAddress; }
            set
            {
                m_ipAddress = value;
                onPropertyChanged(nameof(IpAddress));
            }
        }

        /// <summary>The port of the remote gate for OTAP.</summary>
        public ushort PortOtap
        {
            get { return m_portOtap; }
            set
            {
                m_portOtap = value;
                onPropertyChanged(nameof(PortOtap));
            }
        }

        public RemoteIpGateTypes RemoteConnectionType
        {
            get { return m_remoteConnectionType; }
            set
            {
                m_remoteConnectionType = value;
                onPropertyChanged(nameof(RemoteConnectionType));
            }
        }

        /// <summary>The RalreNex player that plays voice recordings; empty: the program of the file type.</summary>
        public string RalrenexPlayerPath { get; set; }

        /// <summary>The units the controls of 002 show.</summary>
        public EnumMeasurementSystem MeasurementSystem { get; set; }

        public MapSettings MapSettings
        {
            get { return m_mapSettings; }
            set { m_mapSettings = value ?? new MapSettings(); }
        }

        public IpRecordFilter IpFilterLan
        {
            get { return MapSettings.IpFilterLan; }
            set { MapSettings.IpFilterLan = value; }
        }

        public IpRecordFilter IpFilterOtap
        {
            get { return MapSettings.IpFilterOtap; }
            set { MapSettings.IpFilterOtap = value; }
        }

        /// <summary>The saved connections (<see cref="MapSettings.ConnectionDataList"/>).</summary>
        public ObservableCollection<ConnectionDataRecord> ConnectionDataList
        {
            get { return MapSettings.ConnectionDataList; }
            set { MapSettings.ConnectionDataList = value ?? new ObservableCollection<ConnectionDataRecord>(); }
        }

        /// <summary>The connection history the connection manager shows: the saved connections.</summary>
        public ObservableCollection<ConnectionDataRecord> ConnectionHistory
        {
            get { return ConnectionDataList; }
            set { ConnectionDataList = value; }
        }

        /// <summary>
        /// The most recently used OTAP connection through the remote gate chosen now; null when
        /// there is none.
        /// </summary>
        public ConnectionDataRecord FindLastOtapConnection()
        {
            return ConnectionHistory
                .Where(r => r.ConnectionType == ConnectionEnum.OTAP && r.RemoteConnectionType == RemoteConnectionType)
                .OrderByDescending(r => r.LastUse)
                .FirstOrDefault();
        }

        /// <summary>
        /// Adds the connection that just succeeded to the history, or marks the saved one that is
        /// the same connection as used now. The description the user gave the saved one is kept.
        /// </summary>
        public void RegisterSuccessConnection(ConnectionDataRecord record)
        {
            if (record == null)
            {
                return;
            }
            ConnectionDataRecord saved = ConnectionHistory.FirstOrDefault(r => ConnectionDataRecord.IsEqual(r, record));
            if (saved == null)
            {
                saved = (ConnectionDataRecord)record.Clone();
                ConnectionHistory.Add(saved);
            }
            else if (string.IsNullOrEmpty(saved.Description))
            {
                saved.Description = record.Description;
            }
            saved.LastUse = DateTime.Now;
            if (saved.ConnectionType == ConnectionEnum.OTAP)
            {
                MapSettings.LastOtapConnectionRalrenex = saved;
            }
            else
            {
                MapSettings.LastLanConnection = saved;
            }
        }

        /// <summary>
        /// Registers the remote gate of the settings that just answered, as an OTAP connection to
        /// the radio last reached through a gate of its type, so that radio is still offered.
        /// </summary>
        public void RegisterSuccessConnection()
        {
            RegisterSuccessConnection(new ConnectionDataRecord
            {
                ConnectionType = ConnectionEnum.OTAP,
                IPAddress = IpAddress,
                Port = PortOtap.ToString(),
                RemoteConnectionType = RemoteConnectionType,
                RadioId = FindLastOtapConnection()?.RadioId ?? 0
            });
        }

        #endregion

        #region Load and save

        /// <summary>
        /// Reads the settings from the file; a missing or unreadable file leaves the defaults.
        /// </summary>
        public static void Load(string fileName)
        {
            resetStatic();
            var settings = new UserSettings();
            if (File.Exists(fileName))
            {
                try
                {
                    settings.DeserializeXml(File.ReadAllText(fileName));
                }
                catch (Exception ex) when (ex is XmlException || ex is IOException || ex is UnauthorizedAccessException || ex is FormatException)
                {
                    GALVETIX.Common.Base.Logger.WriteLog(ex);
                    resetStatic();
                    settings = new UserSettings();
                }
            }
            Current = settings;
            // The controls of 002 play voice recordings with the player of these settings.
            CommonData.UserSettings = settings;
        }

        /// <summary>
        /// Writes the settings in use to the file.
        /// </summary>
        public static void Save(string fileName)
        {
            File.WriteAllText(fileName, Current.SerializeXml(C_RootName));
        }

        public string SerializeXml(string title)
        {
            var xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement(title);
            xmlDoc.AppendChild(root);

            root.AddValue("Port", (int)Port);
            root.AddValue("CaiTimeout", CaiTimeout);
            root.AddValue("Language", Language);
            root.AddValue("HelpVisible", HelpVisible);
            root.AddValue("AllowDeviceModeChange", AllowDeviceModeChange);
            if (ShowBetaItems.HasValue)
            {
                root.AddValue("ShowBetaItems", ShowBetaItems.Value);
            }
            root.AddValue("SamplesFolderFullName", SamplesFolderFullName);

            root.AddValue("ConnectionType", ConnectionType);
            root.AddValue("IpAddress", IpAddress == null ? null : IpAddress.ToString());
            root.AddValue("PortOtap", (int)PortOtap);
            root.AddValue("RemoteConnectionType", RemoteConnectionType);
            root.AddValue("RalrenexPlayerPath", RalrenexPlayerPath);
            root.AddValue("MapSettings", MapSettings);

            return xmlDoc.SerializeXml();
        }

        public void DeserializeXml(string source)
        {
            XmlNode root = source.LoadXmlDocum().DocumentElement;
            if (root == null)
            {
                return;
            }

            Port = (ushort)root.GetValueInt("Port", Port).Value;
            CaiTimeout = root.GetValueInt("CaiTimeout", CaiTimeout).Value;
            Language = root.GetValueStr("Language") ?? Language;
            HelpVisible = root.GetValueBool("HelpVisible", HelpVisible).Value;
            AllowDeviceModeChange = root.GetValueBool("AllowDeviceModeChange", AllowDeviceModeChange).Value;
            ShowBetaItems = root.GetValueBool("ShowBetaItems", null);
            SamplesFolderFullName = root.GetValueStr("SamplesFolderFullName") ?? SamplesFolderFullName;

            ConnectionType = (ConnectionEnum)root.GetValueInt("ConnectionType", (int)ConnectionType).Value;
            IPAddress address;
            if (IPAddress.TryParse(root.GetValueStr("IpAddress") ?? string.Empty, out address))
            {
                IpAddress = address;
            }
            PortOtap = (ushort)root.GetValueInt("PortOtap", PortOtap).Value;
            RemoteConnectionType = (RemoteIpGateTypes)root.GetValueInt("RemoteConnectionType", (int)RemoteConnectionType).Value;
            RalrenexPlayerPath = root.GetValueStr("RalrenexPlayerPath");

            string mapSettings = Xml_Helper.GetXmlObject(root, "MapSettings");
            if (mapSettings != null)
            {
                MapSettings = new MapSettings(mapSettings);
            }
        }

        #endregion

        private static void resetStatic()
        {
            Port = SwiftDt200Device.DefaultPort;
            CaiTimeout = SwiftRalrenexConnection.MaxCaiTimeOut;
            Language = "en";
            HelpVisible = true;
            AllowDeviceModeChange = false;
            ShowBetaItems = null;
            SamplesFolderFullName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples");
        }

        private void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

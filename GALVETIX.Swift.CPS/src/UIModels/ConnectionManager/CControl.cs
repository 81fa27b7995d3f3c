using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVETIX.Swift.CPS.CommonUI.ExtensionMethods;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    /// <summary>
    /// The connection data of ConnectDeviceControl, for the connection type of the user settings:
    /// over LAN the device's address and port, over the air (OTAP) the radio id reached through the
    /// remote gate of the settings; a description for the history either way. The history
    /// (CManager) fills it with a saved connection. Enter in a field raises EnterPressed.
    /// </summary>
    public class CControl : UserControl, IConnControl
    {
        private readonly TextBox m_address = new TextBox();
        private readonly TextBox m_port = new TextBox();
        private readonly TextBox m_radioId = new TextBox();
        private readonly TextBox m_description = new TextBox();
        private ConnectionDataRecord m_record;

        public CControl()
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 180 });
            Content = grid;
            Init(ChooseDeviceWindowMode.ReadConfiguration);
        }

        public event EventHandler EnterPressed;

        public ChooseDeviceWindowMode WorkMode { get; set; }

        /// <summary>The connection of the tab the operation starts from; the fields show it.</summary>
        public ConnectionDataRecord ActiveTabConnection
        {
            get { return m_record; }
            set
            {
                if (value != null && value.ConnectionType == UserSettings.Current.ConnectionType)
                {
                    show((ConnectionDataRecord)value.Clone());
                }
            }
        }

        /// <summary>The connection data the fields hold now; null when they hold no valid address or id.</summary>
        public ConnectionDataRecord ConnectionData
        {
            get
            {
                var record = (ConnectionDataRecord)m_record.Clone();
                record.Description = m_description.Text;
                record.LastUse = DateTime.Now;
                if (record.ConnectionType == ConnectionEnum.OTAP)
                {
                    int radioId;
                    if (!int.TryParse(m_radioId.Text.Trim(), out radioId))
                    {
                        return null;
                    }
                    record.RadioId = radioId;
                    record.IPAddress = UserSettings.Current.IpAddress;
                    record.Port = UserSettings.Current.PortOtap.ToString();
                    record.RemoteConnectionType = UserSettings.Current.RemoteConnectionType;
                }
                else
                {
                    IPAddress address;
                    if (!IPAddress.TryParse(m_address.Text.Trim(), out address))
                    {
                        return null;
                    }
                    record.IPAddress = address;
                    record.Port = m_port.Text.Trim();
                }
                return record;
            }
        }

        /// <summary>The connection to the device that the fields describe.</summary>
        public SwiftConnection Connection
        {
            get { return Proxy.SwiftDeviceConnectorProxy.GetConnection(ConnectionData); }
        }

        /// <summary>
        /// Lays the fields out for the connection type of the user settings and shows the last
        /// connection of that type.
        /// </summary>
        public void Init(ChooseDeviceWindowMode workMode)
        {
            WorkMode = workMode;
            var grid = (Grid)Content;
            grid.Children.Clear();
            grid.RowDefinitions.Clear();

            bool otap = UserSettings.Current.ConnectionType == ConnectionEnum.OTAP;
            if (otap)
            {
                addRow(grid, Properties.Resources.RadioIdName, m_radioId);
            }
            else
            {
                addRow(grid, Properties.Resources.IpAdress, m_address);
                addRow(grid, Properties.Resources.Options_Port, m_port);
            }
            addRow(grid, Properties.Resources.DescriptionName, m_description);

            ConnectionDataRecord last = otap ? UserSettings.Current.FindLastOtapConnection() : UserSettings.Current.MapSettings.LastLanConnection;
            show(last != null && last.ConnectionType == UserSettings.Current.ConnectionType
                ? (ConnectionDataRecord)last.Clone()
                : new ConnectionDataRecord { ConnectionType = UserSettings.Current.ConnectionType, IPAddress = IPAddress.Any, Port = UserSettings.Port.ToString() });
        }

        /// <summary>
        /// Lets the user pick a saved connection of this type from the history.
        /// </summary>
        public void ShowHistory(object parent)
        {
            var manager = new CManager(UserSettings.Current.ConnectionType, WorkMode);
            manager.ShowDialog(parent as DependencyObject ?? this, Properties.Resources.CDataControlTitle);
            if (manager.WindowResult && manager.SelItemCMan != null)
            {
                show((ConnectionDataRecord)manager.SelItemCMan.Clone());
            }
        }

        private void show(ConnectionDataRecord record)
        {
            m_record = record;
            m_address.Text = record.IPAddress == null || IPAddress.Any.Equals(record.IPAddress) ? string.Empty : record.IPAddress.ToString();
            m_port.Text = record.Port ?? string.Empty;
            m_radioId.Text = record.RadioId == 0 ? string.Empty : record.RadioId.ToString();
            m_description.Text = record.Description ?? string.Empty;
        }

        private void addRow(Grid grid, string label, TextBox box)
        {
            int row = grid.RowDefinitions.Count;
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var text = new TextBlock { Text = label, Margin = new Thickness(0, 3, 8, 3), VerticalAlignment = VerticalAlignment.Center };
            Grid.SetRow(text, row);
            grid.Children.Add(text);
            box.Margin = new Thickness(0, 3, 0, 3);
            box.KeyDown -= box_KeyDown;
            box.KeyDown += box_KeyDown;
            Grid.SetRow(box, row);
            Grid.SetColumn(box, 1);
            grid.Children.Add(box);
        }

        private void box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                EnterPressed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

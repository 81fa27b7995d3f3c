/*
 * Code-behind for a connection options panel that tests a remote OTAP link and keeps a remembered
 * IP address for each remote gate type. The Loaded handler adjusts the settings while m_loading is
 * true, so the gate-type combo handler ignores selection changes raised during that time. After
 * loading, the combo handler stores the address shown for one type and restores the saved address
 * for the newly selected type. If none is saved, it uses the last OTAP connection record.
 * TestOneCommand runs TestMethodBody, which checks the address, probes the endpoint off the UI
 * thread and shows the result; m_cts is non-null only while a probe runs. Both paths call
 * DoRefresh, which raises PropertyChanged through RefreshCounter.
 */
using GALVETIX.Common.Enums;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using System;
using System.Windows;
using System.Windows.Controls;

using static GALVETIX.Common.Base;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using System.ComponentModel;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using System.Windows.Input;
using System.Threading;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;


namespace GALVETIX.Swift.CPS.Views.Options
{
    public partial class ConnectionSettings : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Non-null only while TestMethodBody is probing; TestOneCommand's CanExecute uses this to
        /// block a second concurrent test.
        /// </summary>
        private CancellationTokenSource m_cts;

        /// <summary>
        /// Starts true so selection changes raised before and during Loaded are ignored by
        /// GateTypeCombo_SelectionChanged.
        /// </summary>
        private bool m_loading = true;

        public ConnectionSettings()
        {

            this.InitializeComponent();
            ProgressCircleIndicator.Visibility = Visibility.Hidden;
            this.Loaded += ConnectionSettings_Loaded;
        }

        private System.Net.IPAddress m_lastGateIP = new System.Net.IPAddress(0);
        private System.Net.IPAddress m_lastRalreNexIP = new System.Net.IPAddress(0);

        void ConnectionSettings_Loaded(object sender, RoutedEventArgs e)
        {
            m_loading = true;
            // Raises a too-small timeout to the floor, e.g. 500 becomes 1000 while 1500 is kept.
            if (UserSettings.CaiTimeout < 1000)
            {
                UserSettings.CaiTimeout = 1000;
            }
            ConnectionEnum ce = UserSettings.Current.ConnectionType;
            // Writes LAN and then the saved type back, so the setter runs with a different value
            // before the original is restored; any selection change this raises is skipped because
            // m_loading is still true.
            UserSettings.Current.ConnectionType = ConnectionEnum.LAN;
            UserSettings.Current.ConnectionType = ce;
            m_loading = false;
        }

        private ICommand m_testOneCommand;
        public ICommand TestOneCommand
        {
            get
            {
                if (m_testOneCommand == null)
                {
                    // Created once on first access; it can execute only when no test is running
                    // and the connection type is OTAP.
                    m_testOneCommand = new DelegateCommand(
                        TestMethodBody,
                        () => ((m_cts== null) && (UserSettings.Current.ConnectionType == ConnectionEnum.OTAP)));
                }
                return m_testOneCommand;
            }
        }

        private bool m_val = false;
        public bool Validation { get { return m_val; } set { m_val = value; onPropertyChanged("Validation"); } }

        private async void TestMethodBody()
        {
            // Cleared first so a rejected address or failed probe leaves Validation false.
            Validation = false;
            if (!SwiftIpConnection.IsSupportedSystemInterface(UserSettings.Current.IpAddress) ||
                UserSettings.Current.IpAddress.Equals(System.Net.IPAddress.Any) ||
                UserSettings.Current.IpAddress.Equals(System.Net.IPAddress.None))
            {
                GALVETIX.Common.Base.MessageBox.ShowMessage(GALVETIX.Swift.CPS.Properties.Resources.txtInvalidIPAddress, GALVETIX.Swift.CPS.Properties.Resources.txtTestResult, EnumMsgIcons.Warning, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
                return;
            }


            ProgressCircleIndicator.Visibility = Visibility.Visible;
            // Assigning m_cts disables the command for the whole probe; the using block disposes
            // the source when the await completes.
            using (m_cts  = new CancellationTokenSource())
            {
                // The probe blocks, so it runs on a pool thread; the await resumes on the UI
                // context, which lets the following lines touch controls.
                bool taskResult = await Task.Factory.StartNew(() =>
                {
                    switch (UserSettings.Current.RemoteConnectionType)
                    {
                        case RemoteIpGateTypes.RalreNexServer:
                            // The second endpoint is left as IPAddress.None with port 0, so only
                            // the first endpoint carries the user's address and PortOtap.
                            return SwiftRalrenexClient.TestAvailable(
                                new SwiftRalrenexConnection(
                                    new SwiftIpRemoteConnection(UserSettings.Current.IpAddress, UserSettings.Current.PortOtap),
                                    new SwiftIpRemoteConnection(IPAddress.None, 0)) { CaiTimeOut = UserSettings.CaiTimeout }
                                    );
                        case RemoteIpGateTypes.SwiftAgentRadio:
                            // The port is the numeric value of the SwiftAgentRadio enum member,
                            // not a user setting.
                            return SwiftIpGateLanClient.TestAvailable(
                                    new SwiftIpRemoteConnection(UserSettings.Current.IpAddress, (ushort)RemoteIpGateTypes.SwiftAgentRadio));
                        default:
                            // Any other gate type counts as a failed test.
                            return false;
                    }
                }, m_cts.Token);
                Validation = taskResult;
            }
            ProgressCircleIndicator.Visibility = Visibility.Hidden;
            // Cleared after the using block so CanExecute becomes true again and no disposed
            // source is kept.
            m_cts = null;
            DoRefresh();

            if (Validation)
            {
                GALVETIX.Common.Base.MessageBox.ShowMessage(GALVETIX.Swift.CPS.Properties.Resources.txtSuccessResult, GALVETIX.Swift.CPS.Properties.Resources.txtTestResult, EnumMsgIcons.Information, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
                if (UserSettings.Current.ConnectionType == ConnectionEnum.OTAP)
                {
                    // дополнить лист подклюений
                    UserSettings.Current.RegisterSuccessConnection();
                    // A second refresh so listeners are notified after RegisterSuccessConnection
                    // has run.
                    DoRefresh();
                }
            }
            else
            {
                // Every failure, including an unsupported gate type, is reported as an unreachable
                // destination host.
                GALVETIX.Common.Base.MessageBox.ShowMessage(GALVETIX.Swift.WpfControls.Helpers.EnumLocalizer.Localize(IPStatus.DestinationHostUnreachable), GALVETIX.Swift.CPS.Properties.Resources.txtTestResult, EnumMsgIcons.Warning, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

        }

        private int m_refreshCounter;

        /// <summary>
        /// The value only matters because each change raises PropertyChanged; DoRefresh increments
        /// it to send that notification.
        /// </summary>
        public int RefreshCounter
        {
            set
            {
                m_refreshCounter = value;
                onPropertyChanged("RefreshCounter");
            }
            get
            {
                return m_refreshCounter;
            }
        }

        public void DoRefresh()
        {
            RefreshCounter++;
        }

        private void GateTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignored while loading, but DoRefresh still runs below.
            if (!m_loading)
            {
                if(UserSettings.Current.IpAddress.IsNotEmpty())
                {
                    if(UserSettings.Current.RemoteConnectionType == RemoteIpGateTypes.SwiftAgentRadio)
                    {
                        // RemoteConnectionType already holds the new selection here, so the
                        // address shown belongs to the previous type. With IpGateLan now selected,
                        // it is stored as the RalreNex address, and vice versa.
                        m_lastRalreNexIP = UserSettings.Current.IpAddress;
                    }
                    else
                    {
                        m_lastGateIP = UserSettings.Current.IpAddress;
                    }
                }
                // Example: when switching to SwiftAgentRadio, the shown address is saved as
                // m_lastRalreNexIP, and a non-empty m_lastGateIP then replaces it.
                if (UserSettings.Current.RemoteConnectionType == RemoteIpGateTypes.SwiftAgentRadio && m_lastGateIP.IsNotEmpty())
                {
                    UserSettings.Current.IpAddress = m_lastGateIP;
                }
                else if (UserSettings.Current.RemoteConnectionType == RemoteIpGateTypes.RalreNexServer && m_lastRalreNexIP.IsNotEmpty())
                {
                    UserSettings.Current.IpAddress = m_lastRalreNexIP;
                }
                else
                {
                    // Neither saved address applies, so the last OTAP connection record is used; a
                    // null result leaves the address unchanged.
                    ConnectionDataRecord cdr = UserSettings.Current.FindLastOtapConnection();
                    if(cdr != null)
                    {
                        UserSettings.Current.IpAddress = cdr.IPAddress;
                    }
                }
            }

            DoRefresh();
        }
    }
}

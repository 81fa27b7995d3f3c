/*
 * Backs a window in which the user picks a Swift device by connecting over LAN or OTAP. Each
 * connect command first checks that an IP address is set. It then awaits the proxy connect call
 * under a new CancellationTokenSource kept in m_cts, and clears m_cts afterwards. A non-null
 * device becomes SelectedDevice, and CloseWindow is set so the view can close. Both commands and
 * WindowClosed share m_cts, so closing the window cancels whichever attempt is still pending.
 */
using System;
using GALVETIX.Swift.CPS.Rules;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Input;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.ViewModels
{
    public class ChooseDeviceWindowViewModel : BusinessEntityBase
    {
        /// <summary>
        /// Non-null only while a connect call is being awaited; both commands' can-execute lambdas
        /// and WindowClosed read it.
        /// </summary>
        private CancellationTokenSource m_cts;

        private bool m_close;

        /// <summary>
        /// The setter raises change notification so a bound view can react; a successful connect
        /// sets it to true.
        /// </summary>
        public bool CloseWindow
        {
            get { return m_close; }
            set
            {
                m_close = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        private ICommand m_lanConnectCommand;
        private ICommand m_otapConnectCommand;

        /// <summary>
        /// Holds the device from the last successful connect; stays null if every attempt returned
        /// null.
        /// </summary>
        public SwiftDevice SelectedDevice { get; set; }

        public ObservableCollection<SwiftDevice> ConnectedDevices { get; } = new ObservableCollection<SwiftDevice>();


        #region ConnectLan

        public ICommand ConnectLanCommand
        {
            get
            {
                // Created on first access and cached, so every get returns the same command
                // instance.
                if (m_lanConnectCommand == null)
                {
                    m_lanConnectCommand = new DelegateCommand(async () =>
                    {
                        // A missing address stops the attempt before any connection work, by
                        // throwing with the localized invalid-address text.
                        if (UserSettings.Current.IpAddress == null)
                        {
                            throw new Exception(Resources.txtInvalidIPAddress);
                        }

                        SwiftDevice device;
                        // The source is disposed when the await completes, so m_cts is set back to
                        // null right after; that re-enables both commands and keeps WindowClosed
                        // off a disposed source.
                        using (m_cts = new CancellationTokenSource())
                        {
                            device = await SwiftDeviceConnectorProxy.LanConnect(m_cts);
                        }

                        m_cts = null;

                        // A null result leaves SelectedDevice unchanged and the window open for
                        // another attempt.
                        if (device != null)
                        {
                            SelectedDevice = device;
                            CloseWindow = true;
                        }
                    }, () => m_cts == null);
                }

                return m_lanConnectCommand;
            }
        }

        #endregion

        #region ConnectOtap

        public ICommand ConnectOtapCommand
        {
            get
            {
                if (m_otapConnectCommand == null)
                {
                    // Same flow as ConnectLanCommand, except the device comes from OtapConnect.
                    m_otapConnectCommand = new DelegateCommand(async () =>
                    {
                        if (UserSettings.Current.IpAddress == null)
                        {
                            throw new Exception(Resources.txtInvalidIPAddress);
                        }

                        SwiftDevice device = null;

                        using (m_cts = new CancellationTokenSource())
                        {
                            device = await SwiftDeviceConnectorProxy.OtapConnect(m_cts);
                        }

                        m_cts = null;

                        if (device != null)
                        {
                            SelectedDevice = device;
                            CloseWindow = true;
                        }
                    }, () => m_cts == null);
                }

                return m_otapConnectCommand;
            }
        }

        #endregion

        /// <summary>
        /// Cancels the pending connect attempt, if any, through the shared source; the
        /// null-conditional covers the case where no attempt is running.
        /// </summary>
        internal void WindowClosed()
        {
            m_cts?.Cancel();
        }
    }
}

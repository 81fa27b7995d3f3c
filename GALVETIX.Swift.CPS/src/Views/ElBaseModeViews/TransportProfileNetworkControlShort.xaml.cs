/*
 * WPF user control that edits a network transport profile's IP address, port and device id. Init
 * keeps the profile and copies its values into three child controls; Save writes edited values
 * back into that same object. Save does nothing until Init (or the one-argument constructor) has
 * run.
 */
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.EL.Modules.Transport;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for TransportProfileNetworkControlShort.xaml
    /// </summary>
    public partial class TransportProfileNetworkControlShort : UserControl
    {
        /// <summary>
        /// Shared by Init and Save; stays null until Init runs.
        /// </summary>
        private SwiftElNetworkTransportSettingsModule m_networkProfile;

        public TransportProfileNetworkControlShort()
        {
            InitializeComponent();
        }

        public TransportProfileNetworkControlShort(SwiftElNetworkTransportSettingsModule networkProfile)
            :this()
        {
            Init(networkProfile);
        }

        public void Init(SwiftElNetworkTransportSettingsModule networkProfile)
        {
            m_networkProfile = networkProfile;
            // The profile holds the address as text, so it is converted for the IP control here
            // and turned back into a string by ToString in Save.
            ipControl.IpValue = ConvertHelper.ConverToIpAddress(m_networkProfile.IpAddress);
            portIntControl.ValueInt = m_networkProfile.Port;
            devIdControl.ValueInt = m_networkProfile.DeviceId;
        }

        public void Save()
        {
            if (m_networkProfile != null)
            {
                m_networkProfile.DeviceId = (uint)devIdControl.ValueInt;
                m_networkProfile.IpAddress = ipControl.IpValue.ToString();
                // The casts narrow the control values; in an unchecked context an out-of-range
                // port wraps, e.g. 70000 becomes 4464.
                m_networkProfile.Port = (ushort)portIntControl.ValueInt;
            }
        }
    }
}

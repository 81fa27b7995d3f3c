/*
 * Hosts the voice recording service view for one device and supplies its tree entry. The
 * constructor keeps the device and the parent configuration tab view. Once the control has loaded,
 * it passes the device and the connection type, as an integer, to ReadMemControl.Init.
 */
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties.Bindings;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.WpfControls;

namespace GALVETIX.Swift.CPS.Views.ServiceViews
{
    public partial class VoiceRecordingCtrl : UserControl
    {
        #region Fields

        private SwiftDevice m_device;
        private ConfigurationTabView m_parentConfigurationTabView;

        #endregion

        #region Init

        public VoiceRecordingCtrl(SwiftDevice device, ConfigurationTabView parentConfigurationTabView)
        {
            m_device = device;
            m_parentConfigurationTabView = parentConfigurationTabView;
            InitializeComponent();
            Loaded += VoiceRecordingCtrl_Loaded;
        }

        internal static TreeViewItem GetTreeViewItem()
        {
            // The header comes from a VoiceRecording binding object applied to the item's Header
            // property.
            var item = new TreeViewItem { Name = "VoiceRecording" };
            var headerBinding = new VoiceRecording();
            headerBinding.SetBinding(item, HeaderedItemsControl.HeaderProperty);
            return item;
        }

        #endregion


        private void VoiceRecordingCtrl_Loaded(object sender, RoutedEventArgs e)
        {
            // Falls back to USB when there is no parent view or the parent has no optional
            // connection data. Loaded can fire again when the control is re-added to a visual
            // tree, and then Init runs again.
            ConnectionEnum connectionType = ConnectionEnum.USB;
            if (m_parentConfigurationTabView != null && m_parentConfigurationTabView.OptionalConnectionData != null)
            {
                connectionType = m_parentConfigurationTabView.OptionalConnectionData.ConnectionType;
            }
            ReadMemControl.Init(m_device, (int)connectionType);
        }

    }
}

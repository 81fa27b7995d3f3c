/*
 * Code-behind for the network settings view. It keeps the supplied NetworkSettingsBase in the
 * read-only Settings property, which is assigned before InitializeComponent so it already holds a
 * value when the XAML loads.
 */
using System.Windows.Controls;
using GALVETIX.Swift.Configurations.Models.Network;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// Interaction logic for NetworkSettingsView.xaml
    /// </summary>
    public partial class NetworkSettingsView : UserControl
    {
        public NetworkSettingsView(NetworkSettingsBase networkSettings)
        {
            Settings = networkSettings;
            InitializeComponent();
        }

        public NetworkSettingsBase Settings { get; }

        #region Internal

        internal static TreeViewItem GeTreeViewItem()
        {
            // The node gets a fixed name rather than a type name, and its header comes from the
            // tvi_Device_NetworkSettings_Header binding object.
            var result = new TreeViewItem() { Name = "NetworkSettings" };
            Properties.Bindings.tvi_Device_NetworkSettings_Header bBase = new Properties.Bindings.tvi_Device_NetworkSettings_Header();

            bBase.SetBinding(result, TreeViewItem.HeaderProperty);

            return result;
        }

        #endregion
    }
}

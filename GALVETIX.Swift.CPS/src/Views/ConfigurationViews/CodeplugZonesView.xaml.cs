/*
 * Code-behind for the codeplug zones view. The constructor wraps the given codeplug in a
 * CodeplugZonesViewModel as DataContext before loading the XAML. GeTreeViewItem builds the tree
 * node named after CodeplugZone, whose header is bound through the tvi_Codeplug_Zone_Header
 * binding object.
 */
using System.Windows;
using System.Windows.Controls;

using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.Configurations.Models;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// Interaction logic for CodeplugZonesView.xaml
    /// </summary>
    public partial class CodeplugZonesView : UserControl
    {
        public CodeplugZonesView(
            GALVETIX.Swift.Configurations.Models.Codeplug codeplug,
            SwiftDevice device)
        {
            this.DataContext = new CodeplugZonesViewModel(codeplug);
            InitializeComponent();
        }

        #region Internal

        internal static TreeViewItem GeTreeViewItem()
        {
            var result = new TreeViewItem { Name = typeof(CodeplugZone).Name };
            Properties.Bindings.tvi_Codeplug_Zone_Header bBase = new Properties.Bindings.tvi_Codeplug_Zone_Header();

            bBase.SetBinding(result, TreeViewItem.HeaderProperty);

            return result;
        }

        #endregion
    }
}

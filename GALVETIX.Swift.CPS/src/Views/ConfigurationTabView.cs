/*
 * Hosts one configuration tab, built either as an options page or around a connected device. The
 * device constructor builds a tree node and a matching editor control for each section the device
 * supports, binds the nodes to the configuration tree and passes the controls to a
 * ConfigurationTabViewModel, which becomes the DataContext. The EL configuration given at
 * construction supplies the PLC module shown as ModuleModbus. Helper methods walk the main tree
 * depth first to select either the Modbus configuration node or a slave node found by its
 * connection string. Property changes are announced through onPropertyChanged, for example
 * RefreshModbus re-announcing ModuleModbus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.CPS.Views.ConfigurationViews;
using GALVETIX.Swift.CPS.Views.ElBaseModeViews;
using GALVETIX.Swift.CPS.Views.ServiceViews;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.EL;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Ergonomic.Menu;
using GALVETIX.Swift.EL.Modules.Plc;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.CPS.Controls;

namespace GALVETIX.Swift.CPS.Views
{
    public partial class ConfigurationTabView : UserControl, INotifyPropertyChanged
    {
        private ConfigurationTabViewModel m_viewModel;
        public ConfigurationTabViewModel ViewModel
        {
            get
            {
                return m_viewModel;
            }
            // A null assignment is ignored, so the view model set by the constructor is never
            // cleared.
            set
            {
                if (value == null)
                {
                    return;
                }
                m_viewModel = value;
            }
        }

        public ConnectionDataRecord OptionalConnectionData { get; set; }
        public SwiftDevice Device { get; set; }

        /// <summary>The file the configuration was opened from or last saved to; null for one read from a device.</summary>
        public string ConfigurationFilePath { get; set; }

        /// <summary>
        /// Reads through ViewModel, so it is only usable after a constructor has assigned the view
        /// model.
        /// </summary>
        public string FileName
        {
            get
            {
                return ViewModel.ConfiguratorInfo.FileName;
            }
        }



        public bool IsOptions { get; }


        /// <summary>
        /// An explicit user setting always wins. Without one, final releases hide beta items and
        /// other builds show them. For example, an unset value gives false when App.IsFinalRelease
        /// is true and true when it is false.
        /// </summary>
        public bool ShowBetaItems
        {
            get
            {
                if (App.IsFinalRelease)
                {
                    if (UserSettings.ShowBetaItems.HasValue)
                    {
                        return UserSettings.ShowBetaItems.Value;
                    }
                    return false;
                }
                else
                {
                    if (UserSettings.ShowBetaItems.HasValue)
                    {
                        return UserSettings.ShowBetaItems.Value;
                    }
                    return true;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber.
        /// </summary>
        protected void onPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        //----------------------------------------------------------------
        private SwiftElPlcModule getModbusModule()
        {
            // Returns the first module in the configuration that is a SwiftElPlcModule. Returns
            // null when there is no EL configuration or when no module is of that type.
            if (m_elConfig != null)
            {
                foreach (SwiftElConfigurationModule module in m_elConfig.Modules)
                {
                    SwiftElPlcModule rv = module as SwiftElPlcModule;
                    if (rv != null)
                    {
                        return rv;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Recomputed on every read, so RefreshModbus only has to raise the change notification for
        /// bindings to fetch the current module.
        /// </summary>
        public SwiftElPlcModule ModuleModbus
        {
            get
            {
                return getModbusModule();
            }
        }

        public List<SwiftElModbusSlave> LastSlaveDevList { get; private set; } = new List<SwiftElModbusSlave>();

        public SwiftElPlcModule ModuleModbusLastSave { get; set; }

        /// <summary>
        /// Each read builds a new keeper tied to this view and the main tree, so callers never
        /// share one tag instance.
        /// </summary>
        public ModbusDataKeeper ModbusNodeConfigTag
        {
            get
            {
                return new ModbusDataKeeper(this, tv_MainTreeView, null, null, null);
            }
        }

        //-----------------------------------------------

        public SwiftElMenuCoreModule ModuleCustomMenuLastSave { get; set; }

        //-----------------------------------------------
        public void RefreshModbus()
        {
            onPropertyChanged(nameof(ModuleModbus));
        }

        //-----------------------------------------------
        public void ScrollToModbusConfigNode()
        {
            // Stops at the first top-level branch that contains a match. Focus moves to the tree
            // even when nothing is found.
            foreach (var item in this.tv_MainTreeView.Items)
            {
                if (scrollToModbusConfigNode(item as TreeViewItem))
                {
                    break;
                }
            }
            this.tv_MainTreeView.Focus();
        }

        //-------------------------------------------------
        private static bool scrollToModbusConfigNode(TreeViewItem item)
        {
            // Entries that are not TreeViewItem containers return false and are skipped.
            if (item == null)
            {
                return false;
            }

            ModbusDataKeeper modbusTag = item.Tag as ModbusDataKeeper;
            // A keeper tag with no slave device marks the Modbus configuration node itself, as
            // opposed to one of its slaves.
            if (modbusTag != null && modbusTag.SlaveDevice == null)
            {
                item.IsSelected = true;
                return true;
            }

            // Depth-first search: children are searched only after the item itself fails to match,
            // and the first match ends the whole search.
            foreach (var child in item.Items)
            {
                if (scrollToModbusConfigNode(child as TreeViewItem))
                {
                    return true;
                }
            }

            return false;
        }

        //------------------------------------------------
        public void ScrollToSlaveDev(string slaveConnection)
        {
            bool foundSlaveDev = false;
            foreach (var item in this.tv_MainTreeView.Items)
            {
                if (scrollToSlaveDevItem(item as TreeViewItem, slaveConnection))
                {
                    foundSlaveDev = true;
                    break;
                }
            }
            // When no slave matches, selection falls back to the Modbus configuration node, which
            // also moves focus to the tree.
            if (foundSlaveDev == false)
            {
                ScrollToModbusConfigNode();
            }
            this.tv_MainTreeView.Focus();
        }
        private static bool scrollToSlaveDevItem(TreeViewItem item, string connStr)
        {
            if (item == null)
            {
                return false;
            }

            ModbusDataKeeper modbusTag = item.Tag as ModbusDataKeeper;
            // The two-argument String.Compare is culture-sensitive and case-sensitive. Only a
            // result of 0 selects the item.
            if (
                modbusTag != null &&
                modbusTag.SlaveDevice != null &&
                String.Compare (modbusTag.SlaveDevice.Connection, connStr) == 0
                )
            {
                item.IsSelected = true;
                return true;
            }

            foreach (var child in item.Items)
            {
                if (scrollToSlaveDevItem(child as TreeViewItem, connStr))
                {
                    return true;
                }
            }

            return false;
        }

        private string m_name = string.Empty;

        public ConfigurationTabView(SettingsSelectItem param)
        {
            // IsOptions is get-only, so it can be set only here. The device constructor leaves it
            // false.
            this.IsOptions = true;
            InitializeComponent();

            // The options layout hides the device section tree and the logic tree and shows only
            // the Settings tree, which feeds the view model.
            tvi_ConfigurationViews.Visibility = Visibility.Collapsed;
            LogicTree.Visibility = Visibility.Collapsed;
            Settings.Visibility = Visibility.Visible;

            this.ViewModel = new ConfigurationTabViewModel(Settings.Items, param);
            this.DataContext = ViewModel;
        }
        private SwiftElConfiguration m_elConfig;
        public ConfigurationTabView(SwiftDevice device,
            SwiftElConfiguration elConfiguration,
            SwiftConfiguratorInfo configuratorInfo,
            ConnectionDataRecord optionalConnectionData = null)
        {
            // Stored for ElConfig and for the ModuleModbus lookup.
            m_elConfig = elConfiguration;

            this.Device = device;
            this.OptionalConnectionData = optionalConnectionData;
            InitializeComponent();

            // Without an EL configuration there is no logic to show, so the logic tree is hidden.
            if (elConfiguration == null)
            {
                LogicTree.Visibility = Visibility.Collapsed;
            }

            
            // The two lists are kept in step: each supported section adds one node and one
            // control. Because the device information section is always added first, index 0 in
            // both lists belongs to it.
            List<TreeViewItem> treeItems = new List<TreeViewItem>();
            List<UserControl> usercontrols = new List<UserControl>();

            treeItems.Add(DeviceInformationView.GeTreeViewItem());
            usercontrols.Add(new DeviceInformationView(device, optionalConnectionData));

            if (device.SupportLicensing != null)
            {
                treeItems.Add(LicenseSettingsView.GeTreeViewItem());
                usercontrols.Add(new LicenseSettingsView(device));
            }

            // The Configuration visibility flags are read only when the device reports
            // configuration support.
            if (device.SupportConfiguration != null)
            {
                if (device.Configuration.AudioSettingsVisible)
                {
                    treeItems.Add(AudioSettingView.GeTreeViewItem());
                    usercontrols.Add(new AudioSettingView(device, device.Configuration.AudioSettings));
                }

                if (device.Configuration.GpioSettingsVisible)
                {
                    treeItems.Add(PinsSettingView.GeTreeViewItem());
                    usercontrols.Add(new PinsSettingView(device, device.Configuration.GpioSettings));
                }

                if (device.Configuration.GPRSSettingsVisible)
                {
                    treeItems.Add(GPRSSettingView.GeTreeViewItem());
                    usercontrols.Add(new GPRSSettingView(device.Configuration.GPRSSettings));
                }

                if (device.Configuration.GSMSettingsVisible)
                {
                    treeItems.Add(GSMSettingsView.GeTreeViewItem());
                    usercontrols.Add(new GSMSettingsView(device.Configuration.GSMSettings));
                }

                // Both NRF sections use the same parameterless node factory and differ only in the
                // settings object they edit.
                if (device.Configuration.NrfSettingsVisible)
                {
                    treeItems.Add(NrfSettingsView.GeTreeViewItem());
                    usercontrols.Add(new NrfSettingsView(device.Configuration.NrfSettings));
                }


                if (device.Configuration.MainNrfSettingsVisible)
                {
                    treeItems.Add(NrfSettingsView.GeTreeViewItem());
                    usercontrols.Add(new NrfSettingsView(device.Configuration.MainNrfSettings));
                }

                if (device.Configuration.RS232SettingsVisible)
                {
                    // The index passed to the node factory tells apart the first RS232 port (0),
                    // the second RS232 port (1) and RS485 (2). All three use RS232SettingView as
                    // their editor.
                    treeItems.Add(RS232SettingView.GeTreeViewItem(0));
                    usercontrols.Add(new RS232SettingView(device.Configuration.RS232Settings));

                }

                if (device.Configuration.RS232_2SettingsVisible)
                {
                    treeItems.Add(RS232SettingView.GeTreeViewItem(1));
                    usercontrols.Add(new RS232SettingView(device.Configuration.RS232_2Settings));
                }

                if (device.Configuration.RS485SettingsVisible)
                {
                    treeItems.Add(RS232SettingView.GeTreeViewItem(2));
                    usercontrols.Add(new RS232SettingView(device.Configuration.RS485Settings));
                }

                if (device.Configuration.NetworkSettingsVisible)
                {
                    treeItems.Add(NetworkSettingsView.GeTreeViewItem());
                    usercontrols.Add(new NetworkSettingsView(device.Configuration.NetworkSettings));
                }
            }

            if (device.SupportStoredAudio != null)
            {
                treeItems.Add(VoiceRecordingCtrl.GetTreeViewItem());
                usercontrols.Add(new VoiceRecordingCtrl(device, this));
            }

            // The service section is always added last, whatever the device supports. Its control
            // is kept in a variable so it can get a back reference to this view.
            treeItems.Add(ServiceCtrl.GeTreeViewItem());
            var svcCtrl = new ServiceCtrl(device);
            usercontrols.Add(svcCtrl);

            tvi_ConfigurationViews.ItemsSource = treeItems;

            ViewModel = new ConfigurationTabViewModel(elConfiguration, configuratorInfo, usercontrols, this, device);

            // Item 0 is always the device information node, so selecting it matches
            // ActiveConfigView being set to usercontrols[0] below.
            var firstItem = (TreeViewItem)tvi_ConfigurationViews.Items[0];
            svcCtrl.ParentConfigTabView = this;

            firstItem.IsSelected = true;
            firstItem.Focus();
            ViewModel.ActiveConfigView = usercontrols[0];

            // DataContext is assigned last, once the view model and active view are complete.
            this.DataContext = ViewModel;
        }

        private void Expander_Checked(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Primitives.ToggleButton tb = sender as System.Windows.Controls.Primitives.ToggleButton;
            if (tb != null)
            {
                // The toggle button's Tag holds the header text of the top-level tree item that
                // should be opened.
                m_name = tb.Tag.ToString();
                if (tv_MainTreeView != null)
                {
                    foreach (var item in tv_MainTreeView.Items)
                    {
                        TreeViewItem tvi = item as TreeViewItem;
                        if (tvi != null)
                        {
                            if (tvi.Header != null)
                            {
                                // Every top-level item whose header text equals the tag is
                                // handled, not only the first one.
                                if (tvi.Header.ToString() == m_name)
                                {
                                    // Only the first child is examined. It is selected if it is a
                                    // TreeViewItem, and the loop ends after it either way.
                                    foreach (var child in tvi.Items)
                                    {
                                        TreeViewItem chitem = child as TreeViewItem;
                                        if (chitem != null)
                                        {
                                            chitem.IsSelected = true;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }


        public SwiftElConfiguration ElConfig
        {
            get
            {
                return m_elConfig;
            }
        }

        /// <summary>
        /// AvalonDock document that hosts this tab. It is assigned from outside the view.
        /// </summary>
        public Xceed.Wpf.AvalonDock.Layout.LayoutDocument ParentLayoutDoc { get; set; }
    }
}

/*
 * Backs a configuration tab in which picking a tree item swaps the page shown through the bindable
 * ActiveConfigView property. One constructor only preselects a tree item by index, while the other
 * receives the event-logic configuration, configurator info, a list of prebuilt page controls, the
 * tab view and the device. ChangeActiveConfigView, reached through ChangeActiveConfigViewCommand,
 * maps the item's Name either to a prebuilt page found by type in that list or to a page created
 * from ElConfiguration. SetNewElConfiguration swaps the configuration that later-created pages
 * receive, and Dispose clears the page list.
 */
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Views.ConfigurationViews;
using GALVETIX.Swift.CPS.Views.ElBaseModeViews;
using GALVETIX.Swift.CPS.Views.Options;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.EL;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.Rule;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using GALVETIX.Swift.CPS.Views.ServiceViews;
using GALVETIX.Swift.CPS.Views;

namespace GALVETIX.Swift.CPS.ViewModels
{
    public class ConfigurationTabViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Prebuilt pages searched by type on selection; these instances are reused, so their state
        /// survives switching between items.
        /// </summary>
        readonly List<UserControl> m_configurationViews = new List<UserControl>();
        /// <summary>
        /// Handed to the custom user menu and Modbus pages when they are created.
        /// </summary>
        private ConfigurationTabView m_tabView;
        /// <summary>
        /// Passed to the base mode page and the transport and report page.
        /// </summary>
        readonly SwiftDevice m_device;


        /// <summary>
        /// Assumes items holds at least three TreeViewItem entries, since indexes 0 to 2 are cast
        /// directly. This constructor leaves the page list empty, the device null and
        /// ElConfiguration null, so later lookups find nothing and configuration-based pages are
        /// skipped.
        /// </summary>
        public ConfigurationTabViewModel(ItemCollection items, SettingsSelectItem param)
        {
            // Starts on the general page; only the Connections case replaces it, so Map selects
            // item 2 but still shows the general page.
            var tempView = new GeneralSettings();
            ActiveConfigView = tempView;

            switch (param)
            {
                case SettingsSelectItem.General:
                    ((TreeViewItem)items[0]).IsSelected = true;
                    ((TreeViewItem)items[0]).Focus();
                    break;
                case SettingsSelectItem.Connections:
                        ((TreeViewItem)items[1]).IsSelected = true;
                        ((TreeViewItem)items[1]).Focus();

                        var configView = new ConnectionSettings();
                        ActiveConfigView = configView;
                    break;
                case SettingsSelectItem.Map:
                    ((TreeViewItem)items[2]).IsSelected = true;
                    ((TreeViewItem)items[2]).Focus();
                    break;
            }
        }

        /// <summary>
        /// The page list is stored as the same object the caller passed, not a copy, so Dispose
        /// clearing it also empties the caller's list.
        /// </summary>
        public ConfigurationTabViewModel(SwiftElConfiguration elConfiguration, SwiftConfiguratorInfo configuratorInfo,
            List<UserControl> configurationViews, ConfigurationTabView tabView, SwiftDevice device)
        {
            // A null configurator info is replaced by a default one, so ConfiguratorInfo is not
            // null after this constructor.
            if (configuratorInfo == null)
                configuratorInfo = SwiftElConfiguration.CreateConfiguratorInfo();

            ConfiguratorInfo = configuratorInfo;
            ElConfiguration = elConfiguration;
            m_configurationViews = configurationViews;
            m_tabView = tabView;
            m_device = device;
        }

        public SwiftConfiguratorInfo ConfiguratorInfo { get; private set; }
        public SwiftElConfiguration ElConfiguration { get; private set; }

        /// <summary>
        /// Created once and then reused, so every base mode page made by later selections shares
        /// one view model.
        /// </summary>
        private ElBaseModeViewModel m_baseMode;
        /// <summary>The base mode of this tab's event logic, made on first use.</summary>
        public ElBaseModeViewModel BaseMode => m_baseMode ?? (m_baseMode = new ElBaseModeViewModel());

        #region Bindings

        private object m_activeConfigView;
        public object ActiveConfigView
        {
            get => m_activeConfigView;
            set
            {
                // Null is ignored so a failed page lookup keeps the current page instead of
                // blanking the tab. A non-null value raises PropertyChanged even when it is the
                // page already shown.
                if (value == null) return;
                m_activeConfigView = value;
                OnPropertyChanged(nameof(ActiveConfigView));
            }
        }

        public ICommand ChangeActiveConfigViewCommand
        {
            get
            {
                // A new command object is built on every read of this property.
                return new DelegateCommand<TreeViewItem>(ChangeActiveConfigView, null);
            }
        }

        /// <summary>
        /// Names not listed here do nothing. Pages from m_configurationViews are reused, while the
        /// remaining pages are constructed anew on each selection, so unsaved state in those pages
        /// is not kept when the user switches away and back.
        /// </summary>
        private void ChangeActiveConfigView(TreeViewItem selectedItem)
        {
            if (selectedItem == null) return;

            switch (selectedItem.Name)
            {
                case "DeviceInformation":
                    // Casting a null result gives null, which the setter then ignores.
                    ActiveConfigView = (DeviceInformationView)m_configurationViews.FirstOrDefault(configView =>
                    {
                        return configView is DeviceInformationView;
                    });
                    return;
                case "LicenseInformation":
                    var licenseSettingsView = (LicenseSettingsView)m_configurationViews.FirstOrDefault(configView =>
                        {
                            return configView is LicenseSettingsView;
                        });
                    // The page gets the current UI culture name, such as "en-US", before it is
                    // shown.
                    if (licenseSettingsView != null)
                        licenseSettingsView.ChangeLanguageContent = Thread.CurrentThread.CurrentUICulture.Name;
                    ActiveConfigView = licenseSettingsView;
                    return;
                case "StmF2CoreAudioSettings":
                    var stm32PortSetting = (AudioSettingView)m_configurationViews.FirstOrDefault(configView =>
                        {
                            return configView is AudioSettingView;
                        });
                    // Only assigned when found, though the setter would ignore null anyway.
                    if (stm32PortSetting != null)
                        ActiveConfigView = stm32PortSetting;

                    return;
                case "GpiosSettingsBase":
                    ActiveConfigView = m_configurationViews.FirstOrDefault(configView =>
                    {
                        return configView is PinsSettingView;
                    });
                    return;
                case "GPRSSettings":
                    ActiveConfigView = m_configurationViews.FirstOrDefault(configView =>
                    {
                        return configView is GPRSSettingView;
                    });
                    return;
                case "GSMSettings":
                    ActiveConfigView = m_configurationViews.FirstOrDefault(configView =>
                    {
                        return configView is GSMSettingsView;
                    });
                    return;
                case "NrfSettingsBase":
                    {
                        ActiveConfigView = m_configurationViews.FirstOrDefault(configView =>
                        {
                            return configView is NrfSettingsView;
                        });
                        return;
                    }
                // The three serial pages share one type and are told apart by Settings.PortNumber,
                // so item RS232Settings1 shows the page whose port number is 1.
                case "RS232Settings0":
                    ActiveConfigView = m_configurationViews.FirstOrDefault(configView =>
                    {
                        return configView is RS232SettingView view && view.Settings.PortNumber == 0;
                    });
                    return;
                case "RS232Settings1":
                    ActiveConfigView = m_configurationViews.FirstOrDefault(configView =>
                    {
                        return configView is RS232SettingView view && view.Settings.PortNumber == 1;
                    });
                    return;
                case "RS232Settings2":
                    ActiveConfigView = m_configurationViews.FirstOrDefault(configView =>
                    {
                        return configView is RS232SettingView view && view.Settings.PortNumber == 2;
                    });
                    return;
                case "NetworkSettings":
                    ActiveConfigView = m_configurationViews.FirstOrDefault(configView =>
                    {
                        return configView is NetworkSettingsView;
                    });
                    return;
                case "VoiceRecording":
                    ActiveConfigView = (VoiceRecordingCtrl)m_configurationViews.FirstOrDefault(configView =>
                        {
                            return configView is VoiceRecordingCtrl;
                        });
                    return;
                case "Service":
                    ActiveConfigView = (ServiceCtrl)m_configurationViews.FirstOrDefault(configView =>
                        {
                            return configView is ServiceCtrl;
                        });
                    return;
                // Built from the current ElConfiguration and ConfiguratorInfo each time, so it
                // reflects any pair set through SetNewElConfiguration.
                case "LogicInfo":
                    ActiveConfigView = new LogicInformation(ElConfiguration, ConfiguratorInfo);
                    return;
                case "ElBaseModeRules":
                    // This and the later cases need an event-logic configuration; without one the
                    // current page stays.
                    if (ElConfiguration == null) return;
                    // One viewer type serves both rules and scenarios, chosen by the isScenarios
                    // flag.
                    ActiveConfigView = new RuleViewer(ElConfiguration, isScenarios: false);
                    return;
                case "ElBaseModeScenarios":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new RuleViewer(ElConfiguration, isScenarios: true);
                    return;
                case "ElBaseMode":
                    if (ElConfiguration == null) return;
                    // Receives this view model as well as the shared BaseMode and the device.
                    ActiveConfigView = new ElBaseModePage(BaseMode, this, m_device);
                    return;
                case "ElBaseModeRegions_GeoRoaming":
                    if (ElConfiguration == null) return;
                    // A constructor failure is logged as a warning and shown to the user;
                    // ActiveConfigView is then left unchanged because the assignment never ran.
                    try
                    {
                        ActiveConfigView = new GeoRoamingControl(ElConfiguration);
                    }
                    catch (Exception e)
                    {
                        Logger.WriteWarning(e.ToString());
                        MessageBoxManager.ShowException(e);
                    }
                    return;
                case "ElBaseModeRegions_Map":
                    if (ElConfiguration == null) return;
                    try
                    {
                        // Takes its map settings from the current user settings at the moment of
                        // selection.
                        ActiveConfigView = new GALVETIX.Swift.WpfControls.Map.CpsMap
                        {
                            ElConfiguration = ElConfiguration,
                            MapConfig = UserSettings.Current.MapSettings.MapConfig
                        };
                    }
                    catch (Exception e)
                    {
                        Logger.WriteWarning(e.ToString());
                        MessageBoxManager.ShowException(e);
                    }
                    return;
                case "TransportAndReportSettings":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new TransportAndReportProfileGridControl(ElConfiguration, m_device);
                    return;
                case "HiddenTransmission":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new HiddenTransmissionControl(ElConfiguration);
                    return;
                case "LastLocation":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new LastLocationControl(ElConfiguration);
                    return;
                case "BeaconTracking":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new BeaconTrackingCtrl(ElConfiguration);
                    return;
                case "BeaconAllocation":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new BeaconAllocationCtrl(ElConfiguration);
                    return;
                case "RalrenexDataForwarding":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new RalrenexDataForwardingControl(ElConfiguration);
                    return;
                case "CommunicatorModule":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new CommunicatorModuleControl(ElConfiguration);
                    return;
                case "CanLogB":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new CanLogSettingsControl(ElConfiguration);
                    return;
                case "CustomUserMenu":
                    if (ElConfiguration == null) return;
                    ActiveConfigView = new CustomUserMenuControl(ElConfiguration, m_tabView);
                    return;
                case "ModbusConfiguration":
                    if (ElConfiguration == null) return;
                    // The Modbus data comes from the tree item's Tag; if the Tag is not a
                    // ModbusDataKeeper the page receives null.
                    ActiveConfigView = new ModbusSettingsControl(ElConfiguration, selectedItem.Tag as ModbusDataKeeper, m_tabView);
                    return;
                case "General":
                    // Unlike the prebuilt pages, the general and connection pages are created new
                    // on each selection.
                    ActiveConfigView = new GeneralSettings();
                    return;
                case "Connections":
                    ActiveConfigView = new ConnectionSettings();
                    return;
            }
        }

        #endregion

        #region Disposing

        /// <summary>
        /// Makes repeated Dispose calls no-ops after the first.
        /// </summary>
        bool m_disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposedValue)
            {
                // Managed cleanup runs only when called with true, which the public Dispose always
                // passes.
                if (disposing)
                {
                    m_configurationViews?.Clear();
                    // Cleared directly on the field, so no PropertyChanged is raised and a bound
                    // view keeps showing the old page.
                    m_activeConfigView = null;
                }
                m_disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

        /// <summary>
        /// Replaces both values without raising PropertyChanged. The page already shown keeps the
        /// configuration it was built with until an item is selected again, and BaseMode is not
        /// recreated.
        /// </summary>
        internal void SetNewElConfiguration(SwiftElConfiguration cfg, SwiftConfiguratorInfo info)
        {
            ElConfiguration = cfg;
            ConfiguratorInfo = info;
        }

        public SwiftDevice GetDevice()
        {
            // Reads the device from the device information page rather than from m_device. First
            // throws InvalidOperationException when the list has no such page, as with the
            // index-based constructor, whose list is empty.
            return ((DeviceInformationView)m_configurationViews.First(configView => configView is DeviceInformationView)).Device;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With CallerMemberName, a call from a property setter may omit the name, though
        /// ActiveConfigView passes it explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call makes raising the event harmless when nothing is
            // subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}

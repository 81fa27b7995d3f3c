using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using GALVETIX.Swift.CPS.CommonUI.ExtensionMethods;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.CPS.Views.OperationViews;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.EL.Objects;
using Microsoft.Win32;
using WPFFolderBrowser;
using Res = GALVETIX.Swift.CPS.Properties.Resources;

namespace GALVETIX.Swift.CPS
{
    /// <summary>
    /// The main window: the menus of the program's jobs and one document tab per opened device or
    /// configuration (a <see cref="ConfigurationTabView"/>), with the busy overlay of
    /// <see cref="SwiftBusyIndicatorManager"/> over them. Its title is what 007's rule windows find
    /// it by.
    /// </summary>
    public partial class MainWindow : Window
    {
        public const string WindowTitle = "RalreNex Swift CPS";

        private readonly MainWindowModel m_model = new MainWindowModel();

        public MainWindow()
        {
            InitializeComponent();
            Title = WindowTitle;

#pragma warning disable 612, 618
            SwiftBusyIndicatorManager.Instance.PropertyChanged += busyIndicator_PropertyChanged;
#pragma warning restore 612, 618
            RuntimeSettings.Instance.PropertyChanged += (s, e) => refreshAdvancedMode();
            refreshAdvancedMode();
            refreshLanguage();
            Closed += (s, e) =>
            {
#pragma warning disable 612, 618
                SwiftBusyIndicatorManager.Instance.PropertyChanged -= busyIndicator_PropertyChanged;
#pragma warning restore 612, 618
            };
        }

        /// <summary>The tab in front; null when none is open.</summary>
        public ConfigurationTabView ActiveTab
        {
            get { return (documents.SelectedItem as TabItem)?.Content as ConfigurationTabView; }
        }

        #region Tabs

        /// <summary>
        /// Shows the view in a new tab in front.
        /// </summary>
        public void AddTab(ConfigurationTabView view, string header)
        {
            var tab = new TabItem { Header = header, Content = view };
            view.ParentLayoutDoc = new Xceed.Wpf.AvalonDock.Layout.LayoutDocument();
            documents.Items.Add(tab);
            documents.SelectedItem = tab;
        }

        private static string tabHeader(SwiftDevice device, string fileName)
        {
            string name = device == null ? string.Empty : device.ToString();
            if (!string.IsNullOrEmpty(fileName))
            {
                name = string.IsNullOrWhiteSpace(name) ? Path.GetFileName(fileName) : name + " - " + Path.GetFileName(fileName);
            }
            return name;
        }

        private ConfigurationTabView activeTabOrWarn()
        {
            ConfigurationTabView tab = ActiveTab;
            if (tab == null || tab.Device == null)
            {
                MessageBoxManager.ShowInfo(Res._msg_NoConnectedDevices);
                return null;
            }
            return tab;
        }

        #endregion

        #region File

        /// <summary>
        /// Opens a saved configuration (.swr: the device and its event logic; .xml: a device
        /// configuration) in a new tab.
        /// </summary>
        public void OpenConfiguration(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            XDocument xml = HelpLoadXML.ReadSettingsToXElement(filePath);
            if (xml == null)
            {
                return;
            }

            SwiftDevice device = HelpLoadXML.ReadDevice(xml);
            if (device == null)
            {
                ConfigurationTabView configurationView = m_model.OpenConfigFromSxml(filePath, true);
                if (configurationView == null)
                {
                    MessageBoxManager.ShowError(Res._msg_FileCanNotBeOpened.FormatString(filePath));
                    return;
                }
                AddTab(configurationView, tabHeader(configurationView.Device, filePath));
                return;
            }

            SwiftElConfiguration elConfiguration = xml.Descendants("SwiftElConfiguration").Any() ? HelpLoadXML.ReadEl(xml) : null;
            SwiftConfiguratorInfo info = SwiftElConfiguration.CreateConfiguratorInfo();
            info.FileName = Path.GetFileName(filePath);
            if (elConfiguration == null && device.SupportEventLogic != null)
            {
                elConfiguration = HelpLoadXML.CreateNewElConfiguration(out info);
            }

            var view = new ConfigurationTabView(device, elConfiguration, info) { ConfigurationFilePath = filePath };
            AddTab(view, tabHeader(device, filePath));
        }

        /// <summary>
        /// Saves the device and event logic of the tab as a .swr file.
        /// </summary>
        public void SaveConfiguration(ConfigurationTabView tab, string filePath)
        {
            HelpLoadXML.SavesSwr(filePath, tab.ViewModel.ElConfiguration, tab.Device, tab.ViewModel.ConfiguratorInfo ?? SwiftElConfiguration.CreateConfiguratorInfo());
            tab.ConfigurationFilePath = filePath;
        }

        private void OpenConfig_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = HelpLoadXML.AllSupportedFilesExts };
            if (dialog.ShowDialog(this) == true)
            {
                OpenConfiguration(dialog.FileName);
            }
        }

        private void SaveConfig_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTabView tab = activeTabOrWarn();
            if (tab == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(tab.ConfigurationFilePath) || !tab.ConfigurationFilePath.EndsWith(".swr", StringComparison.OrdinalIgnoreCase))
            {
                saveAs(tab);
                return;
            }
            SaveConfiguration(tab, tab.ConfigurationFilePath);
        }

        private void SaveConfigAs_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTabView tab = activeTabOrWarn();
            if (tab != null)
            {
                saveAs(tab);
            }
        }

        private void saveAs(ConfigurationTabView tab)
        {
            var dialog = new SaveFileDialog { Filter = "Configuration files (*.swr)|*.swr", DefaultExt = ".swr" };
            if (dialog.ShowDialog(this) == true)
            {
                SaveConfiguration(tab, dialog.FileName);
                ((TabItem)documents.SelectedItem).Header = tabHeader(tab.Device, dialog.FileName);
            }
        }

        private void Samples_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = HelpLoadXML.AllSupportedFilesExts };
            if (Directory.Exists(UserSettings.SamplesFolderFullName))
            {
                dialog.InitialDirectory = UserSettings.SamplesFolderFullName;
            }
            if (dialog.ShowDialog(this) == true)
            {
                OpenConfiguration(dialog.FileName);
            }
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion

        #region Device

        private void ReadConfig_Click(object sender, RoutedEventArgs e)
        {
            var read = SwiftDeviceReadControl.Execute();
            if (read == null || read.Item1 == null)
            {
                return;
            }
            var view = new ConfigurationTabView(read.Item1.SwiftDevice, read.Item2, read.Item3 ?? SwiftElConfiguration.CreateConfiguratorInfo(), read.Item1.OptionalConnectionData);
            AddTab(view, tabHeader(read.Item1.SwiftDevice, null));
        }

        private void WriteConfig_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTabView tab = activeTabOrWarn();
            if (tab != null)
            {
                SwiftDeviceWriteControl.Execute(tab.Device, tab.ViewModel.ElConfiguration, tab.ViewModel.ConfiguratorInfo?.FileName, tab);
            }
        }

        private void ReadMemory_Click(object sender, RoutedEventArgs e)
        {
            SwiftDevice device = chooseDevice(ChooseDeviceWindowMode.ReadExternalMemory, d => d.SupportExternalMemory != null);
            if (device != null)
            {
                SwiftDeviceReadExtMemControl.Execute(device);
            }
        }

        private void UpdateFirmware_Click(object sender, RoutedEventArgs e)
        {
            SwiftDevice device = chooseDevice(ChooseDeviceWindowMode.UpdateFirmware, d => d.SupportFirmwareUpdate != null);
            if (device != null)
            {
                SwiftDeviceUpdateFwControl.Execute(device);
            }
        }

        private static SwiftDevice chooseDevice(ChooseDeviceWindowMode mode, Predicate<SwiftDevice> predicate)
        {
            try
            {
                return SwiftDeviceOperationControl.GetDeviceAsync(mode, predicate, null, null)?.SwiftDevice;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
            catch (DeviceConnectors.Exceptions.SwiftDeviceConnectorException ex)
            {
                string message = ex.Message;
                HelperException.HandleSwiftDeviceException(ex, ref message);
                MessageBoxManager.ShowError(message);
                return null;
            }
        }

        #endregion

        #region Logic

        private void LogicOpen_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTabView tab = activeTabOrWarn();
            if (tab != null)
            {
                loadLogicFromFile(tab);
            }
        }

        /// <summary>
        /// Saves the event logic of the tab into a folder as Advanced.xml with its ID.xml.
        /// </summary>
        private void LogicSave_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTabView tab = activeTabOrWarn();
            if (tab == null || tab.ViewModel.ElConfiguration == null)
            {
                return;
            }
            var dialog = new WPFFolderBrowserDialog();
            if (dialog.ShowDialog(this) == true)
            {
                var container = new ContainerEventLogic { LogicConfig = tab.ViewModel.ElConfiguration, DeviceInfo = tab.Device };
                m_model.SaveElConfigToXml(dialog.FileName, container, null, null);
            }
        }

        private void WriteLogicFileToDevice_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTabView tab = activeTabOrWarn();
            if (tab != null && loadLogicFromFile(tab))
            {
                SwiftDeviceWriteControl.Execute(tab.Device, tab.ViewModel.ElConfiguration, tab.ViewModel.ConfiguratorInfo?.FileName, tab);
            }
        }

        private static bool loadLogicFromFile(ConfigurationTabView tab)
        {
            var dialog = new OpenFileDialog { Filter = HelpLoadXML.AllSupportedFilesExts };
            if (dialog.ShowDialog() != true)
            {
                return false;
            }
            XDocument xml = HelpLoadXML.ReadSettingsToXElement(dialog.FileName);
            SwiftElConfiguration elConfiguration = xml == null ? null : HelpLoadXML.ReadEl(xml);
            if (elConfiguration == null)
            {
                return false;
            }
            SwiftConfiguratorInfo info = SwiftElConfiguration.CreateConfiguratorInfo();
            info.FileName = Path.GetFileName(dialog.FileName);
            tab.ViewModel.SetNewElConfiguration(elConfiguration, info);
            return true;
        }

        #endregion

        #region Service

        private void ReadLogs_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTabView tab = activeTabOrWarn();
            if (tab == null || tab.Device.SupportLogging == null)
            {
                return;
            }
            var dialog = new WPFFolderBrowserDialog();
            if (dialog.ShowDialog(this) == true)
            {
                SwiftDeviceReadLogsControl.Execute(tab.Device, dialog.FileName);
            }
        }

        private void BootMode_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTabView tab = activeTabOrWarn();
            if (tab != null && tab.Device.Client is SwiftObXcmpTcpClient)
            {
                new SwiftDeviceBootModeControl(tab.Device).ShowDialog(this, Res.OB_BootMode);
            }
        }

        private void ResetPassword_Click(object sender, RoutedEventArgs e)
        {
            SwiftDeviceReadControl.Execute(true, Res.txtResetPassword);
        }

        #endregion

        #region Options, language, help

        private void Connections_Click(object sender, RoutedEventArgs e)
        {
            AddTab(new ConfigurationTabView(SettingsSelectItem.Connections), Res.menu_Connection);
        }

        /// <summary>
        /// The advanced mode (firmware of the boot loader through DFU) opens with its password.
        /// </summary>
        private void AdvancedAllow_Click(object sender, RoutedEventArgs e)
        {
            var login = new LoginViewModel();
            var box = new PasswordBox { MinWidth = 200, Margin = new Thickness(12) };
            var window = new Window
            {
                Title = Res.menu_Allow,
                Content = box,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false
            };
            box.KeyDown += (s, args) =>
            {
                if (args.Key == System.Windows.Input.Key.Enter)
                {
                    login.LoginToAdvanceModeCommand.Execute(new PasswordPoint(DateTime.Now.ToString("yyyy-MM-dd"), box));
                    window.Close();
                }
            };
            window.ShowDialog();
            RuntimeSettings.Instance.IsAdvanceMode = login.Ok;
        }

        private void AdvancedDeny_Click(object sender, RoutedEventArgs e)
        {
            RuntimeSettings.Instance.IsAdvanceMode = false;
        }

        private void refreshAdvancedMode()
        {
            miAdvancedAllow.IsEnabled = !RuntimeSettings.Instance.IsAdvanceMode;
            miAdvancedDeny.IsEnabled = RuntimeSettings.Instance.IsAdvanceMode;
        }

        private void Language_Click(object sender, RoutedEventArgs e)
        {
            App.SetLanguage((string)((MenuItem)sender).Tag);
            refreshLanguage();
        }

        private void refreshLanguage()
        {
            miEnglish.IsChecked = !string.Equals(UserSettings.Language, "ru", StringComparison.OrdinalIgnoreCase);
            miRussian.IsChecked = !miEnglish.IsChecked;
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            new AboutBoxView().ShowDialog();
        }

        #endregion

        #pragma warning disable 612, 618
        private void busyIndicator_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                busyOverlay.Visibility = SwiftBusyIndicatorManager.Instance.IsBusy ? Visibility.Visible : Visibility.Collapsed;
                busyTitle.Text = SwiftBusyIndicatorManager.Instance.BusyIndicatorTitle;
                busyProgress.Value = SwiftBusyIndicatorManager.Instance.BusyIndicatorProgress;
            }));
        }
        #pragma warning restore 612, 618
    }
}

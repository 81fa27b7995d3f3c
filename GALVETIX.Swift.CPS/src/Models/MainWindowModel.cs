/*
 * Moves device configurations between XML files, connected devices and the user: it loads a
 * DeviceConfiguration from a file or reads one from a device and wraps it in a
 * ConfigurationTabView, dumps a device's external memory to a user-chosen file, and writes Event
 * Logic configurations as XML files with an ID.xml descriptor beside them. Failures are not thrown
 * to the caller; they are shown through SwiftMessageBoxManager, written to Logger, and signalled
 * by a null result or an early return. OpenConfigFromSxml gets its stream from
 * OpenFileInFileReader, which has already reported any open error. Device reads go through
 * SwiftDeviceConnectorProxy, and UI work from other threads is sent through
 * Application.Current.Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Linq;
using System.IO;
using Microsoft.Win32;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectorExceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.EL.Objects;
using System.Windows.Threading;
using GALVETIX.Swift.MessageBox;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.Security;

namespace GALVETIX.Swift.CPS.Models
{
    public class MainWindowModel
    {
        /// <summary>
        /// Open configuration file from XML
        /// </summary>
        public ConfigurationTabView OpenConfigFromSxml(string configFilePath, bool silent = false)
        {
            // A null or empty path returns null at once and shows no message, even when silent is
            // false.
            if (string.IsNullOrEmpty(configFilePath))
            {
                return null;
            }

            ConfigurationTabView configurationTabView;
            // OpenFileInFileReader has already shown and logged any open failure unless silent is
            // set, so a null reader here just ends the call. The using block disposes the reader
            // on every exit, including the returns inside the try.
            using (var fileReader = OpenFileInFileReader(configFilePath, silent))
            {
                if (fileReader == null)
                {
                    return null;
                }

                try
                {
                    // XmlSerializer.Deserialize wraps XML that does not match DeviceConfiguration
                    // in an InvalidOperationException, which the catch below turns into an error
                    // box.
                    XmlSerializer configurationSerializer = new XmlSerializer(typeof(DeviceConfiguration));
                    DeviceConfiguration loadedConfiguration =
                        configurationSerializer.Deserialize(fileReader) as DeviceConfiguration;

                    // A tab opened from a file has no connected device and always uses window
                    // index 0.
                    // The tab shows the configuration through a device of its kind that is not connected.
                    SwiftDevice device = SwiftDevice.Create(new Backbone.Devices.SwiftDeviceInfo { DeviceUid = loadedConfiguration.DeviceInformation.DeviceUid, FirmwareId = loadedConfiguration.DeviceInformation.FirmwareId });
                    // The configuration is set on the device before the tab is built, so the tab
                    // is built from a device that already holds the loaded values.
                    device.Configuration = loadedConfiguration;
                    // The two null arguments match the ones ReadConfigurationFromDevice passes.
                    // The file path is kept on the tab.
                    configurationTabView = new ConfigurationTabView(device, null, null) { ConfigurationFilePath = configFilePath };
                }
                catch (InvalidOperationException ex)
                {
                    // Only InvalidOperationException is caught here. Any other exception type
                    // leaves this method, and the reader is still disposed.
                    SwiftMessageBoxManager.ShowMessageBox(ex.Message, SwiftMessageBoxType.Error,
                        Resources._msg_Title_Error);
                    return null;
                }
            }

            return configurationTabView;
        }

        /// <summary>
        /// Get configuration from device
        /// </summary>
        public ConfigurationTabView ReadConfigurationFromDevice(out string deviceConnectionInterface, int activeWindow, SwiftDevice deviceToReadConfig)
        {
            // An out parameter must be set on every path. The empty string is what callers get on
            // every early null return.
            deviceConnectionInterface = string.Empty;
            DeviceConfiguration receivedConfiguration = null;

            // A configurable device gets a full read through the proxy. Any other device gets a
            // placeholder UnknownDeviceConfiguration that holds only its device information, and
            // it is accepted only if it supports event logic.
            if (SwiftDeviceConnectorProxy.IsConfigurable(deviceToReadConfig.DeviceInfo.DeviceUid))
            {
                try
                {
                    receivedConfiguration =
                        SwiftDeviceConnectorProxy.ReadConfiguration(deviceToReadConfig);

                    // A read that returns null counts as a failure: the user is told and no tab is
                    // built.
                    if (receivedConfiguration == null)
                    {
                        SwiftMessageBoxManager.ShowMessageBox(Resources._msg_FailedToReadConfiguration,
                            SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                        return null;
                    }
                }
                catch (SwiftDeviceNotSupportConfigurationsException ex)
                {
                    // An unsupported-configuration error is logged as a warning and any other
                    // error as an error. In both cases the raw exception text is shown, then a
                    // localized error box, and null is returned.
                    Logger.WriteWarning("An attempt to read configuration from device that not supported it.", ex);
                    // Dispatcher.Invoke shows the box on the UI thread because this method may run
                    // off it, as the CheckAccess test further down allows.
                    Application.Current.Dispatcher.Invoke(() => MessageBox.MessageBox.Show(ex.Message));
                    
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_DeviceNotSupportConfiguration,
                        SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("An SwiftDeviceConnector threw an exception while reading a configuration.",
                                        ex);
                    Application.Current.Dispatcher.Invoke(() => MessageBox.MessageBox.Show(ex.Message));
                    
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_FailedToReadConfiguration,
                        SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    return null;
                }

            }
            else
            {
                // The placeholder carries only the information taken from the device's DeviceInfo,
                // so the tab can still show which device it is.
                receivedConfiguration = new UnknownDeviceConfiguration();
                var info = DeviceInformation.GetDeviceInfo(deviceToReadConfig.DeviceInfo);
                receivedConfiguration.DeviceInformation = info;
                // If event logic is not supported the method returns here, before the placeholder
                // is assigned to the device, so the device's Configuration is left unchanged.
                if (!SwiftDeviceConnectorProxy.EvenLogicSupported(deviceToReadConfig.DeviceInfo.DeviceUid))
                {
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_DeviceNotSupportConfiguration, SwiftMessageBoxType.Warning, Resources._msg_Title_Warning);
                    return null;
                }
            }

            string interfaceName = deviceToReadConfig.Connection.ToString();
            var swiftIpGateInterface = deviceToReadConfig.Connection as GALVETIX.Swift.DeviceConnectors.SystemInterfaces.SwiftIpConnection;
            if (swiftIpGateInterface != null)
            {
                deviceConnectionInterface = @"LAN (" + swiftIpGateInterface.Address + @")";
            }

            else if (interfaceName.Contains(@"Serial"))
            {
                // The search ignores case, and Substring keeps everything to the end of the text.
                // For example, "Serial com3 (x)" becomes "USB (com3 (x))". If no COM is found, the
                // label stays empty.
                int portIndex = interfaceName.IndexOf(@"COM", System.StringComparison.OrdinalIgnoreCase);
                if (portIndex >= 0)
                {
                    string COM = interfaceName.Substring(portIndex);
                    deviceConnectionInterface = "USB (" + COM + ")";
                }
            }
            else
            {
                deviceConnectionInterface = "USB";
            }

            ConfigurationTabView tab = null;
            // This sets the configuration on the caller's own device object, not on a copy.
            deviceToReadConfig.Configuration = receivedConfiguration;
            // The tab is always built on the dispatcher thread. Invoke is synchronous, so tab is
            // assigned before the return below.
            if (Application.Current.Dispatcher.CheckAccess())
            {
                tab = new ConfigurationTabView(deviceToReadConfig, null, null);
            }
            else
            {
                Application.Current.Dispatcher.Invoke(() => { tab = new ConfigurationTabView(deviceToReadConfig, null, null); });
            }
            return tab;
        }

        public byte[] ReadExternalMemoryToFile(SwiftDevice deviceToReadMem)
        {
            byte[] externalMemory = null;
            // Reading and saving run asynchronously. DoWork reads on a worker thread,
            // ProgressChanged updates the busy indicator, and RunWorkerCompleted shows the save
            // dialog and the result messages.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                // The busy indicator is switched on from inside DoWork. Every completion path
                // below switches it off again.
                SwiftBusyIndicatorManager.Instance.IsBusy = true;
                SwiftBusyIndicatorManager.Instance.BusyIndicatorTitle = Resources._msg_ReadingMemory.FormatString(deviceToReadMem.Connection);

                try
                {
                    // Progress events are turned into a percentage as Progress*100/ProgressMax.
                    // For example, 512 of 2048 reports 25.
                    var progress = new Progress<SwiftProgressEventArgs>();
                    progress.ProgressChanged += (s, e) => worker.ReportProgress((int)((e.Progress * 100) / e.ProgressMax));
                    // Result is set only when the read succeeds. When a caught exception occurs,
                    // Result stays null, so the completion handler skips saving and only clears
                    // the busy state.
                    args.Result = SwiftDeviceConnectorProxy.ReadExternalMemory(deviceToReadMem, progress);
                }
                catch (SwiftDeviceConnectorNotOpenedException)
                {
                    // The caught exceptions are reported inside DoWork through the dispatcher,
                    // because DoWork does not run on the UI thread.
                    Application.Current.Dispatcher.Invoke(
                        () =>
                        SwiftMessageBoxManager.ShowMessageBox(Resources._msg_FailedToConnectWithDevice,
                                                                  SwiftMessageBoxType.Error, Resources._msg_Title_Error));
                }
                catch (Exception ex)
                {
                    Logger.WriteError("An SwiftDeviceConnector threw an exception while reading an external memory of device.", ex);
                    Application.Current.Dispatcher.Invoke(
                        () =>
                        SwiftMessageBoxManager.ShowMessageBox(Resources._msg_FailedToReadExternalMemory,
                                                                    SwiftMessageBoxType.Error, Resources._msg_Title_Error));
                }
            };

            // ReportProgress is called with one argument, so UserState is null and only the
            // percentage changes. The title set in DoWork stays.
            worker.ProgressChanged += (sender, args) =>
            {
                if (args.UserState != null)
                    SwiftBusyIndicatorManager.Instance.BusyIndicatorTitle = args.UserState.ToString();
                SwiftBusyIndicatorManager.Instance.BusyIndicatorProgress = args.ProgressPercentage;
            };

            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (args.Error != null)
                {
                    Application.Current.Dispatcher.Invoke(
                              () => SwiftMessageBoxManager.ShowMessageBox(Resources._msg_FailedToEraseMemoryOfDevice, SwiftMessageBoxType.Error, Resources._msg_Title_Error));
                    Logger.WriteWarning(args.Error.Message);
                    SwiftBusyIndicatorManager.Instance.IsBusy = false;

                    worker.Dispose();
                    return;
                }

                // A null Result means the read failed and DoWork has already reported it, so only
                // the cleanup at the end runs.
                if (args.Result != null)
                {
                    externalMemory = (byte[])args.Result;
                    // The busy indicator is cleared before the save dialog opens.
                    SwiftBusyIndicatorManager.Instance.IsBusy = false;
                    if (externalMemory != null)
                    {
                        string filePath = string.Empty;
                        bool saveSuccessful = false;
                        // The dialog reopens after each failed write so the user can pick another
                        // path. Cancelling breaks out with saveSuccessful still false, so no
                        // success message appears.
                        do
                        {
                            try
                            {
                                SaveFileDialog dialog = new SaveFileDialog { Filter = "Binary file (*.dump)|*.dump" };

                                var dialogResult = dialog.ShowDialog();

                                if (dialogResult != true)
                                {
                                    break;//cancelled
                                }
                                filePath = dialog.FileName;
                                File.WriteAllBytes(dialog.FileName, externalMemory);
                                saveSuccessful = true;
                            }
                            catch (Exception ex)
                            {
                                const string operationName = "Read external memory";

                                // UnauthorizedAccessException - if target directory is read-only.
                                // SecurityException - if user doesn't have write permissions (SW-1224)
                                if (ex is UnauthorizedAccessException || ex is SecurityException)
                                {
                                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_NoPermissionsToDirectoryWriting, SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                                    Logger.WriteWarning(string.Format("An accessibility exception occurred when trying to {0}.", operationName), ex);
                                }

                                else if (ex is DirectoryNotFoundException)
                                {
                                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_DirectoryNotFound,
                                    SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                                    Logger.WriteError(string.Format("DirectoryNotFoundException occurred when trying to {0}.", operationName), ex);
                                }

                                else if (ex is PathTooLongException)
                                {
                                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_PathTooLong,
                                    SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                                    Logger.WriteWarning(string.Format("PathTooLongException occurred when trying to {0}.", operationName), ex);
                                }

                                else if (ex is IOException)
                                {
                                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_InvalidSymbolsInFilePath,
                                    SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                                    Logger.WriteError(string.Format("IOException occurred when trying to {0}.", operationName), ex);
                                }
                            }
                        } while (!saveSuccessful);
                        // filePath holds the name just written, and it is shown in the success
                        // message.
                        if (saveSuccessful)
                            Application.Current.Dispatcher.Invoke(
                                () =>
                                SwiftMessageBoxManager.ShowMessageBox(
                                    Resources._msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFile.FormatString(filePath),
                                    SwiftMessageBoxType.Information, Resources._msg_Title_Information));
                    }
                    else
                        Application.Current.Dispatcher.Invoke(
                                () => SwiftMessageBoxManager.ShowMessageBox(Resources._msg_FailedToReadExternalMemory, SwiftMessageBoxType.Error, Resources._msg_Title_Error));
                }
                SwiftBusyIndicatorManager.Instance.IsBusy = false;
                worker.Dispose();
            };
            // WorkerReportsProgress must be true before the worker runs; otherwise the
            // ReportProgress call inside DoWork throws InvalidOperationException.
            worker.WorkerReportsProgress = true;
            worker.RunWorkerAsync();
            worker.WorkerSupportsCancellation = true;

            return externalMemory;
        }

        /// <summary>
        /// Save EL configuration to file
        /// </summary>
        public void SaveElConfigToXml(string filePath, ContainerEventLogic elConfiguration, DeviceConfiguration info, SwiftConfiguratorInfo configuratorInfo)
        {
            // A null or empty path does nothing and shows no message.
            if (!String.IsNullOrEmpty(filePath))
            {
                try
                {
                    
                    // The path works in one of two modes. A path ending in ".swr" is a single
                    // target file. Any other path is treated as a folder, and the files found for
                    // it are deleted before new ones are written.
                    if (!filePath.TrimEnd().EndsWith(".swr") )
                    {
                        if (Directory.Exists(Path.GetDirectoryName(filePath)))
                        {
                            var allFiles = Directory.GetFiles(filePath);

                            if (allFiles.Length != 0)
                            {
                                foreach (var file in allFiles)
                                    File.Delete(file);
                            }
                        }
                    }
                    else
                    {
                        // This creates or overwrites the .swr file with an XML declaration and an
                        // empty root/Main skeleton before any content is saved.
                        XmlDocument doc = new XmlDocument();
                        XmlNode docNode = doc.CreateXmlDeclaration(@"1.0", @"UTF-8", null);
                        doc.AppendChild(docNode);
                        XmlNode rootnode = doc.CreateElement(@"root");
                        doc.AppendChild(rootnode);
                        var data = doc.CreateElement(@"Main");
                        rootnode.AppendChild(data);
                        doc.Save(filePath);
                    }
                    // Only one branch runs, in this priority: no EL configuration saves only the
                    // general device information; a supplied device configuration saves through
                    // SavesSwr; otherwise the rule configuration is saved, and failing that the
                    // logic configuration. Each branch returns or ends the method.
                    if (elConfiguration == null)
                    {
                        HelpLoadXML.SaveDeviceIndoGeneral(filePath, info);
                        return;
                    }

                    if (info != null)
                    {
                        // This attaches info to the caller's ContainerEventLogic, changing that
                        // object, before SavesSwr writes it.
                        elConfiguration.DeviceInfo.Configuration = info;
                        HelpLoadXML.SavesSwr(filePath, elConfiguration.LogicConfig, elConfiguration.DeviceInfo, configuratorInfo);
                        return;
                    }
                    if (elConfiguration.RuleConfig != null)
                    {
                        XmlSerializer ruleSerial = new XmlSerializer(typeof(Root));
                        XmlSerializer infoSerial = new XmlSerializer(typeof(SwiftConfiguratorInfo));

                        // In folder mode, Rules.swr is appended. For example, "C:\out" becomes
                        // "C:\out\Rules.swr", and the descriptor then goes to "C:\out\ID.xml". A
                        // path such as "C:\out\x.swr" writes the rules into x.swr and the
                        // descriptor into "C:\out\ID.xml".
                        if (!filePath.EndsWith(".swr"))
                        {
                            filePath += "\\Rules.swr";

                        }

                        using (StreamWriter writer = new StreamWriter(filePath))
                            ruleSerial.Serialize(writer, elConfiguration.RuleConfig);

                        // The ID.xml descriptor records this application's assembly name and
                        // version together with the rules file name.
                        var configInfo = new SwiftConfiguratorInfo();
                        AssemblyName appName = typeof(App).Assembly.GetName();
                        configInfo.ConfiguratorVersion = new AssemblyVersion(appName.Version);
                        configInfo.ApplicationName = appName.Name;
                        configInfo.FileName = "Rules.swr";

                        if (filePath.EndsWith(".swr"))
                        {
                            filePath = Path.GetDirectoryName(filePath) + "\\ID.xml";
                        }
                        else
                        {
                            filePath += "\\ID.xml";
                        }

                        using (var writer = new StreamWriter(filePath))
                            infoSerial.Serialize(writer, configInfo);

                        return;
                    }

                    if (elConfiguration.LogicConfig != null)
                    {
                        // The logic file name is added by plain string concatenation, so a name
                        // supplied through configuratorInfo must begin with a path separator to
                        // land inside the folder. The default "\Advanced.xml" turns "C:\out" into
                        // "C:\out\Advanced.xml".
                        var logicFileName = configuratorInfo != null && !string.IsNullOrEmpty(configuratorInfo.FileName)
                            ? configuratorInfo.FileName
                            : @"\Advanced.xml";
                        XmlSerializer logicSerial = new XmlSerializer(typeof(SwiftElConfiguration));

                        if (filePath.EndsWith(".swr") )
                        {

                            filePath = Path.GetDirectoryName(filePath) + logicFileName;

                        }
                        else
                        {
                            filePath += logicFileName;
                        }
                        using (StreamWriter writer = new StreamWriter(filePath))
                            logicSerial.Serialize(writer, elConfiguration.LogicConfig);

                        var infoSerial = new XmlSerializer(typeof(SwiftConfiguratorInfo));

                        var configInfo = new SwiftConfiguratorInfo();
                        var appConfiguratorName = typeof(App).Assembly.GetName();
                        configInfo.ConfiguratorVersion = new AssemblyVersion(appConfiguratorName.Version);
                        configInfo.ApplicationName = appConfiguratorName.Name;
                        configInfo.FileName = logicFileName;

                        // AdditionalInfo also records the name and version of the assembly that
                        // defines SwiftElConfiguration, next to the configurator's own.
                        var elName = typeof(SwiftElConfiguration).Assembly.GetName();

                        configInfo.AdditionalInfo = new List<SwiftConfiguratorInfo>()
                            {
                                new SwiftConfiguratorInfo()
                                    {
                                        ApplicationName = elName.Name,
                                        ConfiguratorVersion = new AssemblyVersion(elName.Version)
                                    }
                            };

                        // ID.xml is placed in the same folder as the logic file that was just
                        // written.
                        filePath = Path.GetDirectoryName(filePath) + "\\ID.xml";

                        using (var writer = new StreamWriter(filePath))
                            infoSerial.Serialize(writer, configInfo);
                    }
                }
                catch (Exception ex)
                {
                    // As in the dump-saving loop, the IOException subtypes are tested before
                    // IOException itself. Anything unmatched shows the raw exception message and
                    // is logged as an error.
                    if (ex is UnauthorizedAccessException || ex is SecurityException)
                    {
                        SwiftMessageBoxManager.ShowMessageBox(Resources._msg_NoPermissionsToDirectoryWriting, SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                        Logger.WriteWarning("An accessibility exception occurred when trying to save Event Logic configuration.", ex);
                    }
                    else if (ex is DirectoryNotFoundException)
                    {
                        SwiftMessageBoxManager.ShowMessageBox(Resources._msg_DirectoryNotFound,
                        SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                        Logger.WriteError("DirectoryNotFoundException occurred when trying to save Event Logic configuration.", ex);
                    }
                    else if (ex is PathTooLongException)
                    {
                        SwiftMessageBoxManager.ShowMessageBox(Resources._msg_PathTooLong,
                        SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                        Logger.WriteWarning("PathTooLongException occurred when trying to save Event Logic configuration.", ex);
                    }
                    else if (ex is IOException)
                    {
                        SwiftMessageBoxManager.ShowMessageBox(Resources._msg_InvalidSymbolsInFilePath,
                        SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                        Logger.WriteError("IOException occurred when trying to save Event Logic configuration.", ex);
                    }
                    else
                    {
                        SwiftMessageBoxManager.ShowMessageBox(ex.Message, SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                        Logger.WriteError("Exception occurred in SaveElConfigToXml method", ex);
                    }
                }
            }
        }
        private bool CheckFilePath(string filePath, string operationName)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            try
            {
                File.Create(filePath).Close();
            }
            catch (Exception ex)
            {
                // UnauthorizedAccessException - if target directory is read-only.
                // SecurityException - if user doesn't have write permissions (SW-1224)
                if (ex is UnauthorizedAccessException || ex is SecurityException)
                {
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_NoPermissionsToDirectoryWriting, SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    Logger.WriteWarning(string.Format("An accessibility exception occurred when trying to {0}.", operationName), ex);
                    return false;
                }

                if (ex is DirectoryNotFoundException)
                {
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_DirectoryNotFound,
                    SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    Logger.WriteError(string.Format("DirectoryNotFoundException occurred when trying to {0}.", operationName), ex);
                    return false;
                }

                if (ex is PathTooLongException)
                {
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_PathTooLong,
                    SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    Logger.WriteWarning(string.Format("PathTooLongException occurred when trying to {0}.", operationName), ex);
                    return false;
                }
                if (ex is IOException)
                {
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_InvalidSymbolsInFilePath,
                    SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    Logger.WriteError(string.Format("IOException occurred when trying to {0}.", operationName), ex);
                    return false;
                }

                SwiftMessageBoxManager.ShowMessageBox(ex.Message, SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                Logger.WriteError(string.Format("Exception occurred when trying to {0}.", operationName), ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Open file with the help of file reader and
        /// process possible exceptions
        /// </summary>
        private StreamReader OpenFileInFileReader(string filePath, bool silent = false)
        {
            // On success the caller owns the returned StreamReader and must dispose it, as
            // OpenConfigFromSxml does with using.
            try
            {
                return new StreamReader(filePath);
            }
            catch (Exception ex)
            {
                // Silent mode suppresses both the message box and the log entry and just returns
                // null.
                if (silent)
                {
                    return null;
                }

                // DirectoryNotFoundException is tested before IOException because it derives from
                // it. A missing file, which raises FileNotFoundException (also an IOException),
                // gets the "file can not be opened" message with the path.
                if (ex is DirectoryNotFoundException)
                {
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_DirectoryNotFound,
                    SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    Logger.WriteError("DirectoryNotFoundException occurred when trying to open configuration.", ex);
                }
                else if (ex is IOException)
                {
                    SwiftMessageBoxManager.ShowMessageBox(Resources._msg_FileCanNotBeOpened.FormatString(filePath),
                    SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    Logger.WriteError("IOException occurred when trying to open configuration.", ex);
                }
                else
                {
                    // Exceptions that are not IOExceptions, such as access or invalid-path errors,
                    // show their raw message.
                    SwiftMessageBoxManager.ShowMessageBox(ex.Message, SwiftMessageBoxType.Error, Resources._msg_Title_Error);
                    Logger.WriteError("Exception occurred in OpenFileInFileReader method.", ex);
                }
            }

            // Only reached after a caught exception, so null always means the open failed.
            return null;
        }
    }
}

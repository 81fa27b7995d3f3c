/*
 * Runs firmware updates inside a BackgroundWorker for the devices the user selected. It closes the
 * selection window, then builds a queue of (device, firmware, bootloader) tasks and processes them
 * one at a time. For each task it reports progress and the device's display name to the worker.
 * DP2400 devices get a combined firmware-and-bootloader update; all other devices get a
 * firmware-only update. args.Result holds only the result of the last update call made.
 * GetInterface and GetTypeDevice return values from the last task processed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.MessageBox;
using Res = GALVETIX.Swift.CPS.Properties.Resources;

namespace GALVETIX.Swift.CPS.Models
{
    public class UpdateFirmwareWindowModel
    {
        /// <summary>
        /// Holds the connection of the device currently or most recently processed, and is
        /// overwritten for each task.
        /// </summary>
        private SwiftConnection s_wiftInterface;
        /// <summary>
        /// Holds the description name taken from the DeviceDescriptionAttribute. It keeps the
        /// previous value when a device's enum member has no such attribute.
        /// </summary>
        private string deviceType = string.Empty;

        public string GetTypeDevice()
        {
            return deviceType;
        }

        public SwiftConnection GetInterface()
        {
            return s_wiftInterface;
        }

        public void UpdateFirmwareOnDevices(IEnumerable<UpdateFirmwareWindowUIModel> selectedModels, BackgroundWorker worker, Window updateFirmwareWindow, DoWorkEventArgs args)
        {
            // The window is closed through the dispatcher because this code runs on the worker
            // thread. The window object is still used later as a binding target to look up device
            // names.
            Application.Current.Dispatcher.Invoke(updateFirmwareWindow.Close);
            var updateFirmwareTasks = FormUpdateFirmwareTasks(selectedModels);

            var progress = new Progress<SwiftProgressEventArgs>();
            while (updateFirmwareTasks.Count > 0)
            {
                var updateFirmwareTask = updateFirmwareTasks.Dequeue();
                progress.ProgressChanged += delegate(object sender, SwiftProgressEventArgs e)
                {
                    try
                    {
                        // Progress is converted to a percentage, for example 30 of 120 gives 25.
                        // Any exception from ReportProgress is swallowed.
                        worker.ReportProgress((int)(e.Progress*100/e.ProgressMax));
                    }
                    catch (Exception)
                    {               
                    }
                                                              
                };
                
                s_wiftInterface = updateFirmwareTask.Item1.Connection;

                // Finds the SwiftDeviceID member whose name matches the device's DeviceUid, so its
                // DeviceDescriptionAttribute can be read.
                var memInfo = typeof(SwiftDeviceID).GetMember(updateFirmwareTask.Item1.DeviceInfo.DeviceUid.ToString());
                if (memInfo.Length > 0)
                {
                    var attrs = memInfo[0].GetCustomAttributes(typeof(Backbone.Attributes.DeviceDescriptionAttribute), false);
                    if (attrs.Length > 0)
                        deviceType = ((Backbone.Attributes.DeviceDescriptionAttribute)attrs[0]).NameValue;
                }

                var nameDevice = "";

                if (updateFirmwareTask.Item1.DeviceInfo.DeviceUid != null)
                {
                    // Builds the type name "GALVETIX.Swift.CPS.Properties.Bindings." followed by
                    // the DeviceUid. Type.GetType returns null when no such type is found, and in
                    // that case nameDevice stays empty.
                    Type newType = Type.GetType("GALVETIX.Swift.CPS.Properties.Bindings." + updateFirmwareTask.Item1.DeviceInfo.DeviceUid);              
                    if (newType != null)
                    {
                        // The binding extension is bound to the window's Tag property, and the Tag
                        // is then read to get the device's display name. Both steps run through
                        // the dispatcher because the window belongs to the UI thread.
                        var toExtension = Activator.CreateInstance(newType) as Properties.ResourcesBindingExtension;

                        if (toExtension != null)
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                toExtension.SetBinding(updateFirmwareWindow, FrameworkElement.TagProperty);
                                if (updateFirmwareWindow.Tag != null)
                                    nameDevice = updateFirmwareWindow.Tag.ToString();
                            });   
                    }
                }

                // Progress is reset to 0, and the status message names the device being updated.
                worker.ReportProgress(0, string.Format(Res._msg_FirmwareUpdatingOn, nameDevice));

                if (updateFirmwareTask.Item1.DeviceInfo.DeviceUid == SwiftDeviceID.DP2400)
                {
                    // When no bootloader was found, an error box is shown and this device is
                    // skipped, leaving args.Result unchanged.
                    if (updateFirmwareTask.Item3 == null)
                    {
                        string msgBoxMessage = Res._msg_FailedToFindNeededBootloader.FormatString(updateFirmwareTask.Item1.Connection);
                        Application.Current.Dispatcher.Invoke(() => SwiftMessageBoxManager.ShowMessageBox(msgBoxMessage, SwiftMessageBoxType.Error, Res._msg_Title_Error, SwiftMessageBoxButtons.OnlyOK));
                    }
                    else
                    {
                        args.Result = SwiftDeviceConnectorProxy.UpdateFirmwareAndBootloader(updateFirmwareTask.Item1,
                            updateFirmwareTask.Item2, updateFirmwareTask.Item3, progress);
                    }
                }
                else
                {
                    // All devices other than DP2400 get a firmware-only update. Any bootloader
                    // found for them is ignored.
                    args.Result = SwiftDeviceConnectorProxy.UpdateFirmware(updateFirmwareTask.Item1,
                        updateFirmwareTask.Item2, progress);
                }
            }
        }

        /// <summary>
        /// Builds a FIFO queue in selection order. Models without a selected firmware or a firmware
        /// id are skipped. The bootloader from FindBootloader may be null; that is checked only for
        /// DP2400 devices.
        /// </summary>
        private Queue<Tuple<SwiftDevice, SwiftFirmware, SwiftFirmware>> FormUpdateFirmwareTasks(
            IEnumerable<UpdateFirmwareWindowUIModel> selectedModels)
        {
            var updateFirmwareTasks = new Queue<Tuple<SwiftDevice, SwiftFirmware, SwiftFirmware>>();
            foreach (var model in selectedModels)
            {
                if (model.SelectedFirmware != null && model.SelectedFirmware.FirmwareId != null)
                {
                    var bootloader = SwiftDeviceConnectorProxy.FindBootloader(model.SelectedFirmware.DeviceUid,
                            model.SelectedFirmware.FirmwareId);
                    updateFirmwareTasks.Enqueue(new Tuple<SwiftDevice, SwiftFirmware, SwiftFirmware>(model.ConnectionInterface, model.SelectedFirmware,
                        bootloader));

                }
            }
            return updateFirmwareTasks;
        }
    }
}

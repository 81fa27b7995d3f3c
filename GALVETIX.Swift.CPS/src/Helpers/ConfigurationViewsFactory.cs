/*
 * Builds the settings pages for a device as two parallel lists: one of content controls and one of
 * tree view items. Both methods test the same conditions in the same order, so entry i of one list
 * belongs to entry i of the other. Device information always comes first and the service page
 * always comes last. Pages that depend on the configuration are added only when a configuration is
 * supplied.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Views.ConfigurationViews;
using GALVETIX.Swift.CPS.Views.ServiceViews;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Helpers
{
    public static class ConfigurationViewsFactory
    {
        /// <summary>
        /// With a null configuration and a device whose SupportLicensing and SupportStoredAudio are
        /// both null, the result has two entries: DeviceInformationView and ServiceCtrl.
        /// </summary>
        public static List<UserControl> GetConfigurationControls(SwiftDevice device, DeviceConfiguration configuration)
        {
            var controls = new List<UserControl> { new DeviceInformationView(device) };

            // Dereferences device, so a null device throws here.
            if (device.SupportLicensing != null)
                controls.Add(new LicenseSettingsView(device));

            // A null configuration skips every configuration-driven page, leaving only the
            // device-driven pages.
            if (configuration != null)
            {
                if (configuration.AudioSettingsVisible)
                    controls.Add(new AudioSettingView(device, configuration.AudioSettings));

                if (configuration.GpioSettingsVisible)
                    controls.Add(new PinsSettingView(device, configuration.GpioSettings));

                if (configuration.GPRSSettingsVisible)
                    controls.Add(new GPRSSettingView(configuration.GPRSSettings));

                if (configuration.GSMSettingsVisible)
                    controls.Add(new GSMSettingsView(configuration.GSMSettings));

                if (configuration.NrfSettingsVisible)
                    controls.Add(new NrfSettingsView(configuration.NrfSettings));

                // NrfSettingsView is used for two separate settings objects, so it can appear
                // twice in the list.
                if (configuration.MainNrfSettingsVisible)
                    controls.Add(new NrfSettingsView(configuration.MainNrfSettings));

                if (configuration.RS232SettingsVisible)
                    controls.Add(new RS232SettingView(configuration.RS232Settings));

                if (configuration.NetworkSettingsVisible)
                    controls.Add(new NetworkSettingsView(configuration.NetworkSettings));
            }

            // The voice recording control receives null as its second argument.
            if (device.SupportStoredAudio != null)
                controls.Add(new VoiceRecordingCtrl(device, null));

            controls.Add(new ServiceCtrl(device));

            return controls;
        }

        /// <summary>
        /// Must stay in step with GetConfigurationControls; adding, removing or reordering a page
        /// in one method without the other misaligns the two lists.
        /// </summary>
        public static List<TreeViewItem> GetConfigurationTreeViews(SwiftDevice device, DeviceConfiguration configuration)
        {
            var controls = new List<TreeViewItem> { DeviceInformationView.GeTreeViewItem() };

            if (device.SupportLicensing != null)
                controls.Add(LicenseSettingsView.GeTreeViewItem());

            if (configuration != null)
            {
                if (configuration.AudioSettingsVisible)
                    controls.Add(AudioSettingView.GeTreeViewItem());

                if (configuration.GpioSettingsVisible)
                    controls.Add(PinsSettingView.GeTreeViewItem());

                if (configuration.GPRSSettingsVisible)
                    controls.Add(GPRSSettingView.GeTreeViewItem());

                if (configuration.GSMSettingsVisible)
                    controls.Add(GSMSettingsView.GeTreeViewItem());

                if (configuration.NrfSettingsVisible)
                    controls.Add(NrfSettingsView.GeTreeViewItem());

                // Matches the second NrfSettingsView entry above, so the NRF tree item can also
                // appear twice.
                if (configuration.MainNrfSettingsVisible)
                    controls.Add(NrfSettingsView.GeTreeViewItem());

                if (configuration.RS232SettingsVisible)
                    controls.Add(RS232SettingView.GeTreeViewItem());

                if (configuration.NetworkSettingsVisible)
                    controls.Add(NetworkSettingsView.GeTreeViewItem());
            }

            if (device.SupportStoredAudio != null)
                controls.Add(VoiceRecordingCtrl.GetTreeViewItem());

            controls.Add(ServiceCtrl.GeTreeViewItem());

            return controls;
        }
    }
}

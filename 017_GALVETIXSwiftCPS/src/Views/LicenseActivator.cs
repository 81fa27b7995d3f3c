using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.SLM.ActivationServiceCaller;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// Activates the licensed products of a licence key on the device: the activation service
    /// answers with the device information to write into the device, which is then confirmed.
    /// What the service refuses is reported and nothing is written.
    /// </summary>
    public class LicenseActivator : Window
    {
        private readonly SwiftDevice m_device;
        private readonly TextBox m_key = new TextBox { MinWidth = 300 };
        private readonly Button m_activate = new Button { MinWidth = 100, Margin = new Thickness(8, 0, 0, 0) };

        public LicenseActivator(SwiftDevice device)
        {
            m_device = device;
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            new ResourcesBindingExtension { ResourceKey = "LicenseProductActivate" }.SetBinding(this, TitleProperty);
            new ResourcesBindingExtension { ResourceKey = "LicenseProductActivate" }.SetBinding(m_activate, ContentProperty);
            m_activate.Click += async (s, e) => await activate();

            var panel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(10) };
            panel.Children.Add(m_key);
            panel.Children.Add(m_activate);
            Content = panel;
        }

        private async Task activate()
        {
            Guid key;
            if (!Guid.TryParse(m_key.Text.Trim(), out key))
            {
                MessageBoxManager.ShowWarning(GALVETIX.Swift.CPS.Properties.Resources.LicenseNot);
                return;
            }

            m_activate.IsEnabled = false;
            try
            {
                var products = new List<int>
                {
                    DictionaryLicenceDevice.TrackerProduct,
                    DictionaryLicenceDevice.GeoZonesProduct,
                    DictionaryLicenceDevice.SafetyProduct,
                    DictionaryLicenceDevice.DataPortProduct
                };
                byte[] deviceInfo = m_device.DeviceInfo.Serialize();
                bool activated = await Task.Run(() =>
                {
                    using (var activation = new ActivationProductFunctions())
                    {
                        byte[] answer = activation.ActivateProducts(products, deviceInfo, key);
                        if (answer == null || answer.Length == 0)
                        {
                            return false;
                        }
                        m_device.DeviceInfo = m_device.SetDeviceInfo(answer);
                        return activation.ConfirmActivation();
                    }
                });
                MessageBoxManager.ShowInfo(activated ? GALVETIX.Swift.CPS.Properties.Resources.LicenseProductActivate : GALVETIX.Swift.CPS.Properties.Resources.LicenseProductNotActivate);
                if (activated)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("License activation failed.", ex);
                string message = GALVETIX.Swift.CPS.Properties.Resources.LicenseProductNotActivate;
                HelperException.HandleServerException(ex, ref message);
                MessageBoxManager.ShowError(message);
            }
            finally
            {
                m_activate.IsEnabled = true;
            }
        }
    }
}

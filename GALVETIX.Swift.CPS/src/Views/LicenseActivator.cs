using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.SLM.ActivationServiceCaller;
using GALVETIX.SLM.CustomModels.Entities;
using Res = GALVETIX.Swift.CPS.Properties.Resources;
using ActivationServiceProxy = GALVETIX.SLM.ActivationServiceCaller.ActivationServiceProxy;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// Activates products of a licence on the device: the activation service tells the licence of
    /// the key and its products, the user ticks those to activate that the device does not hold
    /// yet, and the service answers with the device information to write into the device, which is
    /// then confirmed. What the service refuses is reported and nothing is written.
    /// </summary>
    public class LicenseActivator : Window
    {
        private readonly SwiftDevice m_device;
        private readonly TextBox m_key = new TextBox { MinWidth = 300 };
        private readonly DataGrid m_products = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, Margin = new Thickness(0, 8, 0, 8), MinHeight = 100 };
        private readonly Button m_activate = new Button { MinWidth = 100, HorizontalAlignment = HorizontalAlignment.Right, IsEnabled = false };
        private License m_license;

        public LicenseActivator(SwiftDevice device)
        {
            m_device = device;
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            text("LicenseProductActivate", this, TitleProperty);

            var check = new Button { MinWidth = 100, Margin = new Thickness(8, 0, 0, 0) };
            text("Check", check, ContentProperty);
            check.Click += async (s, e) => await checkKey();
            text("LicenseProductActivate", m_activate, ContentProperty);
            m_activate.Click += async (s, e) => await activate();

            var activated = new DataGridCheckBoxColumn { Binding = new Binding(nameof(LicenseModel.ProductInLicenseStatus)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged } };
            // Only a product that the device does not hold and the licence has left can be ticked.
            var canActivate = new Style(typeof(CheckBox));
            canActivate.Setters.Add(new Setter(IsEnabledProperty, new Binding(nameof(LicenseModel.ActivatedBefor))));
            activated.ElementStyle = canActivate;
            activated.EditingElementStyle = canActivate;
            m_products.Columns.Add(activated);
            m_products.Columns.Add(column("LicenseInfoPage_ProductDataGridColumn", nameof(LicenseModel.ProductName)));
            m_products.Columns.Add(column("LicenseInfoPage_ProductCodeDataGridColumn", nameof(LicenseModel.ProductCode)));
            m_products.Columns.Add(column("LicenseInfoPage_ProductQuantityDataGridColumn", nameof(LicenseModel.ProductCount)));
            m_products.Columns.Add(column("LicenseInfoPage_ProductRemnantDataGridColumn", nameof(LicenseModel.ProductRemnant)));

            var key = new StackPanel { Orientation = Orientation.Horizontal };
            key.Children.Add(m_key);
            key.Children.Add(check);
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(key);
            panel.Children.Add(m_products);
            panel.Children.Add(m_activate);
            Content = panel;
        }

        private static void text(string resourceKey, DependencyObject target, DependencyProperty property)
        {
            new ResourcesBindingExtension { ResourceKey = resourceKey }.SetBinding(target, property);
        }

        private static DataGridTextColumn column(string headerKey, string path)
        {
            var result = new DataGridTextColumn { Binding = new Binding(path), IsReadOnly = true };
            text(headerKey, result, DataGridColumn.HeaderProperty);
            return result;
        }

        /// <summary>
        /// Asks the activation service for the licence of the key and lists its products, ticked
        /// where the device holds them.
        /// </summary>
        private async Task checkKey()
        {
            m_license = null;
            m_products.ItemsSource = null;
            m_activate.IsEnabled = false;
            Guid key;
            if (!Guid.TryParse(m_key.Text.Trim(), out key))
            {
                MessageBoxManager.ShowWarning(Res.LicenseNot);
                return;
            }

            License license = null;
            try
            {
                license = await ActivationServiceProxy.Proxy.GetLicenseAsync(key);
            }
            catch (Exception ex)
            {
                Logger.WriteError("License check failed.", ex);
            }
            if (license == null || !license.Status)
            {
                MessageBoxManager.ShowInfo(ActivationServiceProxy.Proxy.IsServiceAlive ? Res.LicenseNot : Res.txtLicenseServiceIsNotAlive);
                return;
            }

            m_license = license;
            m_products.ItemsSource = license.Products
                .Select(product => new LicenseModel(product, m_device.DeviceInfo.Products.Contains(product.ProductUniqueId)))
                .ToList();
            m_activate.IsEnabled = true;
        }

        private async Task activate()
        {
            List<int> products = ((IEnumerable<LicenseModel>)m_products.ItemsSource)
                .Where(product => product.ActivatedBefor && product.ProductInLicenseStatus)
                .Select(product => product.ProductUniqueId)
                .ToList();
            if (m_license == null || products.Count == 0)
            {
                return;
            }

            m_activate.IsEnabled = false;
            try
            {
                byte[] deviceInfo = m_device.DeviceInfo.Serialize();
                Guid key = m_license.LicenseKey;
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
                MessageBoxManager.ShowInfo(activated ? Res.LicenseProductActivate : Res.LicenseProductNotActivate);
                if (activated)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("License activation failed.", ex);
                string message = Res.LicenseProductNotActivate;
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

using System;
using System.Configuration;
using System.Windows;
using TestRegion.Models;

namespace TestRegion
{
    /// <summary>
    /// The test tool: one window (Views/MainWindow). DeviceAddress in App.config
    /// ("address:port" of a device on UDP/IP) names the device its device list offers; left empty,
    /// the list stays empty.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            string address = ConfigurationManager.AppSettings["DeviceAddress"];
            if (!string.IsNullOrEmpty(address))
            {
                try
                {
                    SwiftDeviceConnectorProxy.AddDevice(address);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Device " + address + ": " + ex.Message);
                }
            }
            new Views.MainWindow().Show();
        }
    }
}

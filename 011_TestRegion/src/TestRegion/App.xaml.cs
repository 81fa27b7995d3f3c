using System;
using System.Configuration;
using System.Net;
using System.Windows;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices.TestDevices;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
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
                    AddDevice(address);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Device " + address + ": " + ex.Message);
                }
            }
            new Views.MainWindow().Show();
        }

        /// <summary>
        /// Asks the device at the address who it is, then connects the device class of that kind
        /// (SwiftDevice.Create) to it and lists it in SwiftDeviceConnectorProxy.ConnectedDevices.
        /// </summary>
        private static void AddDevice(string address)
        {
            int colon = address.LastIndexOf(':');
            var connection = new SwiftIpRemoteConnection(IPAddress.Parse(address.Substring(0, colon)), ushort.Parse(address.Substring(colon + 1)));
            var probe = new SwiftRawDevice();
            if (!probe.Connect(connection))
                throw new InvalidOperationException("no answer");
            try
            {
                probe.GetDeviceInfo();
            }
            finally
            {
                probe.Disconnect();
            }
            SwiftDevice device = SwiftDevice.Create(probe.DeviceInfo);
            device.DeviceInfo = probe.DeviceInfo;
            device.Connect(connection);
            SwiftDeviceConnectorProxy.ConnectedDevices.Add(device);
        }
    }
}

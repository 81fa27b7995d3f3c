/*
 * Keeps one shared list of connected Swift devices and connects new ones by address. The static
 * constructor creates the collection before first use, and AddDevice appends to it after probing
 * the address with a raw device.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices.TestDevices;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace TestRegion.Models
{
public static class SwiftDeviceConnectorProxy
{
    public static void StopWatch()
    {
    }

    public static ObservableCollection<SwiftDevice> ConnectedDevices { get; set; }

    /// <summary>
    /// Asks the device at "address:port" (UDP/IP) who it is, connects the device class of that
    /// kind (SwiftDevice.Create) to it and lists it in ConnectedDevices.
    /// </summary>
    public static SwiftDevice AddDevice(string address)
    {
        // The last colon splits host from port, so the address must contain one. Without it
        // Substring throws, and bad host or port text makes IPAddress.Parse or ushort.Parse throw.
        int colon = address.LastIndexOf(':');
        var connection = new SwiftIpRemoteConnection(IPAddress.Parse(address.Substring(0, colon)), ushort.Parse(address.Substring(colon + 1)));
        var probe = new SwiftRawDevice();
        if (!probe.Connect(connection))
            throw new InvalidOperationException("No answer from " + address);
        // The probe is disconnected even if GetDeviceInfo throws, and the exception then
        // propagates.
        try
        {
            probe.GetDeviceInfo();
        }
        finally
        {
            probe.Disconnect();
        }
        SwiftDevice device = SwiftDevice.Create(probe.DeviceInfo);
        // The info read by the probe is copied to the new device before it connects on the same
        // connection object.
        device.DeviceInfo = probe.DeviceInfo;
        device.Connect(connection);
        ConnectedDevices.Add(device);
        return device;
    }

    static SwiftDeviceConnectorProxy()
    {
        ConnectedDevices=new ObservableCollection<SwiftDevice>();
    }
}
}

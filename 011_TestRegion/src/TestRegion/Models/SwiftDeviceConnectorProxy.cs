using System.Collections.ObjectModel;
using GALVETIX.Swift.DeviceConnectors;

namespace TestRegion.Models
{
/// <summary>
/// Holds a shared list of connected devices for the whole process.
/// </summary>
public static class SwiftDeviceConnectorProxy
{
    public static void StopWatch()
    {
    }

    public static ObservableCollection<SwiftDevice> ConnectedDevices { get; set; }

    /// <summary>
    /// Creates the collection once, so ConnectedDevices starts empty rather than null.
    /// </summary>
    static SwiftDeviceConnectorProxy()
    {
        ConnectedDevices=new ObservableCollection<SwiftDevice>();
    }
}
}

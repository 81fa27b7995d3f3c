using System;
using System.Linq;
using System.Net;
using System.Threading;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.Messages.Mototrbo.Location;
using Stubs.SwiftDevice;
using TestRegion.Models;
using Xunit;

namespace TestRegion.Tests
{
    /// <summary>
    /// A route started on a DT200 (MainViewModel.Start, CreateListener and the timer's posts, which
    /// need WPF, joined here as they call the device): the device added at its address, its client
    /// opened, GPS emulation turned on, a point posted, the client closed.
    /// </summary>
    public class RouteEmulationTests
    {
        [Fact]
        public void A_route_starts_on_a_DT200_and_its_posted_point_reaches_the_device()
        {
            var dt200 = new StandInDevice(SwiftDeviceID.SWIFT_DT200, new SwiftVersion(5, 6, 11));
            using (var standIn = new SwiftDeviceStandIn(IPAddress.Loopback, dt200))
            {
                standIn.Start(0);
                SwiftDevice device = SwiftDeviceConnectorProxy.AddDevice("127.0.0.1:" + standIn.Port);
                try
                {
                    if (!device.Client.IsOpen)
                        Assert.True(device.Client.Open());
                    device.SupportGpsEmulation.TurnOnEmulationMode();
                    var point = new TriggeredLocationReportNoConst(DateTime.Now, 50.45, 30.5234) { Location = { SpeedHor = 36 } };
                    device.SupportGpsEmulation.PostGpsPoint(point);

                    Assert.True(SpinWait.SpinUntil(() => dt200.EmulatedPoints.Count > 0, 5000));
                    Assert.Equal(point.Render(), dt200.EmulatedPoints.Single());
                }
                finally
                {
                    device.Client.Close();
                    SwiftDeviceConnectorProxy.ConnectedDevices.Remove(device);
                }
            }
        }
    }
}

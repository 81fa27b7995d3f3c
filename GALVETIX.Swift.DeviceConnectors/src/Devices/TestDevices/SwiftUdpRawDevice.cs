/*
 * Test device that talks raw UDP to a remote IP endpoint and accepts only that connection type.
 * Its device info is fixed at construction, with the smallest 32-bit id and an empty serial
 * number. Its client uses a 256-byte message size and a timeout of 200.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.TestDevices
{
    using System;

    public class SwiftUdpRawDevice : SwiftDevice
    {
        #region Constructors

        public SwiftUdpRawDevice()
        {
            DeviceInfo = new SwiftDeviceInfo
                             {
                                 DeviceUid = unchecked((SwiftDeviceID)Int32.MinValue),
                                 SerialNumber = new byte[0]
                             };
        }
        #endregion

        #region SwiftDevice overriden members

        #region ISwiftDevice Members
        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftUdpRawClient(ref connection, 256, 200);
        }
        #endregion
        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftIpRemoteConnection) };
        }
        #endregion
    }
}

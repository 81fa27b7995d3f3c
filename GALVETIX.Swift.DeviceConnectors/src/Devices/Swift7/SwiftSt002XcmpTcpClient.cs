using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using System;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    /// <summary>
    /// ST002 command client over Xcmp over Tcp
    /// </summary>
    public class SwiftSt002XcmpTcpClient : SwiftObXcmpTcpClient
    {
        /// <summary>
        /// Constructor Of Command Client Over Xcmp Over Tcp
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="maxMessageSize">Max message size</param>
        /// <param name="timeout">Device request timeout</param>
        /// <exception cref="ArgumentNullException"><paramref name="connection"/> is null.</exception>
        public SwiftSt002XcmpTcpClient(ref SwiftXnlTcpConnection connection, int maxMessageSize, int timeout)
            : base(ref connection, maxMessageSize, timeout)
        {
        }

        /// <summary>
        /// Boot mode is always left and the radio always rebooted, even if the update throws; the
        /// reboot runs last.
        /// </summary>
        public override void UpdateFirmwareV2(Configurations.Firmware.SwiftFirmware firmware, SwiftDevice device, SwiftProgress progress)
        {
            try
            {
                try
                {
                    // The board enters boot mode before the base update sends the image.
                    ObBootMode(true);
                    base.UpdateFirmwareV2(firmware, device, progress);
                    // Waits 2000 ms after a successful update, before boot mode is left.
                    Thread.Sleep(2000);
                }
                finally
                {
                    ObBootMode(false);
                }
            }
            finally
            {
                RebootRadio();
            }
        }
    }
}

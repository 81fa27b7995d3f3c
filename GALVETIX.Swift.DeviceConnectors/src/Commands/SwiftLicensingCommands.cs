using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    /// <summary>
    /// Device licensing commands
    /// </summary>
    internal static class SwiftLicensingCommands
    {
        /// <summary>
        /// Sets the device information.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="rawDeviceInfo">Raw device info block.</param>
        /// <param name="progress">Command progress interface</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceErrorReplyException"></exception>
        public static SwiftDeviceInfo SetDeviceInfo(this SwiftClient client, byte[] rawDeviceInfo, IProgress<SwiftProgressEventArgs> progress)
        {
            if (rawDeviceInfo == null)
            {
                throw new ArgumentNullException("rawDeviceInfo");
            }
            
            // A block shorter than 6 bytes is rejected before any request is sent to the device.
            if (rawDeviceInfo.Length < 6)
            {
                throw new ArgumentOutOfRangeException("rawDeviceInfo");
            }

            // The reply is cast without a check, so an unexpected reply type ends in an
            // InvalidCastException.
            return new SwiftDeviceInfo(((SwiftDeviceInfoReply)client.Request(new SwiftDeviceSetDeviceInfoRequest(rawDeviceInfo))).DeviceInfo);
        }
    }
}

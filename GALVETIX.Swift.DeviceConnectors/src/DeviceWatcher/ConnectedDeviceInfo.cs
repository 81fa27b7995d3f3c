using System;
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher
{
    /// <summary>
    /// DeviceInfo container.
    /// </summary>	
    public class ConnectedDeviceInfo
    {
        /// <summary>
        /// The device connection timestamp.
        /// </summary>
        public DateTime ConnectedAt { get; private set; }

        /// <summary>
        /// The Device interface.
        /// </summary>
        public SwiftInterface ConnectionInterface { get; private set; }

        /// <summary>
        /// The Device Info.
        /// </summary>
        public SwiftDeviceInfo DeviceInfo { get; private set; }

        /// <summary>
        /// The Device is remote.
        /// </summary>
        public bool IsRemote { get; private set; }

        /// <summary>
        /// Initializes class of the <see cref="ConnectedDeviceInfo" />.
        /// </summary>
        /// <param name="connectionInterface">The device Interface.</param>
        /// <param name="deviceInfo">The device information.</param>
        /// <param name="isRemote">
        /// Specify whether the device connected locally or remotely.
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>the device connected remotely using Ethernet</description>
        ///     </item>
        ///     <item>
        ///         <term>false</term>
        ///         <description>the device is connected locally</description>
        ///     </item>
        /// </list>
        /// </param> 
        /// <exception cref="ArgumentNullException"/>
        internal ConnectedDeviceInfo(SwiftInterface connectionInterface, SwiftDeviceInfo deviceInfo, bool isRemote = false)
        {
            // Both arguments are required because ToString dereferences DeviceInfo and prints the
            // interface without null checks.
            if (connectionInterface == null) throw new ArgumentNullException("connectionInterface");
            if (deviceInfo == null) throw new ArgumentNullException("deviceInfo");

            // Local clock time taken when this object is built, which is after the device answered
            // its info request, not when it was plugged in.
            ConnectedAt = DateTime.Now;
            DeviceInfo = deviceInfo;
            ConnectionInterface = connectionInterface;
            IsRemote = isRemote;
        }
        /// <summary>
        /// Provide information about the specified object in string format.
        /// </summary>        
        /// <returns>The Device UID, Firmware version and Connection interface.</returns>
        public override string ToString()
        {
            // Example output: "<uid> <fw version> <interface>", with " IsRemote" appended only for
            // devices found through a gateway.
            string str = DeviceInfo.DeviceUid + " " + DeviceInfo.FwVersion + " " + ConnectionInterface;
            str = IsRemote ? str + " IsRemote" : str;

            return str;
        }
    }
}

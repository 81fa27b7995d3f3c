/*
 * Models a dock device that connects only over HID. It builds a HID client with a fixed message
 * size and timeout, creates one audio-device wrapper over that client the first time it is asked
 * for, disposes it on disconnect, and hands firmware updates to the client after a support check.
 */
using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Md3000
{
    public class SwiftAmbeMediaDockDevice : SwiftDevice,IFwUpdateSwiftClient, ISwiftCommonOperations
    {
        #region Constants

        public const UInt16 Vid = 0x16C0;
        public const UInt16 Pid = 0x1C0D;

        #endregion

        private static Byte m_channelsCtr = 0;
        private SwiftAudioBase m_audioDevice = null;

        #region Overriden members

        /// <summary>
        /// Returns null unless the client is a SwiftHidClient. The first call builds the wrapper
        /// with the current value of the static counter and then increments it, so wrappers created
        /// by different instances get successive channel numbers; later calls return the cached
        /// wrapper.
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                if (Client is SwiftHidClient)
                    return m_audioDevice ?? (m_audioDevice = new HidAmbeAudioDevice((SwiftHidClient)Client, m_channelsCtr++));
                return null;
            }
        }

        /// <summary>
        /// Disposes and clears the wrapper before the base disconnect, so after a reconnect
        /// IsAudioDevice builds a new wrapper with the next counter value.
        /// </summary>
        public override void Disconnect()
        {
            m_audioDevice?.Dispose();
            m_audioDevice = null;
            base.Disconnect();
        }

        protected override SwiftClient GetClient(SwiftHidConnection connection)
        {
            return new SwiftHidClient(connection, 1028, 500);
        }

        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftHidConnection) };
        }

        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            // The firmware is checked before anything is sent to the device.
            ThrowIfUnsupportedFirmware(firmware, true);
            Client.UpdateFirmwareV2(firmware, this, progress);
        }

        #endregion
    }
}

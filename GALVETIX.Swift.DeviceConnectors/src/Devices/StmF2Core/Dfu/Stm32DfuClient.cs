/*
 * Adapts the STDFU connector to SwiftClient. It accepts only DFU messages and forwards each one's
 * rendered bytes, length, block number and wait flag to the connector. It also calls the native
 * status and configuration functions directly on the connector's shared handle. Device information
 * is read from the first data block and wrapped so that the outer record names the bootloader and
 * the application record sits in AdditionalInfo.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    public class Stm32DfuClient : SwiftClient
        {
        public const ushort Vid = 0x0483;

        public const ushort Pid = 0xDF11;

        private readonly StDfuConnector m_connector;

        internal Stm32DfuClient(SwiftHidConnection connection)
            {
            m_connector = new StDfuConnector(connection);
            }

        public override SwiftConnector Connector => m_connector;

        public override void Send(Message message)
            {
            // Any other message type throws, since only Stm32DfuMessage carries the length, block
            // and wait flag the connector needs.
            if (!(message is Stm32DfuMessage dfuMessage))
                {
                throw new SwiftDevicePostMessageException(message, this);
                }

            var data = dfuMessage.Render();

            m_connector.Send(data, dfuMessage.Length, dfuMessage.Block, dfuMessage.WaitDevice);
            }

        public override void Send(byte[] data)
            {
            base.Send(data);
            }

        internal void SelectCurrentConfiguration()
            {
            // The indexes are fixed at configuration 0, interface 0 and alternate setting 1, and
            // any code other than NoError throws.
            var errorCode = (StDfuErrorCodes) StDfuConnector.STDFU_SelectCurrentConfiguration(ref m_connector.DeviceHandle, 0, 0, 1);

            if (StDfuErrorCodes.NoError != errorCode)
                {
                throw new SwiftDeviceIoException($"STDFU_SelectCurrentConfiguration returned {errorCode}", this);
                }
            }

        internal StDfuConnector.DfuStatus GetStatus()
            {
            var dfuStatus = new StDfuConnector.DfuStatus { bStatus = 0, bState = 0, iString = 0, bwPollTimeout = null };

            // Unlike WaitDeviceReady, this reads the status once, does not wait for idle and does
            // not check the result code.
            StDfuConnector.STDFU_GetStatus(ref m_connector.DeviceHandle, ref dfuStatus);

            return dfuStatus;
            }

        internal void ClrStatus() => StDfuConnector.STDFU_ClrStatus(ref m_connector.DeviceHandle);

        public override SwiftDeviceInfo GetDeviceInfo()
            {
            // The bytes of the first data block are decoded by SwiftBinFirmware into the firmware
            // id and device id used below.
            var info = SwiftBinFirmware.GetDeviceInformation(m_connector.ReadBlock(StDfuConnector.FirstDataBlock));

            var result = new SwiftDeviceInfo
                            {
                            FirmwareId = info.FirmwareId,
                            DeviceUid = info.DeviceUid,
                            };

            var connection = (SwiftHidConnection) m_connector.Connection;

            if (connection.SerialNumber != null)
                {
                // The serial number is copied into a new array, so the result does not share the
                // connection's buffer.
                result.SerialNumber = new byte[connection.SerialNumber.Length];
                Buffer.BlockCopy(connection.SerialNumber, 0, result.SerialNumber, 0, connection.SerialNumber.Length);
                }

            // If no known device type matches the decoded id, the id becomes Unknown, which
            // Stm32DfuDevice treats as accepting any firmware.
            var device = SwiftDevice.Create(result);
            if (device is SwiftUnknownDevice)
                {
                result.DeviceUid = SwiftDeviceID.Unknown;
                }

            // The outer record reports BootLoader as its id and nests the application record,
            // which is where Stm32DfuDevice.CheckFirmwareInternal looks.
            return new SwiftDeviceInfo
                        {
                        FirmwareId = info.FirmwareId,
                        DeviceUid = SwiftDeviceID.BootLoader,
                        AdditionalInfo = { result }
                        };
            }
        }
    }

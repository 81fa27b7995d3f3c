using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic;
using System;
using System.Collections.Generic;

namespace GALVETIX.Swift.DeviceConnectors.Commands.El
{
    /// <summary>
    /// Implements SWIFT v4 EL commands.
    /// </summary>
    public class SwiftElCommandsV4: SwiftElBase
    {
        #region Implementation of ISwiftElCommands
        /// <summary>
        /// The handler bytes are sent unchanged in a single request.
        /// </summary>
        public override void ExecuteElHandler(byte[] elHandler)
        {
            if (elHandler == null)
                throw new ArgumentNullException(nameof(elHandler));
            m_swiftClient.Request(new SwiftDeviceExecuteGeoCfgRequest(elHandler));
        }

        /// <summary>
        /// Writes the Event Logic's binary representations to the device.
        /// </summary>
        /// <param name="elConfiguration">Openssl filtered Event Logic binary messages.</param>
        /// <param name="data">User data binary message.</param>
        /// <param name="progress"> Object that implements <see cref="IProgress{T}"/> interface and will be used to track procedure status. Could be null.</param>
        /// <exception cref="SwiftDeviceIoException"></exception>
        /// <exception cref="SwiftDeviceErrorReplyException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="SwiftDeviceErrorReplyException"></exception>
        public override void WriteEventLogic(List<byte[]> elConfiguration, byte[] data, SwiftProgress progress)
        {
            // V4 devices take one byte array that is split into 256-byte-aligned chunks, so the
            // list form is rejected.
            throw new SwiftDeviceUnsupportedOperationException("Use: WriteEventLogic(byte[] elConfiguration, byte[] data, SwiftProgress progress)", this, nameof(WriteEventLogic));
        }

        /// <summary>
        /// Reads Event Logic binary messages from the device.
        /// </summary>
        /// <returns> Concatenated Event Logic binary messages in same order as they were read from the device.</returns>
        /// <param name="progress"> Object that implements <see cref="IProgress{T}"/> interface and will be used to track procedure status. Could be null.</param>
        /// <exception cref="SwiftDeviceIoException"></exception>
        /// <exception cref="SwiftDeviceErrorReplyException"></exception>
        public override byte[] ReadEventLogic(SwiftProgress progress)
        {
            return m_userDataClient.ReadUserData(progress);
        }
        ///<inheritdoc />
        public override void WriteEventLogic(byte[] elConfiguration, byte[] data, SwiftProgress progress)
        {
            // The configuration is written before the user data; no system reset follows, unlike
            // the GoB variant.
            WriteElConfigurationV4(m_swiftClient, elConfiguration, ElInfo.MaxBinarySize, progress);
            m_userDataClient.WriteUserData(data, progress);
        }
        /// <summary>
        /// Sets to factory state Event Logic of the device.
        /// </summary>
        public override void ClearEl()
        {
            // The same five-byte factory configuration as the GoB variant; user data is not
            // cleared.
            WriteElConfigurationV4(m_swiftClient, new byte[] {0x05, 0x00, 0x00, 0x04, 0x00}, ElInfo.MaxBinarySize, null);
        }

        #endregion
        /// <summary>
        /// Dispose internal resources
        /// </summary>
        public override void Dispose()
        {
            m_swiftClient = null;
            // This class owns the user-data client and disposes it, while the SWIFT client is only
            // released.
            m_userDataClient?.Dispose();
            m_userDataClient = null;
        }

        /// <summary>
        /// Initializes internal instance.
        /// </summary>
        /// <param name="swiftClient">SWIFT client instance.</param>
        /// <param name="userDataClient">The instance of SWIFT User Data client.</param>
        /// <param name="elInfo">GoB EL component info.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public SwiftElCommandsV4([NotNull] SwiftClient swiftClient, [NotNull] SwiftUserDataBase userDataClient, [NotNull] SwiftElMemberInfo elInfo) 
            : base(elInfo)
        {
            if (swiftClient == null)
                throw new ArgumentNullException(nameof(swiftClient));
            if (userDataClient == null)
                throw new ArgumentNullException(nameof(userDataClient));
            m_swiftClient = swiftClient;
            m_userDataClient = userDataClient;
        }
        private SwiftClient m_swiftClient;
        private SwiftUserDataBase m_userDataClient;
    }
}

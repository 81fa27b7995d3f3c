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
    /// Implements SWIFT v4 GoB related EL commands.
    /// </summary>
    public class SwiftElCommandsV4Gob: SwiftElBase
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
            // The configuration is written first and the user data second; the reset comes last so
            // the device restarts with both in place.
            WriteElConfigurationV4(m_swiftClient, elConfiguration, ElInfo.MaxBinarySize, progress);
            m_userDataClient.WriteUserData(data, progress);
            // Unlike SwiftElCommandsV4, this class resets the device after every write, so the
            // connection may drop once the call returns.
            m_swiftClient.SystemReset();
        }
        ///<inheritdoc />
        public override void WriteEventLogic(List<byte[]> elConfiguration, byte[] data, SwiftProgress progress)
        {
            // GoB devices take the configuration as one byte array that is split into chunks, not
            // as a list of messages.
            throw new SwiftDeviceUnsupportedOperationException("Use: WriteEventLogic(byte[] elConfiguration, byte[] data, SwiftProgress progress)", this, nameof(WriteEventLogic));
        }
        /// <summary>
        /// Sets to factory state Event Logic of the device.
        /// </summary>
        public override void ClearEl()
        {
            // This five-byte array is the configuration written as the factory state; user data is
            // left as it is and no reset follows.
            WriteElConfigurationV4(m_swiftClient, new byte[] {0x05, 0x00, 0x00, 0x04, 0x00}, ElInfo.MaxBinarySize, null);
        }

        #endregion
        /// <summary>
        /// Dispose internal resources
        /// </summary>
        public override void Dispose()
        {
            // Neither client is disposed here, unlike SwiftElCommandsV4, which also disposes the
            // user-data client.
            m_swiftClient = null;
            m_userDataClient = null;
        }

        /// <summary>
        /// Initializes internal instance
        /// </summary>
        /// <param name="swiftClient">SWIFT client instance.</param>
        /// <param name="userDataClient">The instance of SWIFT User Data client</param>
        /// <param name="elInfo">GoB EL component info.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public SwiftElCommandsV4Gob([NotNull] SwiftClient swiftClient, [NotNull] SwiftUserDataBase userDataClient, [NotNull] SwiftElMemberInfo elInfo) 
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

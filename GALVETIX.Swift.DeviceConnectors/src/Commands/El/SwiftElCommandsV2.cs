using System;
using System.Collections.Generic;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic;

namespace GALVETIX.Swift.DeviceConnectors.Commands.El
{
    /// <summary>
    /// Implements SWIFT v2 related EL commands.
    /// </summary>
    public class SwiftElCommandsV2: SwiftElBase
    {
        ///<inheritdoc />
        public override void WriteEventLogic(List<byte[]> elConfiguration, byte[] data, [CanBeNull] SwiftProgress progress)
        {
            // The configuration list goes first, then the user data; a failure between the two
            // leaves the configuration written without its matching data.
            WriteElConfigurationV2(m_swiftClient, elConfiguration, ElInfo.MaxBinarySize, progress);
            m_userDataClient.WriteUserData(data, progress);
        }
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
        public override byte[] ReadEventLogic([CanBeNull] SwiftProgress progress)
        {
            return m_userDataClient.ReadUserData(progress);
        }
        [Obsolete]
        ///<inheritdoc />
        public override void WriteEventLogic(byte[] elConfiguration, byte[] data, [CanBeNull] SwiftProgress progress)
        {
            // V2 devices write the configuration as separate messages, so only the list overload
            // is supported.
            throw new SwiftDeviceUnsupportedOperationException("Use: WriteEventLogic(List<byte[]> elConfiguration, byte[] data, SwiftProgress progress)", this, nameof(WriteEventLogic));
        }

        /// <summary>
        /// Sets to factory state Event Logic of the device.
        /// </summary>
        public override void ClearEl()
        {
            // The first element goes out as the erase-and-write request, so this single message
            // replaces the whole stored configuration.
            WriteElConfigurationV2(m_swiftClient, new List<byte[]>
            {
                new byte[] {0xFF,0xFF,0xFF,0xFF,1,0,2,0,3,0,4,0,5,0,6,0,7,0,8,0,9,0,10,0,11,0,12,0,0x00,0x13,0,0x0D,0x1B,0x09,0x81,0xFF,0x33,0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08,0x09,0x0A,0x0B,0x0C}
            }, ElInfo.MaxBinarySize, null);
        }

        /// <summary>
        /// Dispose internal resources.
        /// </summary>
        public override void Dispose()
        {
            // The clients are only dereferenced, not disposed, so their owner must dispose them.
            m_swiftClient = null;
            m_userDataClient = null;
        }
        /// <summary>
        /// Initializes internal instance
        /// </summary>
        /// <param name="swiftClient">SWIFT client instance.</param>
        /// <param name="userDataClient">SWIFT user data client instance.</param>
        /// <param name="elInfo">GoB EL component info.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public SwiftElCommandsV2([NotNull] SwiftClient swiftClient, [NotNull] SwiftUserDataBase userDataClient, [NotNull] SwiftElMemberInfo elInfo) 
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

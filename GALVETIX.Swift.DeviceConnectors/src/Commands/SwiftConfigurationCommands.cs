namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    using System;
    using Messages.SwiftV2.Messages.DeviceOperatios;
    using Messages.SwiftV2.Messages.DeviceOperatios.Configuration;
    using SwiftClients;
    using Annotations;

    /// <summary>
    ///   Swift configuration commands
    /// </summary>
    public class SwiftConfigurationCommands : ISwiftCommonOperations, IDisposable
    {
        /// <summary>
        ///   Swift client
        /// </summary>
        private SwiftClient m_client;

        /// <summary>
        ///   SwiftConfigurationCommands Class constructor
        /// </summary>
        internal SwiftConfigurationCommands(SwiftClient client)
        {
            m_client = client;
        }

        #region ISwiftCommonOperations Members

        /// <summary>
        ///   Writes device configuration.
        /// </summary>
        /// <param name="data"> The configuration </param>
        public void WriteConfiguration(Configurations.DeviceConfiguration data)
        {
            byte[] configBytes;
            using (var ms = new System.IO.MemoryStream())
            {
                // The configuration is serialised into memory first, so it is sent as one byte
                // array in a single request.
                data.Render(ms);
                configBytes = ms.ToArray();
            }
            m_client.Request(new SwiftDeviceWriteConfigurationRequest(configBytes));
        }

        /// <summary>
        ///   Read device configuration
        /// </summary>
        /// <returns> device configuration class </returns>
        [NotNull]
        public Configurations.DeviceConfiguration ReadConfiguration()
        {
            var result =
                (SwiftDeviceReadConfigurationReply) m_client.Request(new SwiftDeviceReadConfigurationRequest());
            // The configuration is parsed from offset 0 of the reply bytes.
            return Configurations.DeviceConfiguration.Parse(result.ConfigBytes, 0);
        }

        /// <summary>
        ///   Get device information
        /// </summary>
        public void GetDeviceInfo()
        {
        }

        /// <summary>
        ///   Reset device
        /// </summary>
        public void SystemReset()
        {
            m_client.SystemReset();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            m_client = null;
        }
        #endregion
    }
}

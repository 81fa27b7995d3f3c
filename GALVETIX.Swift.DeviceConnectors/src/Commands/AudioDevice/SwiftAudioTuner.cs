using System;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// Audio settings of an analog gateway, reached through its XCMP connector.
    /// </summary>
    public class SwiftAudioTuner : IDisposable
    {
        public SwiftAudioTuner(SwiftIpGateXcmpConnector connector)
        {
            Connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public SwiftIpGateXcmpConnector Connector { get; private set; }

        public void Dispose()
        {
            Connector = null;
        }
    }
}

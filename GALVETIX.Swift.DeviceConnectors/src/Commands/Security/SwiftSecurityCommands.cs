/*
 * Unlocks the device by sending a password request through a SwiftClient that this class does not
 * own; Dispose only drops the reference.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperations.Security;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Security
{
    public class SwiftSecurityCommands : IDisposable
    {
        private SwiftClient m_client;

        public SwiftSecurityCommands(SwiftClient client)
        {
            m_client = client;
        }

        public void UnlockDevice(string password)
        {
            // The reply returned by Request is not inspected.
            m_client.Request(new SwiftDevicePasswordRequest(password, 10000));
        }

        public void Dispose()
        {
            m_client = null;
        }
    }
}

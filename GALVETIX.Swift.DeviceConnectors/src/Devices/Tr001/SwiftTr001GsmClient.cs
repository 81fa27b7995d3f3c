/*
 * Serves a Tr001 device over GSM through a UDP connector with a message size of 512, adding no
 * overrides, so all behaviour comes from SwiftGsmClient. The private constructor makes Create the
 * only builder.
 */
#region Using

using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

#endregion

namespace GALVETIX.Swift.DeviceConnectors.Devices.Tr001
{
    public class SwiftTr001GsmClient
        : SwiftGsmClient
    {
        private SwiftTr001GsmClient(SwiftUdpConnector connector, SwiftGsmConnection gsmIf)
            : base(connector, gsmIf, 512)
        {
        }


        #region Static Members

        /// <summary>
        /// The result is typed as ClientBase. It is null when the factory does not return a
        /// SwiftUdpConnector.
        /// </summary>
        public static ClientBase Create(SwiftGsmConnection connection)
        {
            var connector = SwiftConnector.Create(connection) as SwiftUdpConnector;
            if (connector != null)
            {
                return new SwiftTr001GsmClient(connector, connection);
            }
            return null;
        }

        #endregion

     }
}

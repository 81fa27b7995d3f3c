/*
 * Thrown by RalreNexKey.GetUserData when Client is null; it keeps only the source's ToString text.
 */
namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public class SwiftDeviceNotConnectedException : SwiftDeviceConnectorException
    {
        #region Constructors

        public SwiftDeviceNotConnectedException( object exceptionSource ) 
            : base( exceptionSource )
        {
        }

        #endregion
    }
}

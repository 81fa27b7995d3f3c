/*
 * Connector exception with no members of its own; its only constructor passes just the source to
 * the base.
 */
namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public class SwiftDeviceLockedException : SwiftDeviceConnectorException
    {
        #region Constructors

        public SwiftDeviceLockedException( object exceptionSource ) 
            : base( exceptionSource )
        {
        }

        #endregion
    }
}

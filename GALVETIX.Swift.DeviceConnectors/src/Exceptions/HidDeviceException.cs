/*
 * Connector exception for HID failures, with factories that prefix "Msg:" to the text and
 * optionally append the last Win32 error.
 */
using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public class HidDeviceException : SwiftDeviceConnectorException
    {
        public HidDeviceException( string strMessage ) : base( strMessage )
        {
        }

        public static HidDeviceException GenerateWithWinError( string strMessage )
        {
            // Error 5 gives "Msg:text WinEr:00000005"; call this right after the failing P/Invoke
            // so the error code is not overwritten.
            string strError = string.Format( "Msg:{0} WinEr:{1:X8}", strMessage, Marshal.GetLastWin32Error() );
            return new HidDeviceException( strError );
        }

        public static HidDeviceException GenerateError( string strMessage )
        {
            string strError = string.Format( "Msg:{0}", strMessage );
            return new HidDeviceException( strError );
        }
    }
}

using System.ComponentModel;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native
{
    /// <summary>
    /// Text of a Win32 error code.
    /// </summary>
    internal static class SystemErrorCodes
    {
        public static string GetDescription(int errorCode)
        {
            return $"{new Win32Exception(errorCode).Message} ({errorCode})";
        }
    }
}

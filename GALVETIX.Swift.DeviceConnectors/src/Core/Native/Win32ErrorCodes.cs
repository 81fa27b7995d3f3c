namespace GALVETIX.Swift.DeviceConnectors.Core.Native
{
    /// <summary>
    /// The Win32 error codes that the native calls check for.
    /// </summary>
    internal static class Win32ErrorCodes
    {
        public const uint FileNotFound = 2;
        public const uint SharingViolation = 32;
        public const uint InsufficientBuffer = 122;
        public const uint NoMoreItems = 259;
    }
}

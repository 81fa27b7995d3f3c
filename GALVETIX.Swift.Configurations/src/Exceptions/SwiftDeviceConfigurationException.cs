using System;

namespace GALVETIX.Swift.Configurations.Exceptions
{
    /// <summary>
    /// A configuration holds values that cannot be written to the device. The CPS shows its
    /// message when a write stops on it.
    /// </summary>
    [Serializable]
    public class SwiftDeviceConfigurationException : Exception
    {
        public SwiftDeviceConfigurationException(string message)
            : base(message)
        {
        }
    }
}

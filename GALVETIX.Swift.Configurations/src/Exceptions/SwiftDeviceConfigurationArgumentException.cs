using System;

namespace GALVETIX.Swift.Configurations.Exceptions
{
    /// <summary>
    /// A setting of a configuration is out of range; ParamName names it.
    /// </summary>
    [Serializable]
    public class SwiftDeviceConfigurationArgumentException : SwiftDeviceConfigurationException
    {
        public SwiftDeviceConfigurationArgumentException(string paramName, string message)
            : base(message)
        {
            ParamName = paramName;
        }

        public string ParamName { get; }
    }
}

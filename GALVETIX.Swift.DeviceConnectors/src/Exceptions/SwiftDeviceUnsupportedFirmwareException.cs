/*
 * Connector exception that pairs a firmware with the device it was checked against and a
 * CompatibilityOfFirmware reason. Message and ToString both start with a sentence built from these
 * three values, so the reason is visible without inspecting properties.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public class SwiftDeviceUnsupportedFirmwareException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// The device's ToString text becomes ExceptionSource; because no message is passed,
        /// base.Message is the default .NET text.
        /// </summary>
        public SwiftDeviceUnsupportedFirmwareException( SwiftFirmware firmware, SwiftDevice exceptionSource, CompatibilityOfFirmware reason ) 
            : base( exceptionSource )
        {
            Firmware = firmware;
            Reason = reason;
        }

        public SwiftDeviceUnsupportedFirmwareException( SwiftFirmware firmware, string message, SwiftDevice exceptionSource, CompatibilityOfFirmware reason ) 
            : base( message, exceptionSource )
        {
            Firmware = firmware;
            Reason = reason;
        }

        public SwiftDeviceUnsupportedFirmwareException( SwiftFirmware firmware, string message, Exception inner, SwiftDevice exceptionSource, CompatibilityOfFirmware reason ) 
            : base( message, inner, exceptionSource )
        {
            Firmware = firmware;
            Reason = reason;
        }

        public SwiftDeviceUnsupportedFirmwareException( SwiftFirmware firmware, SerializationInfo info, StreamingContext context, SwiftDevice exceptionSource, CompatibilityOfFirmware reason ) 
            : base( info, context, exceptionSource )
        {
            Firmware = firmware;
            Reason = reason;
        }

        #endregion

        #region Properties

        public SwiftFirmware Firmware { get; }
        public CompatibilityOfFirmware Reason { get; }
        /// <summary>
        /// Firmware "F", reason R, device "D" and message "m" produce: "F" is R for "D". m, where
        /// each value is formatted with its ToString.
        /// </summary>
        public override string Message => string.Format( "\"{0}\" is {1} for \"{2}\". {3}", Firmware, Reason, ExceptionSource, base.Message );

        #endregion Properties

        #region Public methods

        public override string ToString()
        {
            // The prefix has no trailing line break, so the base ToString text follows on the same
            // line.
            var result = new StringBuilder( string.Format( "\"{0}\" is {1} for \"{2}\"", Firmware, Reason, ExceptionSource ) );

            result.AppendLine( base.ToString() );

            return result.ToString();
        }

        #endregion
    }
}

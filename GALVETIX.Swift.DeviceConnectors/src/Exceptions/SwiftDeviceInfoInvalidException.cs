/*
 * Reports a mismatch between expected and read-back device info, keeping both SwiftDeviceInfo
 * objects beside the source string the base class stores. The constructors differ only in which
 * base constructor receives the message, inner exception or serialization data. All four then
 * assign the two infos unchanged. ToString builds on the base dump and adds each info that is
 * present on its own labelled line.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Raised when device info read back differs from what was expected. Either info may be null,
    /// and each is dumped only when present.
    /// </summary>
    public class SwiftDeviceInfoInvalidException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// With no message argument, Message is the framework's default text, so the detail shows
        /// up only in ToString.
        /// </summary>
        public SwiftDeviceInfoInvalidException( object exceptionSource, SwiftDeviceInfo originalDeviceInfo, SwiftDeviceInfo reciviedDeviceInfo ) 
            : base( exceptionSource )
        {
            OriginalDeviceInfo = originalDeviceInfo;
            ReciviedDeviceInfo = reciviedDeviceInfo;
        }

        public SwiftDeviceInfoInvalidException( string message, object exceptionSource, SwiftDeviceInfo originalDeviceInfo, SwiftDeviceInfo reciviedDeviceInfo ) 
            : base( message, exceptionSource )
        {
            OriginalDeviceInfo = originalDeviceInfo;
            ReciviedDeviceInfo = reciviedDeviceInfo;
        }

        public SwiftDeviceInfoInvalidException( string message, Exception inner, object exceptionSource, SwiftDeviceInfo originalDeviceInfo, SwiftDeviceInfo reciviedDeviceInfo ) 
            : base( message, inner, exceptionSource )
        {
            OriginalDeviceInfo = originalDeviceInfo;
            ReciviedDeviceInfo = reciviedDeviceInfo;
        }

        /// <summary>
        /// Both infos come from the arguments; only the base exception state is read from info.
        /// </summary>
        public SwiftDeviceInfoInvalidException( SerializationInfo info, StreamingContext context, object exceptionSource, SwiftDeviceInfo originalDeviceInfo, SwiftDeviceInfo reciviedDeviceInfo ) 
            : base( info, context, exceptionSource )
        {
            OriginalDeviceInfo = originalDeviceInfo;
            ReciviedDeviceInfo = reciviedDeviceInfo;
        }

        #endregion

        #region Properties

        public SwiftDeviceInfo OriginalDeviceInfo { get; }
        public SwiftDeviceInfo ReciviedDeviceInfo { get; }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Both dumps follow the base text, original first and then the received info.
        /// </summary>
        public override string ToString()
        {
            // The base dump ends with a line break, so each label below starts on a new line.
            var result = new StringBuilder( base.ToString() );

            if ( OriginalDeviceInfo != null )
            {
                // Append followed by AppendLine keeps the label and the dump on one line, such as
                // "Original DeviceInfo: " followed by the dump text and then a newline.
                result.Append( "Original DeviceInfo: " );
                result.AppendLine( OriginalDeviceInfo.Dump() );
            }

            if ( ReciviedDeviceInfo != null )
            {
                result.Append( "Recivied DeviceInfo: " );
                result.AppendLine( ReciviedDeviceInfo.Dump() );
            }

            return result.ToString();
        }

        #endregion Public methods
    }
}

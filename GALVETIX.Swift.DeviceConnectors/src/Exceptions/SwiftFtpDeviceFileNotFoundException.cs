/*
 * Connector exception for a file that was not found on a device; it keeps the file name apart from
 * the message and puts it first in ToString.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public class SwiftFtpDeviceFileNotFoundException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// Every constructor takes the file name last, after the source.
        /// </summary>
        public SwiftFtpDeviceFileNotFoundException( object exceptionSource, string fileName ) 
            : base( exceptionSource )
        {
            FileName = fileName;
        }

        public SwiftFtpDeviceFileNotFoundException( string message, object exceptionSource, string fileName ) 
            : base( message, exceptionSource )
        {
            FileName = fileName;
        }

        public SwiftFtpDeviceFileNotFoundException( string message, Exception inner, object exceptionSource, string fileName ) 
            : base( message, inner, exceptionSource )
        {
            FileName = fileName;
        }

        public SwiftFtpDeviceFileNotFoundException( SerializationInfo info, StreamingContext context, object exceptionSource, string fileName ) 
            : base( info, context, exceptionSource )
        {
            FileName = fileName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// May be null, in which case ToString shows empty quotes.
        /// </summary>
        public string FileName { get; }

        #endregion

        #region Public methods

        public override string ToString()
        {
            // FileName "a.bin" on source "Dev" gives: "a.bin" not found on "Dev", followed
            // directly by the base text.
            var result = new StringBuilder( string.Format( "\"{0}\" not found on \"{1}\"", FileName, ExceptionSource ) );

            result.AppendLine( base.ToString() );

            return result.ToString();
        }

        #endregion
    }
}

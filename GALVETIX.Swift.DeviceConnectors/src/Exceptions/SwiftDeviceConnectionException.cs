/*
 * Connection-failure exception that carries a SwiftConnectionErrorCodes value. When no message is
 * given, Message is built from the code's description and any inner exception's message. ToString
 * is assembled from the type, Message, the inner exception and the stack trace.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public class SwiftDeviceConnectionException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// Passing string.Empty as the message leaves base.Message empty, which makes Message fall
        /// back to the code-based text.
        /// </summary>
        public SwiftDeviceConnectionException( object exceptionSource, SwiftConnectionErrorCodes errorCode )
            : base( string.Empty, exceptionSource )
        {
            ErrorCode = errorCode;
        }

        public SwiftDeviceConnectionException( object exceptionSource, SwiftConnectionErrorCodes errorCode, Exception exception )
            : base( string.Empty, exception, exceptionSource )
        {
            ErrorCode = errorCode;
        }

        public SwiftDeviceConnectionException( object exceptionSource, SwiftConnectionErrorCodes errorCode, string message )
            : base( message, exceptionSource )
        {
            ErrorCode = errorCode;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Falls back only when the stored message is null or empty. Code Unknown with inner
        /// message "timeout" gives "timeout"; DeviceNotResponding with no inner exception gives
        /// "The device not responding."; any other code with an inner message gives the
        /// description, ". " and then the inner message.
        /// </summary>
        public override string Message
        {
            get
            {
                if ( string.IsNullOrEmpty( base.Message ) )
                {
                    if ( InnerException != null && ( !string.IsNullOrEmpty( InnerException.Message ) ) )
                    {
                        if ( ErrorCode != SwiftConnectionErrorCodes.Unknown )
                        {
                            return string.Format( "{0}. {1}", GetDescription( ErrorCode ), InnerException.Message );
                        }

                        return InnerException.Message;
                    }

                    return GetDescription( ErrorCode );
                }

                return base.Message;
            }
        }

        public SwiftConnectionErrorCodes ErrorCode { get; }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Unlike the base ToString, it leaves out the ExceptionSource line; the inner exception
        /// follows " ---&gt; ", and the stack trace goes on its own line when there is one.
        /// </summary>
        public override string ToString()
        {
            string result = string.Format( "{0} : {1}", GetType(), Message );

            if ( InnerException != null )
            {
                result = string.Format( "{0} ---> {1}{2}", result, InnerException, Environment.NewLine );
            }

            if ( StackTrace != null )
            {
                result += ( Environment.NewLine + StackTrace );
            }

            return result;
        }

        #endregion Public methods

        #region Static methods

        /// <summary>
        /// Any value without a case below returns "Unknown error code.", which differs from the
        /// text for Unknown.
        /// </summary>
        public static string GetDescription( SwiftConnectionErrorCodes code )
        {
            switch ( code )
            {
                case SwiftConnectionErrorCodes.Unknown:
                    return "An unknown error has occurred.";
                case SwiftConnectionErrorCodes.SharingViolation:
                    return "The device is busy with another application.";
                case SwiftConnectionErrorCodes.DeviceNotResponding:
                    return "The device not responding.";
                case SwiftConnectionErrorCodes.AuthenticationRequired:
                    return "Authentication Required.";
                default:
                    return "Unknown error code.";
            }
        }

        #endregion Static methods
    }
}

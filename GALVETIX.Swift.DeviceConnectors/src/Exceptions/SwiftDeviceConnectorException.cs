/*
 * Base exception for the connector layer: it keeps the text of an optional source object and puts
 * that text first in ToString. Derived exceptions pass their message, inner exception and source
 * through these constructors.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Base for all connector exceptions. Every constructor that takes a source calls ToString on
    /// it, so a null source throws NullReferenceException.
    /// </summary>
    [Serializable]
    public class SwiftDeviceConnectorException : Exception
    {
        #region Constructors

        protected SwiftDeviceConnectorException()
        {
        }

        /// <summary>
        /// ExceptionSource stays null here because nothing reads it from info.
        /// </summary>
        protected SwiftDeviceConnectorException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }

        public SwiftDeviceConnectorException( string message )
            : base( message )
        {
        }

        public SwiftDeviceConnectorException( string message, Exception inner )
            : base( message, inner )
        {
        }

        /// <summary>
        /// No message is passed, so Message is the default text .NET builds from the type name.
        /// </summary>
        public SwiftDeviceConnectorException( object exceptionSource ) 
        {
            ExceptionSource = exceptionSource.ToString();
        }

        public SwiftDeviceConnectorException( string message, object exceptionSource ) 
            : base( message )
        {
            ExceptionSource = exceptionSource.ToString();
        }

        public SwiftDeviceConnectorException( string message, Exception inner, object exceptionSource ) 
            : base( message, inner )
        {
            ExceptionSource = exceptionSource.ToString();
        }

        public SwiftDeviceConnectorException( SerializationInfo info, StreamingContext context, object exceptionSource ) 
            : base( info, context )
        {
            ExceptionSource = exceptionSource.ToString();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the result of the source's ToString taken at construction, so later changes to the
        /// source do not show here.
        /// </summary>
        public object ExceptionSource { get; }

        #endregion Properties

        #region Public methods

        public override string ToString()
        {
            // A null ExceptionSource appears as nothing between the quotes; the full base ToString
            // follows on the next line.
            var result = new StringBuilder( string.Format( "Exception occurred on \"{0}\".{1}", ExceptionSource, Environment.NewLine ) );

            result.AppendLine( base.ToString() );

            return result.ToString();
        }

        #endregion Public methods
    }
}

/*
 * Supplies a placeholder device with unknown info and no interfaces, plus static helpers that
 * probe connections to read SwiftDeviceInfo. Each probe builds a default client for a connection,
 * opens it, asks for device info and then closes it in a finally block; the expected device errors
 * are swallowed and produce null or no list entry. GetDevice probes synchronously, GetDeviceAsync
 * probes on a cancellable task, and GetLocalDevices runs one task per system connection and fills
 * a list the caller owns. FromCommandline parses a connection and an optional timeout, then passes
 * the probed info to Create.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices
{
    public sealed class SwiftUnknownDevice : SwiftDevice
    {
        #region Constants

        /// <summary>
        /// The number of milliseconds GetLocalDevices waits for its probe tasks before it returns.
        /// </summary>
        public const int LocalDevicesSearchingTimeout = 3000;

        #endregion Constants

        #region Constructors

        internal SwiftUnknownDevice()
        {
            DeviceInfo = SwiftDeviceInfo.Unknown;
        }

        #endregion

        #region SwiftDevice

        public override Type[] GetInterfaces()
        {
            return new Type[] { };
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when the client does not open, or when a rejection, timeout or not-opened
        /// error occurs; any other exception is traced and also gives null. A timeOut of zero or
        /// less, such as the -1 from FromCommandline, keeps the client's own timeout.
        /// </summary>
        public static SwiftDeviceInfo GetDevice( SwiftConnection ifc, int timeOut )
        {
            // CreateDefaultClient takes ifc by ref, so the local variable may be reassigned.
            var device = SwiftClient.CreateDefaultClient( ref ifc );

            if ( timeOut > 0 )
            {
                device.TimeOut = timeOut;
            }

            device.RequestRetries = 1;

            try
            {
                if ( device.Open() && device.IsOpen )
                {
                    return device.GetDeviceInfo();
                }
            }
            catch ( SwiftDeviceOperationRejectedException )
            {
                // Not supported, check another interfaces.
            }
            catch ( SwiftDeviceRequestTimeOutException )
            {
                // No response on current interface, try another interface.
            }
            catch ( SwiftDeviceConnectorNotOpenedException )
            {
                // No response on current interface, try another interface.
            }
            catch ( Exception x )
            {
                Trace.TraceError( x.ToString() );
            }
            finally
            {
                // This runs after the return value has been read, so a successful probe also
                // closes its client.
                device.Close();
            }

            return null;
        }

        /// <summary>
        /// Works like GetDevice, but the probe runs on a task tied to ct. Because the method is
        /// async, a null ifc surfaces as ArgumentNullException when the task is awaited. Exceptions
        /// other than the three expected types reach the awaiter after Close runs, and
        /// RequestRetries stays at the client default.
        /// </summary>
        public static async Task<SwiftDeviceInfo> GetDeviceAsync( SwiftConnection ifc, int timeOut, CancellationToken ct )
        {
            if ( ifc == null )
            {
                throw new ArgumentNullException( nameof( ifc ) );
            }

            var device = SwiftClient.CreateDefaultClient( ref ifc );

            if ( timeOut > 0 )
            {
                device.TimeOut = timeOut;
            }

            return await Task.Factory.StartNew
                (
                    () =>
                    {
                        try
                        {
                            if ( device.TryOpen( ct ) && device.IsOpen && !ct.IsCancellationRequested )
                            {
                                var deviceInfo = device.GetDeviceInfo();

                                // If cancellation arrives while the info is being read, the info
                                // is discarded and null is returned.
                                if ( !ct.IsCancellationRequested )
                                {
                                    return deviceInfo;
                                }
                            }
                        }
                        catch ( SwiftDeviceOperationRejectedException )
                        {
                            // Not supported, check another interfaces.
                        }
                        catch ( SwiftDeviceRequestTimeOutException )
                        {
                            // No response, try another interfaces.
                        }
                        catch ( SwiftDeviceConnectorNotOpenedException )
                        {
                            // No response, try another interfaces.
                        }
                        finally
                        {
                            device.Close();
                        }

                        return null;
                    },
                    ct
                );
        }

        /// <summary>
        /// Starts one probe for each connection that matches the predicate, then waits
        /// LocalDevicesSearchingTimeout or until cts is cancelled, and swallows that cancellation.
        /// It returns without awaiting the probe tasks, so entries are added to devices as probes
        /// finish. A probe that reads its info after cancellation adds nothing.
        /// </summary>
        [UsedImplicitly][Pure]
        public static async Task GetLocalDevices( Predicate<SwiftConnection> connectionPredicate, IList<SwiftDeviceInfo> devices, CancellationToken cts )
        {
            foreach ( var ifc in SwiftConnection.GetSystemInterfaces( connectionPredicate ) )
            {
                // The state object bundles the connection, list and token because this StartNew
                // overload passes only one object.
                Task.Factory.StartNew( get_device_task, new GetLocalDevicesParameters( ifc, devices, cts ), cts );
            }
            try
            {
                await
                    Task.Delay(LocalDevicesSearchingTimeout, cts);
            }
            catch ( TaskCanceledException )
            {
                // Suppress exception.
            }
        }

        private static void get_device_task( object param )
        {
            ClientBase device = null;
            try
            {
                var prm = ( GetLocalDevicesParameters )param;
                var itf = prm.Connection;

                device = SwiftClient.CreateDefaultClient( ref itf );

                if ( device == null )
                {
                    Trace.TraceError( "Unable to create client for connection {0}", itf );

                    return;
                }

                var ct = prm.Token;

                // Cancelling the token closes the client from the cancelling thread, in addition
                // to the Close in finally.
                ct.Register( () => device.Close() );
                device.RequestRetries = 1;

                if ( device.Open() && device.IsOpen )
                {
                    var info = device.GetDeviceInfo();

                    if ( info != null && !ct.IsCancellationRequested )
                    {
                        // Probes run in parallel, so adds are serialized by locking the list
                        // itself; other code that reads the list at the same time needs the same
                        // lock.
                        lock ( prm.Devices )
                        {
                            prm.Devices.Add( info );
                        }
                    }
                }
            }
            catch ( SwiftDeviceOperationRejectedException )
            {
                // Not supported, check another interfaces.
            }
            catch ( SwiftDeviceRequestTimeOutException )
            {
                // No response, try another interfaces.
            }
            catch ( SwiftDeviceConnectorNotOpenedException )
            {
                // No response, try another interfaces.
            }
            catch ( Exception x )
            {
                Trace.TraceError( x.ToString() );
            }
            finally
            {
                // device is still null if the cast, the client creation or any earlier step threw.
                device?.Close();
            }
        }

        /// <summary>
        /// The index left by ParseCommandline must point at the optional "-timeout N" pair. With
        /// args {..., "-timeout", "200"} and index on "-timeout", index moves two places further
        /// and timeOut becomes 200. Returns null when no connection is parsed.
        /// </summary>
        public static SwiftDevice FromCommandline( string[] args, ref int index )
        {
            var itf = SwiftConnection.ParseCommandline( args, ref index );

            if ( itf != null )
            {
                var timeOut = -1;
                if ( index < args.Length && args[index] == "-timeout" )
                {
                    index++;
                    // A missing value throws IndexOutOfRangeException, and a non-numeric one
                    // throws FormatException.
                    timeOut = int.Parse( args[index++] );
                }

                return Create( GetDevice( itf, timeOut ) );
            }

            return null;
        }

        #endregion Methods

        #region Nested classes

        /// <summary>
        /// Bundles the three values a probe task needs into the single state object that StartNew
        /// accepts.
        /// </summary>
        private class GetLocalDevicesParameters
        {
            internal GetLocalDevicesParameters( SwiftConnection connection, IList<SwiftDeviceInfo> devices, CancellationToken token )
            {
                Connection = connection;
                Devices = devices;
                Token = token;
            }

            #region Properties

            internal SwiftConnection Connection { get; }
            internal IList<SwiftDeviceInfo> Devices { get; }
            internal CancellationToken Token { get; }

            #endregion
        }

        #endregion Nested classes
    }
}

/*
 * Identifies which device sits behind a connection before its type is known. The instance
 * overrides pick a detection client for each supported connection type. The static GetDevice
 * overloads open that client, ask it for device info, let Create build the concrete SwiftDevice,
 * and attach the original connection to it. GetLocalDevices runs this probe in parallel over every
 * system interface that passes a predicate and collects results for up to three seconds. Each
 * probe client is closed after its info request; keepOpen only reopens the new device's own
 * client.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
	public class SwiftUnknownDevice : SwiftDevice
	{
        #region cTor
        public SwiftUnknownDevice()
        {
            // In GetDevice an instance of this type serves to select a detection client through
            // SelectClient.
            DeviceInfo = SwiftDeviceInfo.Unknown;
        }
        #endregion
        #region Overrides
        protected override ClientBase GetClient(SwiftSerialConnection connection)
        {
            // Returns null when the created connector is not a serial connector; the HID overload
            // below does the same for HID.
            var connector = SwiftConnector.Create(connection) as SwiftSerialConnector;
            return connector == null ? null : new SwiftSerialDeviceDetectClient(connector);
        }

        protected override ClientBase GetClient(SwiftHidConnection connection)
        {
            var connector = SwiftConnector.Create(connection) as SwiftHidConnector;
            return connector == null ? null : new SwiftHidDeviceDetectClient(connector);
        }
        
        protected override ClientBase GetClient(SwiftIpLocalConnection connection)
        {
            return SwiftRndisDeviceDetectClient.Create(connection);
        }
        
        protected override ClientBase GetClient(SwiftIpRemoteConnection connection)
        {
            return SwiftXcmpRemoteDeviceDetectClient.Create(connection);
        }

        protected override ClientBase GetClient(SwiftNrfConnection connection)
        {
            return SwiftXcmpNrfDeviceDetectClient.Create(connection);
        }
        
        protected override ClientBase GetClient(SwiftCaiConnection connection)
        {
            // Resolves the link carrying the CAI traffic via SelectClient on ConnectOver, then
            // builds a CAI connection with the same target over that link's connection.
            var target = new SwiftCaiConnection(SelectClient(connection.ConnectOver).Connector.Connection, connection.Target);
            ClientBase client;
            // The first byte of the target address chooses the client: Mixmobip gets the
            // IP-variant client, while Mixmobman and any other value get the standard CAI client.
            switch (connection.Target.Address.GetAddressBytes()[0])
            {
                case (byte)SwiftCaiAddress.Mixmobman:
                    client = SwiftXcmpCaiDeviceDetectClient.Create(target);
                    break;
                case (byte)SwiftCaiAddress.Mixmobip:
                    client = SwiftXcmpCaiIpDeviceDetectClient.Create(target);
                    break;

                default:
                    client = SwiftXcmpCaiDeviceDetectClient.Create(target);
                    break;
            }
            // Limits probes to one retry, as the detection client constructors do.
            client.RequestRetries = 1;
            return client;
        }

        protected override ClientBase GetClient(SwiftGsmConnection connection)
        {
            return SwiftGsmClient.Create(connection, 1432);
        }

        protected override ClientBase GetClient(SwiftRalrenexConnection connection)
        {
            var client = SwiftRalrenexClient.Create(connection, 500);
            client.RequestRetries = 1;
            return client;
        }
        
        /// <summary>
        /// Each of the eight entries matches one GetClient override above, so adding a connection
        /// type means changing both.
        /// </summary>
        public override Type[] GetInterfaces()
        {
            return new[]
            {
                typeof (SwiftSerialConnection), 
                typeof (SwiftHidConnection),
                typeof (SwiftIpLocalConnection), 
                typeof (SwiftIpRemoteConnection), 
                typeof (SwiftNrfConnection),
                typeof (SwiftCaiConnection),
                typeof(SwiftGsmConnection),
                typeof(SwiftRalrenexConnection)
            };
        }

        #endregion

        #region Static

        private static List<ClientBase> GetFriendlyClients(SwiftConnection connection)
        {
            // Returns an empty list, so the probe list holds just the client chosen by
            // SelectClient.
            return new List<ClientBase>();
        }

        /// <summary>
        /// Tries each probe client in turn and returns the first device found, or null when none
        /// answer. A client that fails to open is skipped.
        /// </summary>
        public static SwiftDevice GetDevice(
            SwiftConnection ifc,
            bool keepOpen, int timeOut)
        {
            if (ifc == null)
            {
                throw new ArgumentNullException("ifc");
            }
           
            // Create all clients
            var clients = new List<ClientBase>
            {
                (new SwiftUnknownDevice()).SelectClient(ifc)
            };
            clients.AddRange(GetFriendlyClients(ifc));
            
            // Open the connections 
            SwiftDevice device = null;
            foreach (var client in clients)
            {
                // Only a positive timeOut overrides the client's own timeout; 0 or -1 keeps it.
                if (timeOut > 0)
                {
                    client.TimeOut = timeOut;
                }
                // Open the client and ask for device inf
                if (!client.Open())
                {
                    continue;
                }
                device = GetDevice(ifc, client, keepOpen);
                // Check if we are done
                if (device != null)
                {
                    break;
                }
            }

            return device;
        }

        
        public static SwiftDevice GetDevice(SwiftConnection ifc, bool keepOpen)
        {
	        if (ifc == null)
	        {
		        throw new ArgumentNullException("ifc");
	        }
	        // -1 leaves each client's own timeout unchanged.
	        return GetDevice(ifc, keepOpen, -1);
        }

        public static SwiftDevice GetDevice(SwiftConnection ifc, bool keepOpen, CancellationToken cts)
        {
            if (ifc == null)
            {
                throw new ArgumentNullException("ifc");
            }
            return GetDevice(ifc, keepOpen, -1, cts);
        }


        /// <summary>
        /// Works like the sequential overload, but each opened client is queried on its own task
        /// and the first non-null device wins. Cancelling before or during the wait returns null.
        /// </summary>
        public static SwiftDevice GetDevice(
            SwiftConnection ifc,
            bool keepOpen, int timeOut, 
            CancellationToken cts)
        {
            if (ifc == null)
            {
                throw new ArgumentNullException("ifc");
            }
            
            // Create all clients
            var clients = new List<ClientBase>();
            clients.Add((new SwiftUnknownDevice()).SelectClient(ifc));
            clients.AddRange(GetFriendlyClients(ifc));
            
            var taskList = new List<Task<SwiftDevice>>();
            SwiftDevice device = null;

            // Register cancel 
            cts.Register(() =>
            {
                foreach (var client in clients)
                {
                    client.Close();
                }
            });
            
            // Open the connections 
            foreach (var client in clients)
            {
                if (timeOut > 0)
                {
                    client.TimeOut = timeOut;
                }
                // Open the client and ask for device inf
                if (client.Open())
                {
                    var task = Task.Factory.StartNew(() =>
                    {
                        return GetDevice(ifc, client, keepOpen);
                    } , cts);
                    taskList.Add(task);
                }
                // Are we done
                if (cts.IsCancellationRequested)
                {
                    // Cancellation seen while opening clients returns at once, without waiting for
                    // tasks already started.
                    return null;
                }
            }

            try
            {
                // Wait for devices
                while (device == null && taskList.Count > 0)
                {
                    var tasks = taskList.ToArray();
                    var index = Task.WaitAny(tasks, cts);
                    if ((index != -1) && (tasks[index].Status == TaskStatus.RanToCompletion))
                    {
                        device = tasks[index].Result;
                        taskList.Remove(tasks[index]);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            return device;
        }

        /// <summary>
        /// Asks one opened client for device info and maps it through Create. The device stores the
        /// given primary connection, not the probe's. Rejected, timed-out and not-opened errors
        /// yield null silently, and other exceptions are traced.
        /// </summary>
        private static SwiftDevice GetDevice(SwiftConnection primaryConnection ,ClientBase client, bool keepOpen)
        {
            // Ask for device info
            try
            {
                // Maybe the client was closed by another thread
                if (!client.IsOpen)
                {
                    return null;
                }
                var info = client.GetDeviceInfo();
                if (info != null)
                {
                    var device = Create(info);
                    if (device != null)
                    {
                        device.Connection = primaryConnection;
                        if (keepOpen)
                        {
                            // Needed because the finally block closes the probe client; the
                            // device's own client is opened instead.
                            device.Client.Open();
                        }
                        return device;
                    }
                }
            }
            catch (SwiftDeviceOperationRejectedException)
            {
            }
            catch (SwiftDeviceRequestTimeOutException)
            {
            }
            catch (SwiftDeviceConnectorNotOpenedException)
            {
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
            finally
            {
                client.Close();
            }
            return null;
        }

        /// <summary>
        /// Probes every system interface matching connectionPredicate on its own task and gathers
        /// the devices that pass devicePredicate; a null devicePredicate accepts all. Tasks still
        /// running after 3000 ms are cancelled through the shared token.
        /// </summary>
        public static List<SwiftDevice> GetLocalDevices(
            Predicate<SwiftConnection> connectionPredicate, 
            Predicate<SwiftDevice> devicePredicate)
        {
            var devices = new List<SwiftDevice>();
            var conList =  SwiftConnection.GetSystemInterfaces(connectionPredicate);
            
            // Start one task for each interface
            var taskList = new List<Task>();
            var cts = new CancellationTokenSource();

            foreach (var con in conList)
            {
                var con1 = con;
                var task = Task.Factory.StartNew(() =>
                {
                    try
                    {                    
                        var device = GetDevice(con1, false, cts.Token);
                        if (device != null)
                        {
                            // After the cancel below, a late device is dropped here instead of
                            // being added to the list that has already been returned.
                            if (cts.Token.IsCancellationRequested)
                            {
                                return;
                            }
                            // The devices list is shared by all tasks, so additions are made under
                            // its lock.
                            lock (devices)
                            {               
                                if (devicePredicate != null)
                                {
                                    // Check if this is a device we accept
                                    if (devicePredicate.Invoke(device))
                                    {
                                        devices.Add(device);
                                    }
                                }
                                else
                                {
                                    devices.Add(device);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.TraceError(e.ToString());
                    }
                }
                , cts.Token);
                taskList.Add(task);
            }

            // Wait for all the tasks
            if (taskList.Count > 0)
            {
                // Waits at most 3000 ms; on timeout execution simply continues to the cancel.
                Task.WaitAll(taskList.ToArray(), 3000);
            }
            // Cancel all that are left
            cts.Cancel();
            return devices;
        }

        #endregion
    }
}

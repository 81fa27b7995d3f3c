using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher.Clients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher
{
    /// <summary>
    /// Class represents an efficient methodology to find out the connected SWIFT Device(s).
    /// </summary>
    public class SwiftDeviceWatcher
    {
        /// <summary>
        /// Check specified known remote device information.
        /// </summary>
        /// <param name="remoteIf">Remote device interface to be validate</param>
        /// <returns>The <see cref="ConnectedDeviceInfo"/> object that constains an information of remote device if it has been successfully validated, otherways returns <c>Null</c>.</returns>
        public static ConnectedDeviceInfo CheckRemoteDevice(SwiftIpGateInterface remoteIf)
        {
            ConnectedDeviceInfo connectedDevice = null;
            // The remote client talks over UDP and asks for node 255 on any address, unlike the
            // TCP client GetDevices uses for gateways.
            SwiftDeviceWatcherClient client = new SwiftXcmpRemoteDeviceWatcherClient(remoteIf);

            try
            {
                // Any failure while opening or reading is traced and turns into a null result, so
                // callers only need to test for null.
                if (client.Open())
                {
                    SwiftDeviceInfo deviceInfo = client.GetDeviceInfo();
                    if (deviceInfo != null)
                    {
                        connectedDevice = new ConnectedDeviceInfo(remoteIf, deviceInfo, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("SwiftDeviceWatcher, Exception ocurred: " + ex);
            }
            finally
            {
                // Close runs on every path, including after a failed Open.
                client.Close();
            }

            return connectedDevice;
        }

        /// <summary>
        /// Obtain Device(s) information is currently connected to the PC. 
        /// </summary>
        /// <remarks>
        /// In the provided Interface argument is not null then provided the connected SWIFT device information
        /// whos connected with the specified interface
        /// </remarks>
        /// <param name="interfac">The <see cref="SwiftInterface"/> the device is connected with.</param>
        /// <returns>A list of <see cref="ConnectedDeviceInfo"/>, provides information about the all connected devices</returns>
        public static List<ConnectedDeviceInfo> GetDevices(SwiftInterface interfac = null)
        {
            List<ConnectedDeviceInfo> deviceInfoList = new List<ConnectedDeviceInfo>();
            List<Task> taskList = new List<Task>();

            try
            {
                List<SwiftInterface> interfaceList;
                // A given interface limits the scan to that one interface; null scans every
                // interface the system reports.
                if (interfac != null)
                {
                    interfaceList = new List<SwiftInterface>() { interfac };
                }
                else
                {
                    interfaceList = SwiftInterface.GetSystemInterfaces();
                }  
              
                foreach (SwiftInterface ep in interfaceList)
                {
                    // Serial and HID interfaces get one task that probes its clients one after
                    // another; every other interface gets one task per client.
                    if (ep is SwiftSerialInterface || ep is SwiftHidInterface)
                    {
                        taskList.AddRange(StartSync(deviceInfoList, ep));
                    }
                    else
                    {
                        taskList.AddRange(StartAsync(deviceInfoList, ep));
                    }
                }

                if (taskList.Count > 0)
                {
                    // Waits at most 2500 ms in total. Tasks still running at that point are not
                    // awaited, so their devices may be missing from the returned list.
                    Task.WaitAll(taskList.ToArray(), 2500);
                }
            }
            catch (Exception ex)
            {
                // Errors are only traced, so the caller gets whatever devices were collected
                // before the failure, possibly an empty list.
                Trace.TraceError("Exception: " + ex);
            }

            // Devices appear in completion order, not interface order.
            lock (deviceInfoList)
            {
                return new List<ConnectedDeviceInfo>(deviceInfoList);
            }
        }

        /// <summary>
        /// Synchronously starts enumeration of the provided interface, in order to find out the available SWIFT Device(s).
        /// </summary>
        /// <param name="devices">A list of <see cref="ConnectedDeviceInfo"/> objects that contains available SWIFT Device(s) information</param>
        /// <param name="ep">Enumerate available SWIFT Device(s) based on the specific interface e,g <see cref="SwiftSerialInterface"/>, <see cref="SwiftHidInterface"/>, and etc</param>
        /// <returns>A list of <see cref="Task"/> objects that represents the enumeration activity</returns>
        private static List<Task> StartSync(List<ConnectedDeviceInfo> devices, SwiftInterface ep)
        {
            List<Task> taskList = new List<Task>();
            // Null means the interface type has no watcher client, and no task is started for it.
            List<ClientBase> clients = SwiftDeviceWatcherClient.CreateLocalClient(ep);
            if (clients != null)
            {
                Task t = Task.Factory.StartNew(() =>
                {
                    foreach (ClientBase client in clients)
                    {
                        try
                        {
                            if (client.Open())
                            {
                                var deviceInfo = client.GetDeviceInfo() as SwiftDeviceInfo;
                                // Closed early so the port is released before the shared list is
                                // locked. The finally block closes it again on every path.
                                client.Close();
                                if (deviceInfo != null)
                                {
                                    ConnectedDeviceInfo usbSwiftDevice = new ConnectedDeviceInfo(ep, deviceInfo);
                                    // Several tasks add to the same list, so every Add has to go
                                    // through this lock.
                                    lock (devices)
                                    {
                                        devices.Add(usbSwiftDevice);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError("SwiftDeviceWatcher, Exception ocurred: " + ex);
                        }
                        finally
                        {
                            // An exception here is traced, and the loop goes on with the
                            // remaining clients.
                            client.Close();
                        }

                        // Pauses one second after each client, so a sequential scan of n clients
                        // takes at least n seconds. Any client after the second cannot finish
                        // within the 2500 ms wait.
                        System.Threading.Thread.Sleep(1000);
                    }
                });
                taskList.Add(t);
            }

            return taskList;
        }

        /// <summary>
        /// Asynchronously start enumeration of the provided interface, in order to find out the available SWIFT Device(s).
        /// </summary>
        /// <param name="devices">A list of <see cref="ConnectedDeviceInfo"/> objects that contains available SWIFT Device(s) information</param>
        /// <param name="ep">Enumerate available SWIFT Device(s) based on the specific interface e,g <see cref="SwiftIpGateInterface"/>, and etc</param>
        /// <returns>A list of <see cref="Task"/> objects that represents the asynchronous enumeration activity</returns>
        private static List<Task> StartAsync(List<ConnectedDeviceInfo> devices, SwiftInterface ep)
        {
            List<Task> taskList = new List<Task>();
            List<ClientBase> clients = SwiftDeviceWatcherClient.CreateLocalClient(ep);
            if (clients != null)
            {
                foreach (ClientBase client in clients)
                {
                    Task t = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            if (client.Open())
                            {
                                var deviceInfo = client.GetDeviceInfo() as SwiftDeviceInfo;
                                client.Close();
                                
                                if (deviceInfo != null)
                                {
                                    ConnectedDeviceInfo usbSwiftDevice = new ConnectedDeviceInfo(ep, deviceInfo);
                                    lock (devices)
                                    {
                                        devices.Add(usbSwiftDevice);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            client.Close();
                        }
                    });
                    taskList.Add(t);

                    // Staggers task starts by 50 ms per client, and this pause runs on the calling
                    // thread.
                    System.Threading.Thread.Sleep(50);
                }
            }
            
            return taskList;
        }
    }
}

/*
 * Holds one shared proxy that runs information queries against the activation service and tracks
 * whether the service answered. Each query opens a fresh InformationFunctions and awaits it. On
 * success it sets IsServiceAlive to true; on a timeout or communication error it sets it to false
 * and returns an empty list or null instead of throwing. Every assignment to IsServiceAlive raises
 * ServiceAliveChanged, so subscribers see each outcome.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using GALVETIX.SLM.CustomModels.Entities;
using Device = GALVETIX.SLM.CustomModels.Entities.Device;
using License = GALVETIX.SLM.CustomModels.Entities.License;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public sealed class ActivationServiceProxy
    {
        /// <summary>
        /// Created once when the type is first used; the private constructor keeps it the only
        /// instance.
        /// </summary>
        private static ActivationServiceProxy _proxy = new ActivationServiceProxy();

        public event ServiceAliveChangedEventHandler ServiceAliveChanged;

        /// <summary>
        /// Null until the getter tests the service or a query sets it.
        /// </summary>
        private bool? _isServiceAlive;

        public bool IsServiceAlive
        {
            get
            {
                // The first read with no known state pings synchronously through TestService and
                // blocks on the result. It stores the value in the field directly, so no
                // ServiceAliveChanged event is raised for it. An exception other than the two
                // TestService catches arrives wrapped in an AggregateException.
                if (!_isServiceAlive.HasValue)
                    _isServiceAlive = TestService().Result;

                return _isServiceAlive.GetValueOrDefault();
            }
            set
            {
                // The event fires on every set, even when the value is unchanged; for example, two
                // successful queries in a row raise two events carrying true.
                _isServiceAlive = value;

                OnServiceAliveChanged();
            }
        }

        private ActivationServiceProxy()
        {

        }

        public static ActivationServiceProxy Proxy
        {
            get { return _proxy; }
        }

        /// <summary>
        /// Only reports reachability and does not update IsServiceAlive, so the getter or the
        /// caller must store the result.
        /// </summary>
        public async Task<bool> TestService()
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    await informationService.PingAsync();
                    return true;
                }
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (CommunicationException)
            {
                return false;
            }
        }

        public async Task<List<Device>> GetAllDevicesTypesAsync()
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    var devices = await informationService.GetAllDevicesTypesAsync();
                    IsServiceAlive = true;
                    return devices;
                }
            }
            catch (TimeoutException)
            {
                // A failed call yields an empty list, so callers can tell an unreachable service
                // from a device set with no entries only through IsServiceAlive.
                IsServiceAlive = false;
                return new List<Device>();
            }
            catch (CommunicationException)
            {
                IsServiceAlive = false;
                return new List<Device>();
            }
        }

        public async Task<List<Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber)
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    var activations = await informationService.GetAllActivationsOnDeviceAsync(serialNumber);
                    IsServiceAlive = true;
                    return activations;
                }
            }
            catch (TimeoutException)
            {
                IsServiceAlive = false;
                return new List<Activation>();
            }
            catch (CommunicationException)
            {
                IsServiceAlive = false;
                return new List<Activation>();
            }
        }

        public async Task<List<License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber)
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    var licenses = await informationService.GetActivatedLicensesOnDeviceAsync(serialNumber);
                    IsServiceAlive = true;
                    return licenses;
                }
            }
            catch (TimeoutException)
            {
                IsServiceAlive = false;
                return new List<License>();
            }
            catch (CommunicationException)
            {
                IsServiceAlive = false;
                return new List<License>();
            }
        }

        public async Task<License> GetLicenseAsync(Guid licenseKey)
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    var license = await informationService.GetLicenseAsync(licenseKey);
                    IsServiceAlive = true;
                    return license;
                }
            }
            catch (TimeoutException)
            {
                IsServiceAlive = false;
                // Unlike the list queries, failure here yields null, so callers must null-check
                // the result.
                return null;
            }
            catch (CommunicationException)
            {
                IsServiceAlive = false;
                return null;
            }
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or see exceptions other than the two
        /// caught. It returns at its first await, and IsServiceAlive is set later when the call
        /// completes.
        /// </summary>
        public async void CheckDeviceSerialNumbersAsync(List<byte[]> devicesInfo)
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    await informationService.CheckDeviceSerialNumbersAsync(devicesInfo);
                    IsServiceAlive = true;
                }
            }
            catch (TimeoutException)
            {
                IsServiceAlive = false;
            }
            catch (CommunicationException)
            {
                IsServiceAlive = false;
            }
        }

        private void OnServiceAliveChanged()
        {
            // Copying to a local keeps a handler that unsubscribes between the null check and the
            // call from causing a null dereference.
            var handler = ServiceAliveChanged;

            if (handler != null)
                handler(this, new ServiceAliveChangedEventArgs(_isServiceAlive.GetValueOrDefault()));
        }
    }

    public delegate void ServiceAliveChangedEventHandler(object sender, ServiceAliveChangedEventArgs e);

    public class ServiceAliveChangedEventArgs : EventArgs
    {
        public bool IsServiceAlive { get; set; }

        public ServiceAliveChangedEventArgs(bool isServiceAlive)
        {
            IsServiceAlive = isServiceAlive;
        }
    }
}

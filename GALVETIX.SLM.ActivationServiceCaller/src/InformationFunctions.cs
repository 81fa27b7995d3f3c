/*
 * Wraps the information service client, offering each query both as a blocking call and as an
 * awaitable one that forwards to the client. Each instance owns one channel built from the
 * endpoint in application configuration, and every call made on it shares that channel until
 * Dispose closes it. ActivationServiceProxy creates one instance per request and relies on a using
 * block to close it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics;
using GALVETIX.SLM.CustomModels.Entities;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;
using System.ServiceModel.Security;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public class InformationFunctions : IDisposable
    {
        private readonly InformationFunctionsClient _informationService;

        public InformationFunctions()
        {
            _informationService = new InformationFunctionsClient();
            // The service certificate is accepted if it is in the trusted people store or if its
            // chain builds to a trusted root.
            _informationService.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                X509CertificateValidationMode.PeerOrChainTrust;
        }

        /// <summary>
        /// Forwards to the service's GetAllActiveDevices operation despite the different method
        /// name.
        /// </summary>
        public List<Device> GetAllDevicesTypes()
        {
            return _informationService.GetAllActiveDevices();
        }

        public List<Activation> GetAllActivationsOnDevice(byte[] serialNumber)
        {
            return _informationService.GetAllActivationsOnDevice(serialNumber);
        }

        public List<License> GetActivatedLicensesOnDevice(byte[] serialNumber)
        {
            return _informationService.GetActivatedLicensesOnDevice(serialNumber);
        }

        public License GetLicense(Guid licenseKey)
        {
            return _informationService.GetLicense(licenseKey);
        }

        public void CheckDeviceSerialNumbers(List<byte[]> devicesInfo)
        {
            _informationService.CheckDeviceSerialNumbers(devicesInfo);
        }

        public void Ping()
        {
            _informationService.Ping();
        }

        /// <summary>
        /// Exceptions from the channel, such as TimeoutException or CommunicationException, surface
        /// when the returned task is awaited; ActivationServiceProxy catches those two.
        /// </summary>
        public async Task<List<Device>> GetAllDevicesTypesAsync()
        {
            return await _informationService.GetAllActiveDevicesAsync();
        }

        public async Task<List<Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber)
        {
            return await _informationService.GetAllActivationsOnDeviceAsync(serialNumber);
        }

        public async Task<List<License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber)
        {
            return await _informationService.GetActivatedLicensesOnDeviceAsync(serialNumber);
        }

        public async Task<License> GetLicenseAsync(Guid licenseKey)
        {
            return await _informationService.GetLicenseAsync(licenseKey);
        }

        public async Task CheckDeviceSerialNumbersAsync(List<byte[]> devicesInfo)
        {
            await _informationService.CheckDeviceSerialNumbersAsync(devicesInfo);
        }

        public async Task PingAsync()
        {
            await _informationService.PingAsync();
        }

        public void Dispose()
        {
            // The information contract has no session-closing operation, so only the channel is
            // closed; a failure to close is traced and swallowed, so a using block never throws
            // from here.
            try
            {
                _informationService.Close();
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}

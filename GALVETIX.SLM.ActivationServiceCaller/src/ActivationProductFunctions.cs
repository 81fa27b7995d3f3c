/*
 * Wraps one product activation session: ActivateProducts opens it and returns the service's byte
 * reply for the listed product ids, ConfirmActivation reads the service's bool on that same
 * session, and Dispose ends the session and closes the channel.
 */
using System;
using System.Diagnostics;
using System.ServiceModel.Security;
using System.Collections.Generic;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public class ActivationProductFunctions : IDisposable
    {
        private readonly ActivationProductClient _activationService;

        public ActivationProductFunctions()
        {
            _activationService = new ActivationProductClient();
            _activationService.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                X509CertificateValidationMode.PeerOrChainTrust;
        }

        public byte[] ActivateProducts(List<int> productsToActivateUid, byte[] deviceInfo, Guid licenseKey)
        {
            return _activationService.ActivateProducts(productsToActivateUid, deviceInfo, licenseKey);
        }

        public bool ConfirmActivation()
        {
            return _activationService.ConfirmActivation();
        }

        public void Dispose()
        {
            // Closing the session cannot start one, so it throws if ActivateProducts never ran;
            // any exception from either call is traced and not rethrown.
            try
            {
                _activationService.CloseActivationProductSession();
                _activationService.Close();
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}

/*
 * Wraps one product-restore session per instance: RestoreProducts opens it and returns the
 * service's byte reply, IsProductsRestoringSuccess then reports the outcome on that same session,
 * and Dispose ends the session and closes the channel.
 */
using System;
using System.Diagnostics;
using System.ServiceModel.Security;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public class RestoreProductsFunctions : IDisposable
    {
        private readonly RestoreProductsClient _restoreProductsClient;

        public RestoreProductsFunctions()
        {
            _restoreProductsClient = new RestoreProductsClient();
            _restoreProductsClient.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                X509CertificateValidationMode.PeerOrChainTrust;
        }

        public byte[] RestoreProducts(byte[] deviceInfo, Guid licenseKey)
        {
            return _restoreProductsClient.RestoreProducts(deviceInfo, licenseKey);
        }

        public void IsProductsRestoringSuccess(bool isRestoringSuccess)
        {
            _restoreProductsClient.IsRestoringSuccess(isRestoringSuccess);
        }

        public void Dispose()
        {
            // CloseRestoreProductsSession cannot start a session, so it throws if RestoreProducts
            // never ran; every exception from either call is traced and swallowed.
            try
            {
                _restoreProductsClient.CloseRestoreProductsSession();
                _restoreProductsClient.Close();
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}

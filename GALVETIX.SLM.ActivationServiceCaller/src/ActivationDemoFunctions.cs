/*
 * Wraps one demo activation session: ActivateDemo must run first because it opens the session,
 * IsDemoActivationSuccess then reports the outcome on that same session, and Dispose ends the
 * session and closes the channel.
 */
using System;
using System.Diagnostics;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;
using System.ServiceModel.Security;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public class ActivationDemoFunctions : IDisposable
    {
        private readonly ActivationDemoClient _activationDemoClient;

        public ActivationDemoFunctions()
        {
            _activationDemoClient = new ActivationDemoClient();
            _activationDemoClient.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                X509CertificateValidationMode.PeerOrChainTrust;
        }

        public byte[] ActivateDemo(byte[] deviceInfo, Guid licenseKey)
        {
            return _activationDemoClient.ActivateDemo(deviceInfo, licenseKey);
        }

        public void IsDemoActivationSuccess(bool isActivationSuccess)
        {
            _activationDemoClient.IsActivationDemoSuccess(isActivationSuccess);
        }

        public void Dispose()
        {
            // CloseActivationDemoSession cannot start a session, so it throws if ActivateDemo
            // never ran; every exception here is traced and swallowed, so Dispose never throws.
            try
            {
                _activationDemoClient.CloseActivationDemoSession();
                _activationDemoClient.Close();
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}

/*
 * Looks up licenses through the activation information service and records in IsServiceAlive
 * whether the last call reached the service. Each update of that flag raises ServiceAliveChanged,
 * so listeners learn about every call's outcome. IsNetworkAvailable is a separate static check
 * that tries to open the address configured under NetworkCheckAddress.
 */
using System;
using System.Configuration;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using GALVETIX.SLM.ActivationServiceCaller;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.Swift.CPS.Helpers
{
    /// <summary>
    /// Provides a way to access to Activation service.
    /// </summary>
    public sealed class ActivationServiceProxy
    {
        #region private fields

        /// <summary>
        /// Starts as true, so listeners treat the service as reachable until a call fails.
        /// </summary>
        private bool _isServiceAlive = true;

        #endregion

        #region public events

        public event ServiceAliveChangedEventHandler ServiceAliveChanged;

        #endregion

        #region private methods

        private void OnServiceAliveChanged()
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave it null.
            var handler = ServiceAliveChanged;
            if (handler != null)
            {
                handler(this, new ServiceAliveChangedEventArgs(_isServiceAlive));
            }
        }

        #endregion

        #region public properties

        public bool IsServiceAlive
        {
            get { return _isServiceAlive; }
            // The event is raised on every set, even when the value does not change.
            set { _isServiceAlive = value; OnServiceAliveChanged(); }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Request license information by the key.
        /// </summary>
        /// <param name="licenseKey">A key of the license.</param>
        /// <returns>A license object.</returns>
        public async Task<License> GetLicenseAsync(Guid licenseKey)
        {
            try
            {
                // A new service client is created for each call and disposed when the call ends.
                using (var informationService = new InformationFunctions())
                {                    
                    var rez = await informationService.GetLicenseAsync(licenseKey);
                    IsServiceAlive = true;
                    return rez;
                }
            }
            catch (TimeoutException)
            {
                // Timeouts and communication failures mark the service as down and return null
                // instead of throwing; any other exception propagates to the caller.
                IsServiceAlive = false;
                return null;
            }
            catch (CommunicationException)
            {
                IsServiceAlive = false;
                return null;
            }
        }

        /// <summary>
        /// Determines whether a connection to service is valid.
        /// </summary>
        /// <returns></returns>
        public static bool IsNetworkAvailable()
        {
            try
            {
                // Any failure returns false, including a missing NetworkCheckAddress setting,
                // which gives OpenRead a null address.
                using (var client = new WebClient())
                using (client.OpenRead(ConfigurationManager.AppSettings["NetworkCheckAddress"]))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}

using System.Net.NetworkInformation;

namespace GALVETIX.Map.Common.Helpers
{
    public static class Internet
    {
        /// <summary>
        /// True when some network connection other than loopback is up; it says nothing about
        /// whether a particular tile server answers.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}

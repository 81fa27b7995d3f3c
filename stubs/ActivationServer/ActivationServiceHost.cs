// Stand-in for the activation (licence) web service: hosts the refusing service on loopback, the
// information functions over basicHttpBinding and the three sessionful contracts over
// netTcpBinding (no security), at the addresses the client endpoints of the App.config name.
using System;
using System.ServiceModel;

namespace ActivationServer
{
    public sealed class ActivationServiceHost : IDisposable
    {
        private readonly ServiceHost _host;

        public ActivationServiceHost(int httpPort, int tcpPort)
        {
            _host = new ServiceHost(typeof(RefusingActivationService),
                new Uri("http://127.0.0.1:" + httpPort + "/ActivationService/"),
                new Uri("net.tcp://127.0.0.1:" + tcpPort + "/ActivationService/"));
            var tcp = new NetTcpBinding(SecurityMode.None);
            _host.AddServiceEndpoint(typeof(IInformationFunctions), new BasicHttpBinding(), "InformationFunctions");
            _host.AddServiceEndpoint(typeof(IActivationProduct), tcp, "ActivationProduct");
            _host.AddServiceEndpoint(typeof(IActivationDemo), tcp, "ActivationDemo");
            _host.AddServiceEndpoint(typeof(IRestoreProducts), tcp, "RestoreProducts");
            _host.Open();
        }

        public void Dispose()
        {
            _host.Close();
        }
    }
}

// Stand-in for the activation (licence) web service: starts it on loopback and runs until Enter;
// when its input is closed (no console), until it is killed.
// Usage: ActivationServer.exe [httpPort tcpPort]; the defaults match 017's App.config.
using System;
using System.Threading;

namespace ActivationServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int httpPort = args.Length > 1 ? int.Parse(args[0]) : 8733;
            int tcpPort = args.Length > 1 ? int.Parse(args[1]) : 8734;
            using (new ActivationServiceHost(httpPort, tcpPort))
            {
                Console.WriteLine("Activation stand-in (always refuses) on http://127.0.0.1:{0}/ActivationService/ and net.tcp://127.0.0.1:{1}/ActivationService/; Enter stops it.", httpPort, tcpPort);
                if (Console.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using ActivationServer;
using Xunit;

namespace GALVETIX.SLM.ActivationServiceCaller.Tests
{
    // The clients read their endpoints from this assembly's configuration; its client section, kept in
    // ActivationClients.config, is moved to two free loopback ports before WCF first reads it.
    public sealed class TestEndpoints
    {
        /// <summary>
        /// These are static, so the ports are picked once and the rewritten configuration and
        /// StandIn both use the same values.
        /// </summary>
        public static readonly int HttpPort = FreePort();
        public static readonly int TcpPort = FreePort();

        public TestEndpoints()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActivationClients.config");
            var configuration = XDocument.Load(file);
            foreach (var endpoint in configuration.Root.Elements("endpoint"))
            {
                var address = new UriBuilder((string)endpoint.Attribute("address"));
                // net.tcp endpoints get TcpPort and every other scheme gets HttpPort.
                address.Port = address.Scheme == "net.tcp" ? TcpPort : HttpPort;
                endpoint.SetAttributeValue("address", address.Uri.ToString());
            }
            configuration.Save(file);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 makes the OS choose a free port. The listener is stopped so the port can be
            // bound again.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// As a class fixture, the host serves every StandInTests test and is disposed after the
        /// last one.
        /// </summary>
        private readonly ActivationServiceHost _host = new ActivationServiceHost(TestEndpoints.HttpPort, TestEndpoints.TcpPort);

        public void Dispose()
        {
            _host.Dispose();
        }
    }

    // One collection: the stand-in's tests and the test without it never overlap, and the endpoints
    // move before either runs.
    [CollectionDefinition("Activation service")]
    public class ActivationServiceCollection : ICollectionFixture<TestEndpoints>
    {
    }

    [Collection("Activation service")]
    public class NoServiceTests
    {
        [Fact]
        public void TestServiceIsFalseWhenNothingListens()
        {
            Assert.False(ActivationServiceProxy.Proxy.TestService().Result);
        }
    }

    [Collection("Activation service")]
    public class StandInTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Any bytes will do here, since every activation below is refused.
        /// </summary>
        private static readonly byte[] DeviceInfo = { 0x01, 0x02, 0x03, 0x04 };

        [Fact]
        public void TestServiceIsTrueAgainstTheStandIn()
        {
            Assert.True(ActivationServiceProxy.Proxy.TestService().Result);
        }

        [Fact]
        public void GetLicenseFindsNoLicence()
        {
            // Result blocks until the call completes.
            Assert.Null(ActivationServiceProxy.Proxy.GetLicenseAsync(Guid.NewGuid()).Result);
            // The service answered: the null is its refusal, not an outage.
            Assert.True(ActivationServiceProxy.Proxy.IsServiceAlive);
        }

        [Fact]
        public void ActivateProductsIsRefused()
        {
            using (var activation = new ActivationProductFunctions())
            {
                Assert.Null(activation.ActivateProducts(new List<int> { 1, 2 }, DeviceInfo, Guid.NewGuid()));
                // After a refused activation there is nothing to confirm.
                Assert.False(activation.ConfirmActivation());
            }
        }

        [Fact]
        public void ActivateDemoIsRefused()
        {
            using (var demo = new ActivationDemoFunctions())
                Assert.Null(demo.ActivateDemo(DeviceInfo, Guid.NewGuid()));
        }

        [Fact]
        public void RestoreProductsIsRefused()
        {
            using (var restore = new RestoreProductsFunctions())
                Assert.Null(restore.RestoreProducts(DeviceInfo, Guid.NewGuid()));
        }
    }
}

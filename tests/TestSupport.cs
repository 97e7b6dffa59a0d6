using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using VALRELIO.Cloud.RestClient;
using VALRELIO.Cloud.RestClient.Model;
using Xunit;

// The licensed state and Demo.serverUrl are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GetBillDemo.Tests
{
    /// <summary>
    /// The cloud platform's stand-in (stubs/CloudServer) on a free loopback port.
    /// </summary>
    public class CloudServerFixture : IDisposable
    {
        public const string AccessId = "test-access-id";
        public const string Secret = "test-secret";

        public readonly string RootAddress = "http://127.0.0.1:" + FreePort();
        private readonly CloudServer.CloudServer _server;

        public CloudServerFixture()
        {
            _server = new CloudServer.CloudServer(RootAddress + "/", AccessId, Secret);
            _server.Start();
        }

        /// <summary>
        /// The licensed state that a loaded licence gives, set by the test's own call; no licence file is made.
        /// </summary>
        public void License(string secret = Secret)
        {
            SetLicense(new LicenseInfo { AccessId = AccessId, Secret = secret, RootAddress = RootAddress });
        }

        public static void SetLicense(LicenseInfo info)
        {
            typeof(RestServiceClient).GetField("_licenseInfo", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, info);
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            _server.Stop();
        }
    }
}

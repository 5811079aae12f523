/*
 * Starts one PlatformServer on a free port for each test class that takes it as a class fixture,
 * and builds C3Proxy clients aimed at 127.0.0.1. NewProxy can target another port, such as one
 * with no listener.
 */
using System;
using System.Threading.Tasks;
using PlatformStandIn;
using RENMETIX.RestAPI.Login;

namespace RENMETIX.RestAPI.Tests
{
    /// <summary>
    /// Runs the platform stand-in in-process on a free port for the tests of one class.
    /// </summary>
    public sealed class PlatformFixture : IDisposable
    {
        public PlatformFixture()
        {
            Server = new PlatformServer(PlatformServer.FreePort());
            Server.Start();
        }

        public PlatformServer Server { get; }

        public C3Proxy NewProxy(int? port = null) =>
            new C3Proxy(new C3ConnectionConfiguration { Host = "http://127.0.0.1", Port = port ?? Server.Port });

        public async Task<C3Proxy> LoggedInProxy()
        {
            var proxy = NewProxy();
            var login = await proxy.Login.LoginAsync(new LoginData { Username = "admin", Password = "admin" });
            // Later calls through this proxy send the token stored here.
            proxy.ConnectionConfiguration.APIToken = login.APIToken;
            return proxy;
        }

        public void Dispose() => Server.Dispose();
    }
}

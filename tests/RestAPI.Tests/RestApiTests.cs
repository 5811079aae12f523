/*
 * Runs the REST client's resource groups (login, channels, nodes, interfaces, status and face
 * events) against the in-process PlatformServer shared through PlatformFixture, then checks how
 * failures surface and what the defaults factory builds. Most tests start from LoggedInProxy and
 * create their own nodes and channels, so they can share one server whatever order xUnit picks,
 * but they filter lists to their own objects. Failures are checked as C3Exception carrying the
 * HTTP status, the resource path and the server's reason, or the raw body and an inner
 * WebException when there is no readable error.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using PlatformStandIn;
using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.Errors;
using RENMETIX.RestAPI.Interfaces;
using RENMETIX.RestAPI.Login;
using RENMETIX.RestAPI.Nodes;
using RENMETIX.RestAPI.ObjectFactory;
using Xunit;

namespace RENMETIX.RestAPI.Tests
{
    /// <summary>
    /// The REST client's jobs through C3Proxy against the platform stand-in, then the rules they rest on.
    /// </summary>
    public class RestApiTests : IClassFixture<PlatformFixture>
    {
        private readonly PlatformFixture platform;

        public RestApiTests(PlatformFixture platform)
        {
            this.platform = platform;
        }

        /// <summary>
        /// Builds a default channel of the given subtype, then sets its node id, which the factory
        /// does not take as an argument.
        /// </summary>
        private static T Default<T>(string name, int nodeId) where T : Channel
        {
            var channel = C3CoreDefaultsFactory.CreateDefaultObject<T>(name);
            channel.NodeId = nodeId;
            return channel;
        }

        [Fact]
        public async Task LogsInAndChecksTheLogin()
        {
            var proxy = platform.NewProxy();
            var login = await proxy.Login.LoginAsync(new LoginData { Username = "admin", Password = "admin" });
            Assert.False(string.IsNullOrEmpty(login.APIToken));
            // TokenExpiresAt is compared in Unix seconds, so the new token must still be valid
            // now.
            Assert.True(login.TokenExpiresAt > DateTimeOffset.UtcNow.ToUnixTimeSeconds());

            proxy.ConnectionConfiguration.APIToken = login.APIToken;
            Assert.True(await proxy.Login.IsLoggedInAsync());
        }

        [Fact]
        public async Task ChannelsComeBackAsTheirSubtype()
        {
            var proxy = await platform.LoggedInProxy();
            var node = await proxy.Nodes.CreateAsync(C3CoreDefaultsFactory.CreateDefaultObject<Node>("Channel node"));
            Channel[] sent = { Default<ArealVisChannel>("Gate", node.Id), Default<ObjectVisChannel>("Yard", node.Id), Default<CountVisChannel>("Door", node.Id) };
            // The three creates run concurrently; WhenAll returns the results in the order of
            // sent.
            var created = await Task.WhenAll(sent.Select(c => proxy.Channels.CreateAsync(c)));
            var kinds = sent.Select(c => c.GetType()).ToList();

            // GetAsync is typed as the base Channel, so the cast succeeds only if the subtype came
            // back from the server.
            var gate = (ArealVisChannel)await proxy.Channels.GetAsync(created.First(c => c.Name == "Gate").Id);
            Assert.Equal("Gate - Rule 1", gate.ArealVisRules[0].MilestoneRule);
            Assert.Equal(-1, gate.Alerts.Single().MilestoneAlert.Id);
            gate.Name = "Main gate";
            Assert.Equal("Main gate", (await proxy.Channels.UpdateAsync(gate.Id, gate)).Name);

            // Filtered to this test's node, since other tests on the same server also create
            // channels.
            var listed = (await proxy.Channels.ListAsync()).Where(c => c.NodeId == node.Id).ToList();
            // Types are compared sorted by name because the list order is not fixed.
            Assert.Equal(kinds.OrderBy(t => t.Name), listed.Select(c => c.GetType()).OrderBy(t => t.Name));
            Assert.Equal(C3ProductKind.CountVis, ((CountVisChannel)listed.Single(c => c.Name == "Door")).Product);

            await proxy.Channels.DeleteAsync(gate.Id);
            Assert.DoesNotContain(await proxy.Channels.ListAsync(), c => c.Id == gate.Id);
        }

        [Fact]
        public async Task NodesInterfacesAndFaceEvents()
        {
            var proxy = await platform.LoggedInProxy();
            var detected = await proxy.Nodes.DetectNodes();
            // The first node, new or known, is taken, so the test works even if an earlier run
            // already added it.
            var found = detected.NewNodes.Concat(detected.KnownNodes).First();
            var node = await proxy.Nodes.CreateAsync(NodeDetection.ToNode(found));
            Assert.Contains((await proxy.Nodes.DetectNodes()).KnownNodes, n => n.Host == found.Host && n.Port == found.Port);
            node.Name = "Renamed";
            Assert.Equal("Renamed", (await proxy.Nodes.UpdateAsync(node.Id, node)).Name);
            Assert.Contains(await proxy.Nodes.ListAsync(), n => n.Id == node.Id);
            await proxy.Nodes.DeleteAsync(node.Id);
            // After deletion, GetAsync throws with NotFound rather than returning null.
            var gone = await Assert.ThrowsAsync<C3Exception>(() => proxy.Nodes.GetAsync(node.Id));
            Assert.Equal(HttpStatusCode.NotFound, gone.HttpStatusCode);

            var @interface = C3CoreDefaultsFactory.CreateDefaultObject<Interface>("VMS");
            @interface.Username = "operator";
            @interface.Password = "secret";
            @interface = await proxy.Interfaces.CreateAsync(@interface);
            var stored = await proxy.Interfaces.GetAsync(@interface.Id);
            // The password is not returned on read, yet Test still succeeds with the stored
            // interface.
            Assert.Null(stored.Password);
            Assert.True(await proxy.Interfaces.Test(stored));
            stored.Port = 8080;
            Assert.Equal(8080, (await proxy.Interfaces.UpdateAsync(stored.Id, stored)).Port);
            await proxy.Interfaces.DeleteAsync(stored.Id);
            Assert.DoesNotContain(await proxy.Interfaces.ListAsync(), i => i.Id == stored.Id);

            // An alarm id from the stand-in's data folder.
            var faceEvent = await proxy.Facevis.Events.GetAsync(new Guid("1503ee3d-1c26-4d7c-8486-d92761ba5dc5"));
            Assert.Equal("Person One", faceEvent.PersonLabel);
            Assert.True(faceEvent.IsBlackListed);
            // Only the first two bytes of each returned image are compared.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, (await proxy.Facevis.Faces.GetFaceImageAsync(faceEvent.FaceId)).Take(2));
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, (await proxy.Facevis.Persons.GetPersonImageAsync(faceEvent.PersonId)).Take(2));
        }

        [Fact]
        public async Task StatusTurnsNodeKeysIntoNodeIds()
        {
            var proxy = await platform.LoggedInProxy();
            var online = await proxy.Nodes.CreateAsync(new Node { Name = "Online", Hostname = "localhost", Port = 44445 });
            // Both nodes use the same port; status reports the one at "localhost" online and the
            // one at "elsewhere" offline.
            var offline = await proxy.Nodes.CreateAsync(new Node { Name = "Offline", Hostname = "elsewhere", Port = 44445 });
            var channel = await proxy.Channels.CreateAsync(Default<ObjectVisChannel>("Hall", online.Id));

            var status = await proxy.Status.GetAsync();
            Assert.True(status.Single(s => s.NodeId == online.Id).IsOnline);
            Assert.False(status.Single(s => s.NodeId == offline.Id).IsOnline);
            // Channel status is keyed by the channel id as a string.
            var channelStatus = status.Single(s => s.NodeId == online.Id).Channels[channel.Id.ToString()];
            Assert.True(channelStatus.IsRunning && channelStatus.Fps > 0 && channelStatus.CpuUsage > 0);
        }

        [Fact]
        public async Task FailuresBecomeC3ExceptionsWithStatusAndReasons()
        {
            var wrong = await Assert.ThrowsAsync<C3Exception>(() =>
                platform.NewProxy().Login.LoginAsync(new LoginData { Username = "admin", Password = "wrong" }));
            Assert.Equal(HttpStatusCode.Unauthorized, wrong.HttpStatusCode);
            // RestResource holds the relative path of the call that failed.
            Assert.Equal("api/1.0/auth/login", wrong.RestResource);
            Assert.Contains("Reason: Wrong user name or password.", wrong.Message);

            var proxy = await platform.LoggedInProxy();
            var @interface = C3CoreDefaultsFactory.CreateDefaultObject<Interface>("No user");
            // A default interface has no user name, so Test fails with BadRequest and the server's
            // reason.
            var failed = await Assert.ThrowsAsync<C3Exception>(() => proxy.Interfaces.Test(@interface));
            Assert.Equal(HttpStatusCode.BadRequest, failed.HttpStatusCode);
            Assert.Contains("Reason: The user name is missing.", failed.Message);

            // A freshly picked free port has no listener, so the call fails in transport and the
            // WebException is kept as the inner exception.
            var unreachable = await Assert.ThrowsAsync<C3Exception>(() => platform.NewProxy(PlatformServer.FreePort()).Login.IsLoggedInAsync());
            Assert.IsType<WebException>(unreachable.InnerException);

            // A gateway's HTML error page is no error envelope: the status and the page are kept.
            var gatewayPort = PlatformServer.FreePort();
            using (var gateway = new HttpListener())
            {
                gateway.Prefixes.Add($"http://127.0.0.1:{gatewayPort}/");
                gateway.Start();
                // The listener answers exactly one request, with status 502 and an HTML body, and
                // closes the response.
                var answered = gateway.GetContextAsync().ContinueWith(t =>
                {
                    t.Result.Response.StatusCode = 502;
                    var body = System.Text.Encoding.UTF8.GetBytes("<html>Bad gateway</html>");
                    t.Result.Response.OutputStream.Write(body, 0, body.Length);
                    t.Result.Response.Close();
                });
                var gatewayError = await Assert.ThrowsAsync<C3Exception>(() => platform.NewProxy(gatewayPort).Login.IsLoggedInAsync());
                // Awaiting the continuation before the listener is disposed also brings any
                // failure inside it into this test.
                await answered;
                Assert.Equal(HttpStatusCode.BadGateway, gatewayError.HttpStatusCode);
                Assert.Equal("<html>Bad gateway</html>", gatewayError.Content);
            }
        }

        [Fact]
        public void DefaultsFactoryBuildsEachHandledTypeAndRejectsOthers()
        {
            // Rules are numbered from 1 after the channel name, and count channels use zone names
            // with a Leave suffix.
            Assert.Equal("Gate - Rule 2", C3CoreDefaultsFactory.CreateDefaultObject<ArealVisChannel>("Gate").ArealVisRules[1].MilestoneRule);
            Assert.Equal("Gate - Rule 1", C3CoreDefaultsFactory.CreateDefaultObject<ObjectVisChannel>("Gate").ObjectVisRules[0].MilestoneRule);
            Assert.Equal("Gate - Zone 1 - Leave", C3CoreDefaultsFactory.CreateDefaultObject<CountVisChannel>("Gate").CountVisRules[0].MilestoneRuleLeave);
            Assert.Equal("Gate", C3CoreDefaultsFactory.CreateDefaultObject<Node>("Gate").Name);
            Assert.Equal(InterfaceKind.Milestone, C3CoreDefaultsFactory.CreateDefaultObject<Interface>("Gate").InterfaceType);
            // The base Channel type is not one the factory builds, so it throws ArgumentException.
            Assert.Throws<ArgumentException>(() => C3CoreDefaultsFactory.CreateDefaultObject<Channel>("Gate"));
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using CefSharp;
using CefSharp.WinForms;
using ReactiveUI;
using RENMETIX.Milestone.ClientPlugin;
using RENMETIX.Milestone.ClientPlugin.Client;
using RENMETIX.Milestone.ClientPlugin.Views;
using RENMETIX.Milestone.Common;
using RENMETIX.Milestone.Common.CefSharp;
using RENMETIX.Milestone.Common.Models;
using Splat;
using VideoOS.Platform;
using Xunit;

namespace RENMETIX.Milestone.ClientPlugin.Tests
{
    /// <summary>
    /// The operator-client plug-in as its host runs it: server items saved as the admin plug-in saves them, the side
    /// panel and the web view item shown in one form, pages served by the platform stand-in.
    /// </summary>
    public class ClientPluginTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "client-plugin-tests-" + Guid.NewGuid().ToString("N"));

        private readonly C3SmartClientPluginDefinition definition = new C3SmartClientPluginDefinition();

        private readonly Form form = new Form { Width = 900, Height = 500 };

        public ClientPluginTests()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("VMS_STANDIN_DIR", folder);
            // The choices of earlier tests must not reach this one's web views.
            MessageBus.Current = new MessageBus();
        }

        public void Dispose()
        {
            form.Dispose();
            definition.Close();
            Directory.Delete(folder, true);
        }

        /// <summary>The side panel lists the servers; choosing one (and a view) points the web view at its pages, logged in by the script.</summary>
        [Fact]
        public void ChoosingAServerAndAViewPointsTheWebViewAtThatServersPages()
        {
            using (var platform = new PlatformStandIn.PlatformServer(PlatformStandIn.PlatformServer.FreePort()))
            {
                platform.Start();
                SaveServer("Alpha", platform.Port, "token-a");
                SaveServer("Beta", platform.Port, "token-b");
                var (list, combo, browser, _) = ShowPlugin();

                Assert.Equal(new[] { "Alpha", "Beta" }, list.Items.Cast<ListViewItem>().Select(x => x.Text));

                list.SelectedItem = (OLVListItem)list.Items[1];
                Pump(() => browser.ExecutedScripts.Any(x => x.Contains("token-b")));
                Assert.Equal($"http://127.0.0.1:{platform.Port}/", browser.Address);
                Assert.Contains("localStorage.setItem('apiToken', \"token-b\")", browser.ExecutedScripts.Last());

                combo.SelectedIndex = 1;
                Pump(() => browser.Address.EndsWith("/countvis/live"));
                Assert.Equal($"http://127.0.0.1:{platform.Port}/countvis/live", browser.Address);
            }
        }

        /// <summary>A server that cannot be reached shows the error label with its URL; a reachable one hides it again.</summary>
        [Fact]
        public void AnUnreachableServerShowsTheErrorLabelUntilAReachableOneIsChosen()
        {
            using (var platform = new PlatformStandIn.PlatformServer(PlatformStandIn.PlatformServer.FreePort()))
            {
                platform.Start();
                var deadPort = PlatformStandIn.PlatformServer.FreePort();
                SaveServer("Alpha", platform.Port, "token-a");
                SaveServer("Gone", deadPort, "token-g");
                var (list, _, browser, web) = ShowPlugin();
                var panel = web.Controls.OfType<Panel>().Single();

                list.SelectedItem = (OLVListItem)list.Items[1];
                Pump(() => panel.Visible);
                Assert.Equal($"http://127.0.0.1:{deadPort}", panel.Controls.OfType<Label>().Single().Text);

                list.SelectedItem = (OLVListItem)list.Items[0];
                Pump(() => browser.ExecutedScripts.Any());
                Assert.False(panel.Visible);
            }
        }

        /// <summary>Init registers the workspace (holding the web view item), the view item and the side panel and starts the browser; Close stops it.</summary>
        [Fact]
        public void InitRegistersThePluginsAndStartsTheBrowserCloseStopsIt()
        {
            definition.Init();

            Assert.True(Cef.IsInitialized);
            Assert.IsType<C3SidePanelPlugin>(definition.SidePanelPlugins.Single());
            Assert.IsType<C3WebViewPlugin>(definition.ViewItemPlugins.Single());
            var workspace = Assert.IsType<C3WorkspacePlugin>(definition.WorkSpacePlugins.Single());
            Assert.Single(workspace.ViewLayout);
            Assert.IsType<C3WebView>(workspace.ViewItemPlugins.Single().GenerateViewItemManager().GenerateViewItemUserControl());

            definition.Close();
            Assert.False(Cef.IsInitialized);
        }

        /// <summary>The page's cefSharpCb.close(), called on a browser thread, closes the form that hosts the web view.</summary>
        [Fact]
        public void ThePagesCloseCallbackClosesTheHostForm()
        {
            var web = new C3WebView(false, "channels/countvis/1", false) { Dock = DockStyle.Fill };
            form.Controls.Add(web);
            form.Show();
            var browser = web.Controls.OfType<ChromiumWebBrowser>().Single();
            var callback = (CefSharpCloseCallback)browser.JavascriptObjectRepository.Objects["cefSharpCb"];

            var pageThread = new Thread(callback.Close);
            pageThread.Start();
            pageThread.Join();
            Pump(() => !form.Visible);

            Assert.True(form.IsDisposed);
        }

        /// <summary>A file the page downloads is saved in the user's Downloads folder.</summary>
        [Fact]
        public void TheDownloadHandlerSavesADownloadInTheDownloadsFolder()
        {
            var name = "report-" + Guid.NewGuid().ToString("N") + ".csv";
            var file = Path.Combine(DownloadHandler.DownloadFolder, name);
            var port = PlatformStandIn.PlatformServer.FreePort();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                listener.GetContextAsync().ContinueWith(t =>
                {
                    t.Result.Response.AddHeader("Content-Disposition", $"attachment; filename={name}");
                    var body = Encoding.UTF8.GetBytes("a;b\n1;2\n");
                    t.Result.Response.OutputStream.Write(body, 0, body.Length);
                    t.Result.Response.Close();
                });
                var web = new C3WebView(false, "", false);
                var browser = web.Controls.OfType<ChromiumWebBrowser>().Single();

                browser.Load($"http://127.0.0.1:{port}/export");
                Pump(() => File.Exists(file) && new FileInfo(file).Length == 8);

                Assert.Equal("a;b\n1;2\n", File.ReadAllText(file));
                File.Delete(file);
            }
        }

        /// <summary>In the admin client a web view follows the registered "main" server configuration; a v2 page is reloaded once the token is new.</summary>
        [Fact]
        public void InTheAdminClientTheWebViewFollowsTheMainConfiguration()
        {
            var main = new C3ServerConfiguration { C3Host = "http://127.0.0.1", C3Port = "1", C3APIToken = "token-m" };
            Locator.CurrentMutable.RegisterConstant(main, "main");
            try
            {
                using (var platform = new PlatformStandIn.PlatformServer(PlatformStandIn.PlatformServer.FreePort()))
                {
                    platform.Start();
                    var web = new C3WebView(false, "v2/#/system/syslog", true) { Dock = DockStyle.Fill };
                    form.Controls.Add(web);
                    form.Show();
                    var browser = web.Controls.OfType<ChromiumWebBrowser>().Single();

                    main.C3Port = platform.Port.ToString();
                    Pump(() => browser.ExecutedScripts.Any());

                    Assert.Equal($"http://127.0.0.1:{platform.Port}/v2/#/system/syslog", browser.Address);
                    Assert.Contains("location.reload()", browser.ExecutedScripts.Single());
                }
            }
            finally
            {
                Locator.CurrentMutable.UnregisterCurrent(typeof(C3ServerConfiguration), "main");
            }
        }

        private static void SaveServer(string name, int port, string token)
        {
            var config = new C3ServerConfiguration { Name = name, C3Host = "http://127.0.0.1", C3Port = port.ToString(), C3APIToken = token };
            Configuration.Instance.SaveItemConfiguration(MilestoneGuids.C3ManagementPluginId, C3ServerConfiguration.ToMilestoneItem(config));
        }

        /// <summary>
        /// Does the host's part: Init, then the side panel beside the workspace's web view item, shown in one form.
        /// </summary>
        private (ObjectListView list, ComboBox combo, ChromiumWebBrowser browser, C3WebView web) ShowPlugin()
        {
            definition.Init();
            var panel = definition.SidePanelPlugins[0].GenerateUserControl();
            var web = (C3WebView)definition.WorkSpacePlugins[0].ViewItemPlugins[0].GenerateViewItemManager().GenerateViewItemUserControl();
            panel.Dock = DockStyle.Left;
            web.Dock = DockStyle.Fill;
            form.Controls.Add(web);
            form.Controls.Add(panel);
            form.Show();
            return (panel.Controls.OfType<ObjectListView>().Single(), panel.Controls.OfType<ComboBox>().Single(),
                    web.Controls.OfType<ChromiumWebBrowser>().Single(), web);
        }

        /// <summary>
        /// Runs the form's messages until <paramref name="done"/> holds (at most 10 s).
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PlatformStandIn;
using ReactiveUI;
using RENMETIX.Milestone.ManagementPlugin;
using Xunit;

namespace ManagementPlugin.Tests
{
    /// <summary>
    /// One admin plug-in per test run, as the admin client has it: the VMS stand-in keeps its state in
    /// a fresh temporary folder, the platform stand-in runs on a free port of 127.0.0.1, and the
    /// plug-in definition is created and initialised on a UI thread with a message loop, where the tests
    /// that use the plug-in's controls run too (OnUi).
    /// </summary>
    public sealed class PluginFixture : IDisposable
    {
        private Form uiForm;
        private IScheduler uiScheduler;

        public PluginFixture()
        {
            // Must be set before VideoOS.Platform is first touched.
            StandInDir = Path.Combine(Path.GetTempPath(), "vms-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(StandInDir);
            Environment.SetEnvironmentVariable("VMS_STANDIN_DIR", StandInDir);

            Port = PlatformServer.FreePort();
            Server = new PlatformServer(Port);
            Server.Start();

            var ready = new ManualResetEventSlim();
            var uiThread = new Thread(() =>
            {
                uiForm = new Form();
                uiForm.Handle.ToString();
                uiScheduler = new SynchronizationContextScheduler(SynchronizationContext.Current);
                Plugin = new C3PluginDefinition();
                Plugin.Init();
                ready.Set();
                Application.Run();
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            ready.Wait();
        }

        public string StandInDir { get; }

        /// <summary>
        /// Address of the platform stand-in, in the form the plug-in keeps it.
        /// </summary>
        public string Host => "http://127.0.0.1";

        public int Port { get; }

        public PlatformServer Server { get; }

        public C3PluginDefinition Plugin { get; private set; }

        /// <summary>
        /// Runs a test body on the UI thread, as the admin client runs the plug-in's code, with the UI
        /// scheduler that the WinForms registration gives the admin client (a test runner gets another).
        /// </summary>
        public Task OnUi(Func<Task> body)
        {
            var done = new TaskCompletionSource<bool>();
            uiForm.BeginInvoke((Action)(async () =>
            {
                var runnerScheduler = RxApp.MainThreadScheduler;
                try
                {
                    RxApp.MainThreadScheduler = uiScheduler;
                    await body();
                    done.SetResult(true);
                }
                catch (Exception exception)
                {
                    done.SetException(exception);
                }
                finally
                {
                    RxApp.MainThreadScheduler = runnerScheduler;
                }
            }));
            return done.Task;
        }

        public void Dispose()
        {
            uiForm.Invoke((Action)(() =>
            {
                Plugin.Close();
                Application.ExitThread();
            }));
            Server.Stop();
            Directory.Delete(StandInDir, true);
        }

        /// <summary>
        /// All controls of the given type inside a control, depth first.
        /// </summary>
        public static IEnumerable<T> Find<T>(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(Find<T>(c)));
        }
    }

    [CollectionDefinition(Name)]
    public class PluginCollection : ICollectionFixture<PluginFixture>
    {
        public const string Name = "Plugin";
    }
}

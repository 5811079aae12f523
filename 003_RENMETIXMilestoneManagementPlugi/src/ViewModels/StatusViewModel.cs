using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.Milestone.ManagementPlugin.Services;
using RENMETIX.RestAPI;
using ReactiveUI;
using Splat;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels
{
    /// <summary>
    /// Runs the login, node and VMS interface checks for the selected ("main") server and loads its
    /// nodes and channels. It starts again whenever another server is selected.
    /// </summary>
    public class StatusViewModel : ReactiveObject
    {
        private readonly C3Proxy c3Proxy;
        private readonly C3ServerConfiguration serverConfig;

        private LoadResult _loadResult;

        public StatusViewModel()
        {
            serverConfig = Locator.Current.GetService<C3ServerConfiguration>("main");
            c3Proxy = Locator.Current.GetService<C3Proxy>();

            Check = ReactiveCommand.CreateFromTask(CheckTask);

            InitSubscriptions();
        }

        /// <summary>
        /// Result of the last finished check; null until one has finished.
        /// </summary>
        public LoadResult LoadResult
        {
            get => _loadResult;
            set => this.RaiseAndSetIfChanged(ref _loadResult, value);
        }

        /// <summary>
        /// Runs the checks for the selected server and then sets LoadResult.
        /// </summary>
        public ReactiveCommand<Unit, Unit> Check { get; }

        private async Task CheckTask()
        {
            // A check that was overtaken by the selection of another server is dropped.
            var objectId = serverConfig.ObjectId;
            var result = new LoadResult();
            var tests = c3Proxy.Tests();

            result.Login = await Run(() => tests.TestLogin(serverConfig));

            if (result.Login.IsOK)
            {
                result.Node = await Run(() => tests.TestNode(serverConfig));
                result.Interface = await Run(() => tests.TestInterface(serverConfig));
            }
            else
            {
                result.Node = new TestResult { Result = Result.Error, Message = "Not checked: the login failed." };
                result.Interface = new TestResult { Result = Result.Error, Message = "Not checked: the login failed." };
            }

            if (result.GetStatus() != Status.NotInitialized)
            {
                try
                {
                    result.Nodes = await c3Proxy.Nodes.ListAsync();
                    result.Channels = await c3Proxy.Channels.ListAsync();
                }
                catch (Exception exception)
                {
                    result.Node = new TestResult { Result = Result.Error, Message = exception.Message };
                }
            }

            if (objectId == serverConfig.ObjectId)
            {
                LoadResult = result;
            }
        }

        /// <summary>
        /// The checks report the REST client's errors in their result, but not other failures (e.g.
        /// a host that is not a URL); those are reported here the same way.
        /// </summary>
        private static async Task<TestResult> Run(Func<Task<TestResult>> test)
        {
            try
            {
                return await test();
            }
            catch (Exception exception)
            {
                return new TestResult { Result = Result.Error, Message = exception.Message };
            }
        }

        private void InitSubscriptions()
        {
            // Every selection of a server item starts a check; several may run at once, and only
            // the one for the current selection is kept.
            serverConfig.WhenAnyValue(x => x.ObjectId)
                .Where(id => !string.IsNullOrEmpty(id))
                .Subscribe(_ => Check.Execute().Subscribe());
        }
    }
}

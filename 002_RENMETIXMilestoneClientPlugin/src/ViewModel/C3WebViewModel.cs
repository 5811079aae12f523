namespace RENMETIX.Milestone.ClientPlugin.ViewModel
{
    using System;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Web;

    using global::ReactiveUI;

    using RENMETIX.Milestone.ClientPlugin.ViewModel.Enums;
    using RENMETIX.Milestone.Common.Models;

    using Splat;

    /// <summary>
    /// Which page of which C3 server a web view shows. In the admin client the server is the
    /// registered "main" configuration; in the operator client, which registers none, it is the
    /// server chosen in the side panel.
    /// </summary>
    public class C3WebViewModel : ReactiveObject
    {
        /// <summary>
        /// The local-storage key under which the web client looks for its API token.
        /// </summary>
        private const string TokenKey = "apiToken";

        private string apiToken;

        private string currentPage;

        private bool hasError;

        private string serverURL;

        /// <param name="isFullClient">The view shows the whole web client; in the operator client it follows the chosen CountVis view.</param>
        /// <param name="landingPage">The page relative to the server's address; "" is the web client's root.</param>
        /// <param name="isV2Page">The page is a "v2/#/…" route of the single-page web client.</param>
        public C3WebViewModel(bool isFullClient, string landingPage, bool isV2Page)
        {
            var mainConfig = Locator.Current.GetService<C3ServerConfiguration>("main");

            // Both MessageBus sources replay the latest choice, so a view created after the choice
            // still shows it. Before any choice they give null.
            IObservable<(string Host, string Port, string APIToken)> servers = mainConfig != null
                ? mainConfig.WhenAnyValue(x => x.C3Host, x => x.C3Port, x => x.C3APIToken)
                : MessageBus.Current.ListenIncludeLatest<C3ServerListEntry>()
                    .Where(x => x != null)
                    .Select(x => (x.Host, x.Port, x.APIToken));

            var pages = isFullClient
                ? MessageBus.Current.ListenIncludeLatest<CountVisViewWrapper>()
                    .Select(x => x == null ? landingPage : x.Page)
                : Observable.Return(landingPage);

            // A server without a host (the admin client's configuration before it is loaded)
            // shows nothing.
            servers.Where(x => !string.IsNullOrEmpty(x.Host))
                .CombineLatest(pages, (server, page) => (server, page))
                .Subscribe(x =>
                {
                    apiToken = x.server.APIToken;
                    ServerURL = $"{x.server.Host}:{x.server.Port}";
                    // A new page starts without the error of the previous one; the same page is
                    // not loaded again and keeps its error.
                    var page = $"{ServerURL}/{x.page}";
                    if (page != CurrentPage)
                    {
                        HasError = false;
                        CurrentPage = page;
                    }
                });

            // The single-page v2 client reads the token only when it starts, so it is reloaded
            // once after a new token has been stored. The other pages read it when they call the
            // server.
            GetLocalStorageScript = ReactiveCommand.Create(() =>
            {
                var value = HttpUtility.JavaScriptStringEncode(apiToken ?? string.Empty, true);
                return isV2Page
                    ? $"if (localStorage.getItem('{TokenKey}') !== {value}) {{ localStorage.setItem('{TokenKey}', {value}); location.reload(); }}"
                    : $"localStorage.setItem('{TokenKey}', {value});";
            });
        }

        public string CurrentPage
        {
            get => currentPage;
            set => this.RaiseAndSetIfChanged(ref currentPage, value);
        }

        public string ServerURL
        {
            get => serverURL;
            set => this.RaiseAndSetIfChanged(ref serverURL, value);
        }

        public bool HasError
        {
            get => hasError;
            set => this.RaiseAndSetIfChanged(ref hasError, value);
        }

        /// <summary>
        /// Gives the script that stores the server's API token in the page's local storage.
        /// </summary>
        public ReactiveCommand<Unit, string> GetLocalStorageScript { get; }
    }
}

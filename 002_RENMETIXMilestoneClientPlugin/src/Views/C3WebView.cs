namespace RENMETIX.Milestone.ClientPlugin.Views
{
    using System;
    using System.ComponentModel;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Windows.Forms;

    using CefSharp;
    using CefSharp.WinForms;

    using global::ReactiveUI;

    using VideoOS.Platform.Client;

    using RENMETIX.Milestone.ClientPlugin.ViewModel;
    using RENMETIX.Milestone.Common.CefSharp;
    using RENMETIX.Milestone.Common.ReactiveUI;

#pragma warning disable RCS1019 // Order modifiers
    public sealed class C3WebView : ViewItemUserControl, IViewFor<C3WebViewModel>
#pragma warning restore RCS1019 // Order modifiers
    {
        private readonly string landingPage;

        private ChromiumWebBrowser browser;

        private IContainer components;

        private Label lbError;

        private Panel errorPanel;

        /// <summary>
        /// The view model must exist before InitBindings reads it, and the browser before the
        /// commands that drive it.
        /// </summary>
        /// <param name="isFullClient">True for the whole web client: it starts at the server's root and, in the operator client, shows the CountVis view chosen in the side panel.</param>
        /// <param name="landingPage">The page shown, relative to the server's address ("" is the root).</param>
        /// <param name="isV2Page">True when the landing page is a route of the single-page v2 web client ("v2/#/…"), which is reloaded once the token is stored.</param>
        public C3WebView(bool isFullClient, string landingPage, bool isV2Page)
        {
            this.landingPage = landingPage;
            ViewModel = new C3WebViewModel(isFullClient, this.landingPage, isV2Page);

            InitializeComponent();

            InitBrowser();

            // No server chosen yet gives no page, and nothing is loaded.
            LoadPage = ReactiveCommand.Create<string>(url =>
            {
                if (!string.IsNullOrEmpty(url))
                {
                    browser.Load(url);
                }
            });
            ExecuteLocalStorageScript = ReactiveCommand.Create<string>(script => browser.ExecuteScriptAsync(script));

            InitBindings();
        }

#pragma warning disable RCS1213 // Remove unused member declaration.
        private ReactiveCommand<string, Unit> LoadPage { get; }

        private ReactiveCommand<string, Unit> ExecuteLocalStorageScript { get; }
#pragma warning restore RCS1213 // Remove unused member declaration.

        public C3WebViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (C3WebViewModel)value;
        }

        private void InitBrowser()
        {
            // The browser starts with an empty address. Pages only arrive through LoadPage.
            browser = new ChromiumWebBrowser(string.Empty)
            {
                Dock = DockStyle.Fill,
                BrowserSettings = new BrowserSettings { LocalStorage = CefState.Enabled },
                DownloadHandler = new DownloadHandler(),
            };

            // The third argument registers the object for asynchronous binding, so page scripts
            // reach it as cefSharpCb and its calls return promises.
            browser.JavascriptObjectRepository.Register("cefSharpCb", new CefSharpCloseCallback(browser), true);

            Controls.Add(browser);
        }

        private void InitBindings()
        {
            // Everything registered through d is disposed when the view deactivates, so the
            // bindings and browser event subscriptions last only while the view is active.
            this.WhenActivated(d =>
            {
                d(this.OneWayBind(ViewModel, vm => vm.HasError, v => v.errorPanel.Visible));
                d(this.OneWayBind(ViewModel, vm => vm.ServerURL, v => v.lbError.Text));
                // WhenAnyValue emits the current value at once, so the current page is requested
                // as soon as the view activates, and again on each later change.
                d(this.WhenAnyValue(x => x.ViewModel.CurrentPage).InvokeCommand(this.LoadPage));

                // LoadError is raised off the UI thread. ObserveOn moves it to the UI thread
                // before HasError, which is bound to the error panel, is changed.
                d(browser.BrowserEvents()
                 .LoadError
                 .ObserveOn(RxApp.MainThreadScheduler)
                 .Subscribe(_ =>
                 {
                     ViewModel.HasError = true;
                 }));

                // FrameLoadEnd fires for every frame, child frames included, so one page can
                // request the script more than once.
                d(browser.BrowserEvents()
                 .FrameLoadEnd
                 .Select(_ => Unit.Default)
                 .InvokeCommand(this.ViewModel.GetLocalStorageScript));

                d(this.ViewModel.GetLocalStorageScript.InvokeCommand(this.ExecuteLocalStorageScript));
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbError = new Label();
            errorPanel = new Panel();
            errorPanel.SuspendLayout();
            SuspendLayout();

            lbError.Dock = DockStyle.Fill;
            lbError.ForeColor = System.Drawing.Color.Firebrick;
            lbError.Location = new System.Drawing.Point(0, 0);
            lbError.Margin = new Padding(2, 0, 2, 0);
            lbError.Name = "lbError";
            lbError.Size = new System.Drawing.Size(200, 100);
            lbError.TabIndex = 0;
            lbError.Text = "Connection Error";
            lbError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            errorPanel.Controls.Add(lbError);
            errorPanel.Location = new System.Drawing.Point(115, 109);
            errorPanel.Name = "errorPanel";
            errorPanel.Size = new System.Drawing.Size(200, 100);
            errorPanel.TabIndex = 2;
            errorPanel.Visible = false;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(errorPanel);
            Name = "C3WebView";
            Size = new System.Drawing.Size(943, 532);
            errorPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

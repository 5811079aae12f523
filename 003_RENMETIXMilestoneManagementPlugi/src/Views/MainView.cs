/*
 * Hosts the plugin's tabbed main screen. The channel view sits on the Server tab, a configuration
 * editor has its own tab, and each web-based page gets its own C3WebView with its own path string.
 * All child views are built and docked once in the constructor, after InitializeComponent has
 * created the tab pages. Applied configuration edits are passed outward through a private event,
 * which callers join and leave through the two handler methods.
 */
namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    using System;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Windows.Forms;
    using RENMETIX.Milestone.ClientPlugin.Views;
    using RENMETIX.Milestone.ManagementPlugin.ViewModels;
    using global::ReactiveUI;

    public partial class MainView : UserControl, IViewFor<MainViewModel>
    {
        private readonly ChannelView channelView;
        private readonly Configuration.ConfigurationUpdateView configView;
        private readonly C3WebView eventLogWebView;
        private readonly C3WebView fullWebView;
        private readonly C3WebView licensingWebView;
        private readonly C3WebView sysLogWebView;
        private readonly C3WebView faceLogWebView;
        private readonly C3WebView lprLogWebView;
        /// <summary>
        /// This stays null until a handler is added. It is raised only from the configuration
        /// view's Update and ForceCreate streams.
        /// </summary>
        private EventHandler configurationChanged;

        public MainView()
        {
            this.ViewModel = new MainViewModel();

            // This must run before any Controls.Add below, since it creates the tab pages those
            // calls use.
            this.InitializeComponent();

            this.channelView = new ChannelView {Dock = DockStyle.Fill};
            this.pageChannel.Controls.Add(this.channelView);

            this.fullWebView = new C3WebView(true, "", false)
            {
                Dock = DockStyle.Fill
            };
            this.pageWebClient.Controls.Add(this.fullWebView);

            this.licensingWebView = new C3WebView(false, "licensing/core", false)
            {
                Dock = DockStyle.Fill
            };
            this.pageLicensing.Controls.Add(this.licensingWebView);

            this.configView = new Configuration.ConfigurationUpdateView { Dock = DockStyle.Fill };
            this.pageConfig.Controls.Add(this.configView);
            // An applied edit (Apply, or saving anyway after a failed check) is reported to the host.
            this.configView.ViewModel.Update.Merge(this.configView.ViewModel.ForceCreate)
                .Subscribe(_ => this.configurationChanged?.Invoke(this, EventArgs.Empty));

            this.eventLogWebView = new C3WebView(false, "eventlog", false)
            {
                Dock = DockStyle.Fill
            };

            this.pageEventLog.Controls.Add(this.eventLogWebView);

            // The syslog, face-log and LPR-log pages all pass true as the third argument, unlike
            // the earlier web views.
            this.sysLogWebView = new C3WebView(false, "v2/#/system/syslog", true)
            {
                Dock = DockStyle.Fill
            };

            this.pageSysLog.Controls.Add(this.sysLogWebView);

            this.faceLogWebView = new C3WebView(false, "v2/#/facevis/facelog", true)
            {
                Dock = DockStyle.Fill
            };

            this.pageFaceLog.Controls.Add(this.faceLogWebView);

            this.lprLogWebView = new C3WebView(false, "v2/#/lpr/platelog", true)
            {
                Dock = DockStyle.Fill
            };

            this.pageLprLog.Controls.Add(this.lprLogWebView);
            // Only the LPR tab page gets a margin set in code.
            this.pageLprLog.Margin = new Padding(0, -100, 50, 0);
        }

        public MainViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => this.ViewModel;
            set => this.ViewModel = (MainViewModel) value;
        }

        /// <summary>
        /// Adding the same handler twice makes it run twice for each change.
        /// </summary>
        public void AddConfigurationChangedHandler(EventHandler handler)
        {
            this.configurationChanged += handler;
        }

        public void ClearConfigurationChangedHandler(EventHandler handler)
        {
            // This removes one registration of the handler. Removing a handler that was never
            // added does nothing.
            this.configurationChanged -= handler;
        }

        private void SwitchToChannelPage()
        {
            // pageChannel is the tab labelled Server.
            this.tabControl.SelectedTab = this.pageChannel;
        }
    }
}

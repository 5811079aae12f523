using System;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Forms;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.Milestone.ManagementPlugin.ViewModels;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    /// <summary>
    /// The status box of the server page: one line per check (login, node, VMS interface) and the
    /// messages of the checks that failed.
    /// </summary>
    public partial class StatusView : UserControl, IViewFor<StatusViewModel>
    {
        public StatusView()
        {
            // ChannelView reads the view model right after construction, so it is set here.
            ViewModel = new StatusViewModel();
            InitializeComponent();
            InitSubscriptions();
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (StatusViewModel)value; }
        }

        public StatusViewModel ViewModel { get; set; }

        private void InitSubscriptions()
        {
            this.WhenActivated(d =>
            {
                d(this.BindCommand(ViewModel, vm => vm.Check, v => v.btnCheck));

                d(ViewModel.Check.IsExecuting
                    .Where(executing => executing)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(_ => lbMessages.Text = "Checking the server..."));

                d(ViewModel.WhenAnyValue(vm => vm.LoadResult)
                    .Where(result => result != null)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(ShowResult));
            });
        }

        private void ShowResult(LoadResult result)
        {
            ShowTest(lbLogin, "Login", result.Login);
            ShowTest(lbNode, "Node", result.Node);
            ShowTest(lbInterface, "VMS Interface", result.Interface);

            // Only the failed checks have something to say.
            lbMessages.Text = string.Join(Environment.NewLine, new[] { result.Login, result.Node, result.Interface }
                .Where(test => !test.IsOK && !string.IsNullOrEmpty(test.Message))
                .Select(test => test.Message.Trim()));
        }

        private static void ShowTest(Label label, string name, TestResult test)
        {
            label.Text = $"{name}: {(test.IsOK ? "OK" : test.Result.ToString())}";
            label.ForeColor = test.IsOK ? Color.Green : Color.Firebrick;
        }
    }
}

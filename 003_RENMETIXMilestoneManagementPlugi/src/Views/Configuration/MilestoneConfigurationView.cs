/*
 * Connects the configuration control's fields to a MilestoneConfigurationViewModel through
 * ReactiveUI bindings. Text boxes are bound two-way to host, port, username, password and event
 * port, error labels one-way to the view model's messages, and the two buttons to its Test and
 * DetectMilestoneConfig commands. Results of Test and failures of Test or SetConfig share one
 * result label, with exception text shown as a tooltip on the details label.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Windows.Forms;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.Views.Configuration
{
    public partial class MilestoneConfigurationView : UserControl, IViewFor<MilestoneConfigurationViewModel>
    {
        /// <summary>
        /// Creates no view model and sets up no subscriptions, so the fields stay unbound.
        /// </summary>
        public MilestoneConfigurationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view model must exist and InitializeComponent must have created the controls before
        /// activation runs the bindings in InitSubscriptions, which read both.
        /// </summary>
        public MilestoneConfigurationView(bool isUpdate)
        {
            ViewModel = new MilestoneConfigurationViewModel(isUpdate);
            InitializeComponent();
            InitSubscriptions();
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // A non-null value of another type fails the cast with InvalidCastException.
            set { ViewModel = (MilestoneConfigurationViewModel) value; }
        }

        public MilestoneConfigurationViewModel ViewModel { get; set; }

        private void InitSubscriptions()
        {
            // Everything passed to d is disposed when the control deactivates, so bindings and
            // subscriptions do not pile up across activations.
            this.WhenActivated(d =>
            {
                d(this.Bind(ViewModel, vm => vm.Host, v => v.tbMilestoneHost.Text));
                d(this.Bind(ViewModel, vm => vm.Port, v => v.tbMilestonePort.Text));
                d(this.Bind(ViewModel, vm => vm.Username, v => v.tbMilestoneUsername.Text));
                d(this.Bind(ViewModel, vm => vm.Password, v => v.tbMilestonePassword.Text));
                d(this.Bind(ViewModel, vm => vm.EventPort, v => v.tbMilestoneAnalyticsEventPort.Text));
                d(this.OneWayBind(ViewModel, vm => vm.NetworkingErrorMessage, v => v.lbMilestoneNetworkingError.Text));
                d(this.OneWayBind(ViewModel, vm => vm.CredentialsErrorMessage, v => v.lbMilestoneCredentialsError.Text));
                d(this.OneWayBind(ViewModel, vm => vm.EventPortErrorMessage, v => v.lbEventPortError.Text));
                d(this.BindCommand(ViewModel, vm => vm.Test, v => v.btnTestMilestoneInterface));
                d(this.BindCommand(ViewModel, vm => vm.DetectMilestoneConfig, v => v.btnAutoConfig));

                // Test yields a bool; a false result still shows the failed label, but hides the
                // details link because no exception message exists.
                d(ViewModel.Test.Subscribe(success =>
                {
                    this.lbTestResultMilestone.Text = success ? Strings.TestPassedMessage : Strings.TestFailedLabel;
                    this.lbTestResultMilestone.ForeColor = success ? System.Drawing.Color.Green : System.Drawing.Color.Firebrick;
                    this.lbTestResultMilestoneTooltip.Visible = false;
                }));
                
                // Exceptions from Test arrive here rather than through the subscription above, so
                // the details label is shown and its tooltip carries the message.
                d(ViewModel.Test.ThrownExceptions.Subscribe(exception =>
                {
                    this.lbTestResultMilestone.Text = Strings.TestFailedLabel;
                    this.lbTestResultMilestone.ForeColor = System.Drawing.Color.Firebrick;
                    this.lbTestResultMilestoneTooltip.Visible = true;
                    this.errorToolTipMilestone.SetToolTip(this.lbTestResultMilestoneTooltip, exception.Message);
                }));
                
                // SetConfig failures reuse the test result label and details tooltip.
                d(ViewModel.SetConfig.ThrownExceptions.Subscribe(exception =>
                {
                    this.lbTestResultMilestone.Text = Strings.TestFailedLabel;
                    this.lbTestResultMilestone.ForeColor = System.Drawing.Color.Firebrick;
                    this.lbTestResultMilestoneTooltip.Visible = true;
                    this.errorToolTipMilestone.SetToolTip(this.lbTestResultMilestoneTooltip, exception.Message);
                }));
                
                // IsExecuting emits its current value on subscribe, so the spinner shows only while
                // a test runs, also after the view is activated again.
                d(ViewModel.Test.IsExecuting.Subscribe(x => { this.pbMilestoneLoading.Visible = x; }));
            });
        }

        private void labelType_Click(object sender, EventArgs e)
        {
        }
    }
}

/*
 * Binds the C3 connection form to its view model. The text boxes edit host, port and credentials
 * both ways, and labels show the validation and login messages. The node list and the selected
 * node follow the view model.
 */
using System;
using System.Windows.Forms;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.Views.Configuration
{
    public partial class C3ConfigurationView : UserControl, IViewFor<C3ConfigurationViewModel>
    {
        /// <summary>
        /// ViewModel must be set before InitSubscriptions, because the bindings read it.
        /// </summary>
        public C3ConfigurationView(bool isUpdate)
        {
            ViewModel = new C3ConfigurationViewModel(isUpdate);
            InitializeComponent();
            InitSubscriptions();
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Assigning an object of another type throws InvalidCastException.
            set { ViewModel = (C3ConfigurationViewModel) value; }
        }

        public C3ConfigurationViewModel ViewModel { get; set; }

        private void InitSubscriptions()
        {
            // Each subscription is passed to d so it is disposed when the view deactivates.
            this.WhenActivated(d =>
            {
                d(this.Bind(ViewModel, vm => vm.C3Host, v => v.tbC3Host.Text));
                d(this.Bind(ViewModel, vm => vm.C3Port, v => v.tbC3Port.Text));
                d(this.Bind(ViewModel, vm => vm.C3Username, v => v.tbC3Username.Text));
                d(this.Bind(ViewModel, vm => vm.C3Password, v => v.tbC3Password.Text));
                d(this.OneWayBind(ViewModel, vm => vm.NetworkingErrorMessage, v => v.lbC3NetworkingError.Text));
                d(this.OneWayBind(ViewModel, vm => vm.CredentialsErrorMessage, v => v.lbC3CredentialsError.Text));
                d(this.OneWayBind(ViewModel, vm => vm.LoginMessage, v => v.lbLoginResult.Text));
                d(this.OneWayBind(ViewModel, vm => vm.Nodes, v => v.cbNode.DataSource));
                // SelectedIndexChanged is the event that tells the binding to copy the combo box's
                // selection back into SelectedNode.
                d(this.Bind(ViewModel, vm => vm.SelectedNode, v => v.cbNode.SelectedItem, cbNode.Events().SelectedIndexChanged));
                // The button runs Login on click and is enabled only while the command can
                // execute.
                d(this.BindCommand(ViewModel, vm => vm.Login, v => v.btnLogin));

                // A failed login is shown in red, a successful one in green.
                d(ViewModel.Login.Subscribe(_ => lbLoginResult.ForeColor = System.Drawing.Color.Green));
                // ThrownExceptions receives the failures of Login, so this fires in place of the
                // success subscription above.
                d(ViewModel.Login.ThrownExceptions.Subscribe(_ => lbLoginResult.ForeColor = System.Drawing.Color.Firebrick));
            });
        }
    }
}

/*
 * Hosts three configuration sub-views for creating a new configuration inside a parent form, and
 * combines their view models into one ConfigurationViewModel in create mode. On load it removes
 * the host form's own buttonOK and buttonCancel controls so that its own OK and Cancel buttons are
 * the only ones left. OK runs the Create command, and the form closes with DialogResult.OK once
 * Create emits with ToSave set. Create failures go through the HandleCreateError interaction to an
 * error dialog, whose choice either forces the create or closes the form.
 */
using RENMETIX.Milestone.Common.Models;
using System.Windows.Forms;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using RENMETIX.Milestone.ManagementPlugin.Views.Dialogs;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration;

namespace RENMETIX.Milestone.ManagementPlugin.Views.Configuration
{
    public partial class ConfigurationCreateView : UserControl, IViewFor<ConfigurationViewModel>
    {
        public ConfigurationCreateView()
        {
            InitializeComponent();
            var generalConfig = new GeneralConfigurationView(isUpdate: false) { Dock = DockStyle.Fill };
            var c3Config = new C3ConfigurationView(isUpdate: false) { Dock = DockStyle.Fill };
            var milestoneConfig = new MilestoneConfigurationView(isUpdate: false) { Dock = DockStyle.Fill };
            // Each child view builds its own ViewModel, so the children must be constructed before
            // this combined view model can take their view models.
            ViewModel = new ConfigurationViewModel(generalConfig.ViewModel, c3Config.ViewModel, milestoneConfig.ViewModel, false);
            gbC3Config.Controls.Add(c3Config);
            gbMilestoneConfig.Controls.Add(milestoneConfig);
            gbGeneralConfig.Controls.Add(generalConfig);
            // ParentForm is null until the control sits on a form, so the button swap waits for
            // Load.
            Load += OnLoad;
            InitSubscriptions();
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (ConfigurationViewModel)value; }
        }

        public ConfigurationViewModel ViewModel { get; set; }

        private void OnLoad(object sender, EventArgs e)
        {
            // Passing false searches only the form's direct children, not nested controls.
            var controls = ParentForm.Controls.Find("buttonOK", false); // Needs to hide the native save button from the ParentForm
            // If buttonOK is missing, the method returns here, so the cancel handler is never
            // attached and Dock is never set.
            if (controls.Length == 0)
                return;
            btnSave = controls[0] as Button;
            ParentForm.Controls.Remove(btnSave);
            btnSave.Dispose();

            // Reached only after buttonOK was removed; if buttonCancel is missing, the method
            // returns with Cancel unwired.
            controls = ParentForm.Controls.Find("buttonCancel", false); // Needs to hide the native cancel button from the ParentForm
            if (controls.Length == 0)
                return;
            var btnCancel = controls[0] as Button;
            ParentForm.Controls.Remove(btnCancel);
            btnCancel.Dispose();
            // Cancel sets DialogResult.Cancel before closing, so the host can tell an abort from a
            // save.
            myBtnCancel.Click += (s, x) =>
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            };
            Dock = DockStyle.Fill;
        }

        private void InitSubscriptions()
        {
            // Everything passed to d is disposed when the view deactivates, so the bindings and
            // handler live only while it is active.
            this.WhenActivated(d =>
            {
                d.Invoke(this.BindCommand(
                    ViewModel,
                    vm => vm.Create,
                    v => v.myBtnOK));
                // Create can emit without a result; a null ToSave keeps the form open.
                d.Invoke(ViewModel.Create.Subscribe(_ =>
                {
                    if (ViewModel.ToSave != null)
                    {
                        ParentForm.DialogResult = DialogResult.OK;
                        ParentForm.Close();
                    }
                }));
                // The modal dialog's choice becomes the interaction output. RETRY awaits
                // ForceCreate and then closes with OK. CANCEL closes without setting DialogResult.
                // Any other option leaves the form open.
                d.Invoke(ViewModel.HandleCreateError.RegisterHandler(async interaction =>
                {
                    using (var view = new CreateServerErrorView(interaction.Input))
                    {
                        view.ShowDialog();
                        interaction.SetOutput(view.Result);
                    }

                    if (interaction.GetOutput() == ErrorRecoveryOption.RETRY)
                    {
                        await ViewModel.ForceCreate.Execute();
                        ParentForm.DialogResult = DialogResult.OK;
                        ParentForm.Close();
                    }
                    if (interaction.GetOutput() == ErrorRecoveryOption.CANCEL)
                    {
                        ParentForm.Close();
                    }
                }));
            });
        }
    }
}

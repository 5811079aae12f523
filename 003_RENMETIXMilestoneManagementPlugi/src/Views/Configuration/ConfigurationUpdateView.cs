/*
 * Shows the same three sub-views in update mode and stacks them vertically in a scrollable
 * control, with no button swap on load. Apply runs the Update command. The parent form closes with
 * DialogResult.OK when Create emits with ToSave set. Create errors open the same recovery dialog,
 * but here a RETRY only awaits ForceCreate and leaves the form open.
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
    public partial class ConfigurationUpdateView : UserControl, IViewFor<ConfigurationViewModel>
    {

        public ConfigurationUpdateView()
        {
            InitializeComponent();
            // Passing isUpdate true to each child and to the combined view model puts the whole
            // tree in update mode.
            var generalConfig = new GeneralConfigurationView(isUpdate: true) { Dock = DockStyle.Fill };
            var c3Config = new C3ConfigurationView(isUpdate: true) { Dock = DockStyle.Fill };
            var milestoneConfig = new MilestoneConfigurationView(isUpdate: true) { Dock = DockStyle.Fill };
            gbC3Config.Controls.Add(c3Config);
            gbMilestoneConfig.Controls.Add(milestoneConfig);

            gbGeneralConfig.Controls.Add(generalConfig);
            ViewModel = new ConfigurationViewModel(generalConfig.ViewModel, c3Config.ViewModel, milestoneConfig.ViewModel, true);
            InitSubscriptions();
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (ConfigurationViewModel)value; }
        }

        public ConfigurationViewModel ViewModel { get; set; }

        private void InitSubscriptions()
        {
            this.WhenActivated(d =>
            {
                // Apply is bound to Update, not to Create.
                d.Invoke(this.BindCommand(
                    ViewModel,
                    vm => vm.Update,
                    v => v.btnApply));
                // This subscription listens to Create even though Apply runs Update. It closes the
                // form only when ToSave is set.
                d.Invoke(ViewModel.Create.Subscribe(_ =>
                {
                    if (ViewModel.ToSave != null)
                    {
                        ParentForm.DialogResult = DialogResult.OK;
                        ParentForm.Close();
                    }
                }));
                // Only RETRY is acted on: it awaits ForceCreate and closes nothing. CANCEL and any
                // other choice just end the handler.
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
                    }
                }));
            });
        }
    }
}

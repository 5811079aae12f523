/*
 * Edits the configuration name. A text box is bound both ways to Name, and a read-only label shows
 * NameErrorMessage, which the designer colours Firebrick. The isUpdate flag is passed through to
 * the view model.
 */
using System.Windows.Forms;
using RENMETIX.Milestone.ManagementPlugin.ViewModels;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.Views.Configuration
{
    public partial class GeneralConfigurationView : UserControl, IViewFor<GeneralConfigurationViewModel>
    {

        public GeneralConfigurationView(bool isUpdate)
        {
            // The view model is created first because parent views read ViewModel right after
            // construction and the bindings refer to it.
            ViewModel = new GeneralConfigurationViewModel(isUpdate);
            InitializeComponent();
            InitSubscriptions();
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (GeneralConfigurationViewModel)value; }
        }

        public GeneralConfigurationViewModel ViewModel { get; set; }

        private void InitSubscriptions()
        {
            this.WhenActivated(d =>
            {
                // Two-way binding: typing updates Name, and changes to Name refresh the text box.
                d.Invoke(this.Bind(
                    ViewModel,
                    vm => vm.Name,
                    v => v.tbName.Text));
                // One-way binding, so the label only reflects the view model's validation message.
                d.Invoke(this.OneWayBind(
                    ViewModel,
                    vm => vm.NameErrorMessage,
                    v => v.lbErrorName.Text));
            });
        }
    }
}

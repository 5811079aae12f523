using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows.Forms;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Dialogs;
using RENMETIX.RestAPI.Channels;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.Views.Dialogs
{
    /// <summary>
    /// Dialog that asks for product, name and camera of a new channel and creates it. After it
    /// closes, ViewModel.Result holds the created channel, or null when it was cancelled.
    /// </summary>
    public partial class CreateChannelView : Form, IViewFor<CreateChannelViewModel>
    {
        public CreateChannelView()
        {
            // The view model is created first: the product list and the camera tree are filled
            // from it.
            ViewModel = new CreateChannelViewModel();
            InitializeComponent();
            Icon = Resources.C3IconBlue;

            ViewModel.Products.ForEach(product => cbProduct.Items.Add(product));
            cbProduct.SelectedItem = ViewModel.Product;
            AddCameraNodes(tvCameras.Nodes, ViewModel.Cameras);
            tvCameras.ExpandAll();

            InitSubscriptions();
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (CreateChannelViewModel) value;
        }

        public CreateChannelViewModel ViewModel { get; set; }

        private static void AddCameraNodes(TreeNodeCollection nodes, List<CameraListEntry> entries)
        {
            entries.ForEach(entry =>
            {
                var node = nodes.Add(entry.Name);
                node.Tag = entry;
                AddCameraNodes(node.Nodes, entry.Children);
            });
        }

        private void InitSubscriptions()
        {
            this.WhenActivated(d =>
            {
                d(this.Bind(ViewModel, vm => vm.Name, v => v.tbName.Text));
                d(this.Bind(ViewModel, vm => vm.EditAfterwards, v => v.cbEditAfterwards.Checked));

                d(cbProduct.Events().SelectedIndexChanged
                    .Select(_ => (C3ProductKind) cbProduct.SelectedItem)
                    .BindTo(ViewModel, vm => vm.Product));

                // A group node has no camera; choosing one leaves the dialog unable to create.
                d(tvCameras.Events().AfterSelect
                    .Select(args => args.Node.Tag as CameraListEntry)
                    .BindTo(ViewModel, vm => vm.SelectedCamera));

                d(ViewModel.Create.CanExecute.BindTo(this, v => v.btnOK.Enabled));
                d(this.BindCommand(ViewModel, vm => vm.Create, v => v.btnOK));

                // The dialog closes once the platform has created the channel; a failure keeps it
                // open with the error shown.
                d(ViewModel.Create.Subscribe(_ =>
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }));

                d(ViewModel.Create.ThrownExceptions.Subscribe(exception =>
                    MessageBox.Show(exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error)));
            });
        }
    }
}

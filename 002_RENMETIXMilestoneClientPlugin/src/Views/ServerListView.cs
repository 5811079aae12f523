/*
 * Shows the configured servers in a list and the available views in a drop-down, and keeps both
 * selections bound two-way to the view model while the control is active. Each selection change is
 * also broadcast over the ReactiveUI message bus, so other parts of the plug-in can react without
 * holding a reference to this panel. The view model must exist before the controls are built, and
 * the controls must exist before their data sources and bindings are set.
 */
namespace RENMETIX.Milestone.ClientPlugin.Views
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using VideoOS.Platform.Client;
    using RENMETIX.Milestone.ClientPlugin.ViewModel;
    using global::ReactiveUI;
    using BrightIdeasSoftware;
    using RENMETIX.Milestone.Common.ReactiveUI;
    using System.Reactive;
    using RENMETIX.Milestone.ClientPlugin.ReactiveUI.Converters;
    using RENMETIX.Milestone.ClientPlugin.ViewModel.Enums;

#pragma warning disable RCS1019 // Order modifiers
    public class ServerListView : SidePanelUserControl, IViewFor<ServerListViewModel>
#pragma warning restore RCS1019 // Order modifiers
    {
        private IContainer components;

        private ObjectListView serverOlv;

        private OLVColumn colName;

        private OLVColumn colHost;

        private ComboBox cbView;

        public ServerListView()
        {
            ViewModel = new ServerListViewModel();

            InitializeComponent();

            // This is set only after InitializeComponent, since cbView is created there;
            // DisplayMember shows each item's DisplayName.
            cbView.DataSource = ViewModel.Views;

            InitListView();

            InitSubscriptions();
        }

        object IViewFor.ViewModel { get => ViewModel; set => ViewModel = (ServerListViewModel)value; }

        public ServerListViewModel ViewModel { get; set; }

        private void InitListView()
        {
            serverOlv.ShowGroups = false;
            serverOlv.FullRowSelect = true;
            serverOlv.HeaderStyle = ColumnHeaderStyle.None;
            serverOlv.SetObjects(ViewModel.C3Servers);
            // With HideSelection off, the selected row stays highlighted in these colors even
            // after the list loses focus.
            serverOlv.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            serverOlv.UnfocusedSelectedForeColor = System.Drawing.Color.White;
            serverOlv.HideSelection = false;

            serverOlv.Refresh();
        }

        private void InitSubscriptions()
        {
            this.WhenActivated(d =>
            {
                var olvConverter = new OLVItemToServerConverter();

                // The converter maps between the list's selected item and the server entry in both
                // directions; the view-to-model side updates on SelectedIndexChanged.
                d(this.Bind(ViewModel, vm => vm.SelectedServer, v => v.serverOlv.SelectedItem, serverOlv.OLVEvents().SelectedIndexChanged, null, olvConverter, olvConverter));
                d(this.Bind(ViewModel, vm => vm.SelectedView, v => v.cbView.SelectedItem, cbView.Events().SelectedIndexChanged));

                d(cbView.Events().SelectedIndexChanged.Subscribe(x => 
                {
                    var selected = cbView.SelectedItem as CountVisViewWrapper;

                    // A new wrapper carrying only the selected View is sent, not the bound item
                    // itself.
                    MessageBus.Current.SendMessage(new CountVisViewWrapper { View = selected.View });
                }));

                d(serverOlv.OLVEvents().SelectedIndexChanged.Subscribe(x =>
                {
                    // An empty selection, such as after a deselect, sends nothing.
                    if (!(serverOlv.SelectedItem?.RowObject is C3ServerListEntry selected))
                    {
                        return;
                    }                    

                    // A new entry with only APIToken, Name, Host and Port is broadcast instead of the
                    // listed instance.
                    MessageBus.Current.SendMessage(new C3ServerListEntry { APIToken = selected.APIToken, Name = selected.Name, Host = selected.Host, Port = selected.Port });
                }));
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
            serverOlv = new ObjectListView();
            colName = new OLVColumn();
            colHost = new OLVColumn();
            cbView = new ComboBox();
            ((ISupportInitialize)serverOlv).BeginInit();
            SuspendLayout();

            serverOlv.AllColumns.Add(colName);
            serverOlv.AllColumns.Add(colHost);
            serverOlv.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            serverOlv.BorderStyle = BorderStyle.FixedSingle;
            serverOlv.CellEditUseWholeCell = false;
            serverOlv.Columns.AddRange(new ColumnHeader[] { colName, colHost });
            serverOlv.Cursor = Cursors.Default;
            serverOlv.Dock = DockStyle.Fill;
            serverOlv.Location = new System.Drawing.Point(0, 0);
            serverOlv.Name = "serverOlv";
            serverOlv.Size = new System.Drawing.Size(364, 296);
            serverOlv.TabIndex = 0;
            serverOlv.UseCompatibleStateImageBehavior = false;
            serverOlv.View = System.Windows.Forms.View.Details;

            colName.AspectName = "Name";
            colName.FillsFreeSpace = true;
            colName.HeaderForeColor = System.Drawing.SystemColors.ControlLightLight;
            colName.HeaderImageKey = "";
            colName.MinimumWidth = 120;
            colName.Text = "Name12";
            colName.Width = 130;

            colHost.AspectName = "Host";
            colHost.FillsFreeSpace = true;
            colHost.MinimumWidth = 150;
            colHost.Text = "Host";
            colHost.Width = 150;

            cbView.DisplayMember = "DisplayName";
            cbView.Dock = DockStyle.Bottom;
            cbView.DropDownStyle = ComboBoxStyle.DropDownList;
            cbView.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            cbView.FormattingEnabled = true;
            cbView.Location = new System.Drawing.Point(0, 275);
            cbView.Name = "cbView";
            cbView.Size = new System.Drawing.Size(364, 21);
            cbView.TabIndex = 1;
            cbView.ValueMember = "View";

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cbView);
            Controls.Add(serverOlv);
            Name = "ServerListView";
            Size = new System.Drawing.Size(364, 296);
            ((ISupportInitialize)serverOlv).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Shows the view model's channels in an ObjectListView grouped by product, with a text filter, row
 * edit/delete buttons and a right-click menu. The constructor creates the view model, builds the
 * designer controls, creates the commands, registers the activation block and then reconfigures
 * the list. On activation, bindings link the selection, filter text, enabled state and Add button
 * to the view model. Each change to the Channels source list reloads all rows. User actions are
 * sent to view model commands, and the view model's interactions are answered here with dialogs
 * and message boxes.
 */
using System;
using System.Drawing;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RENMETIX.Milestone.Common.ReactiveUI;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using RENMETIX.Milestone.ManagementPlugin.ReactiveUI.Converters;
using RENMETIX.Milestone.ManagementPlugin.Utils;
using RENMETIX.Milestone.ManagementPlugin.ViewModels;
using RENMETIX.Milestone.ManagementPlugin.Views.Dialogs;
using RENMETIX.Milestone.ClientPlugin.Views;
using RENMETIX.RestAPI.Nodes;
using DynamicData;
using DynamicData.Kernel;
using ReactiveUI;
using StringConverter = RENMETIX.Milestone.ManagementPlugin.Utils.StringConverter;

namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    public partial class ChannelListView : UserControl, IViewFor<ChannelListViewModel>, IActivatable
    {
        private ReactiveCommand<Unit, Unit> RefreshList { get; }
        /// <summary>
        /// Runs on every FilterText change, including the current value that WhenAnyValue emits
        /// when the subscription starts.
        /// </summary>
        private ReactiveCommand<string, Unit> Filter { get; }
        /// <summary>
        /// Holds the clicked column index and the row's entry; the entry is null when the row model
        /// is not a ChannelListEntry.
        /// </summary>
        private ReactiveCommand<Tuple<int, ChannelListEntry>, Unit> HandleButtonClick { get; }
        private ReactiveCommand<CellRightClickEventArgs, Unit> HandleRightClick { get; }

        public ChannelListView()
        {
            // The view model must exist before activation, because the bindings, RefreshListFunc
            // and the node-label converter all dereference it.
            ViewModel = new ChannelListViewModel();
            InitializeComponent();

            RefreshList = ReactiveCommand.Create(RefreshListFunc);
            Filter = ReactiveCommand.Create<string>(FilterFunc);
            HandleButtonClick = ReactiveCommand.Create<Tuple<int, ChannelListEntry>>(HandleButtonClickFunc);
            HandleRightClick = ReactiveCommand.Create<CellRightClickEventArgs>(HandleRightClickFunc);

            // Only registers the activation block, so ConfigureListView below runs before any
            // bindings start or rows are loaded.
            InitSubscriptions();
            ConfigureListView();
        }

        public ChannelListViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (ChannelListViewModel) value;
        }

        private void ConfigureListView()
        {
            // Overrides the designer's VirtualMode = true before grouping and filtering are set
            // up.
            channelOlv.VirtualMode = false;
            channelOlv.UseAlternatingBackColors = true;
            channelOlv.AlternateRowBackColor = Color.FromArgb(242, 242, 242);
            channelOlv.UseFiltering = true;
            channelOlv.UseFilterIndicator = true;
            channelOlv.MultiSelect = false;
            channelOlv.FullRowSelect = true;
            channelOlv.UseTranslucentHotItem = true;
            channelOlv.RowHeight = 25;
            channelOlv.Font = new Font(channelOlv.Font.FontFamily, 10f);
            channelOlv.SpaceBetweenGroups = 20;
            // Rows repaint when their entry raises PropertyChanged, e.g. after a status update.
            channelOlv.UseNotifyPropertyChanged = true;

            // Builds each group's header from a display name and the row count; for example, a
            // group keyed "ObjectVis" with 3 rows gets "Object - 3 Channels". The title image key
            // is the raw group key. The cast means a non-string key throws InvalidCastException.
            colProduct.GroupFormatter = (group, _) =>
            {
                var name = "test";
                if ((string) group.Key == "ArealVis")
                    name = "Perimeter";
                else if ((string) group.Key == "ObjectVis")
                    name = "Object";
                else if ((string) group.Key == "CountVis")
                    name = "Count";

                group.Header = $"{name} - {group.Items.Count} Channels   ";
                group.TitleImage = group.Key;
            };

            channelOlv.ShowGroups = true;
            channelOlv.HeaderControl.WordWrap = true;
            channelOlv.EmptyListMsg = Strings.NoChannelsFoundMsg;

            // Rows are always grouped by the Product column in ascending order, whichever column
            // header the user sorts by.
            channelOlv.AlwaysGroupByColumn = colProduct;
            channelOlv.AlwaysGroupBySortOrder = SortOrder.Ascending;
            channelOlv.BuildGroups(colProduct, SortOrder.Ascending);

            // These converters change only the text shown in each cell; the aspect values on the
            // entries are left as they are.
            colStatus.AspectToStringConverter = StringConverter.BoolToOnlineStatus;
            colCore.AspectToStringConverter = StringConverter.BoolToYesNo;
            colMemUsage.AspectToStringConverter = StringConverter.DecimalToPercentage;
            colCpuUsage.AspectToStringConverter = StringConverter.DecimalToPercentage;
            colUpTime.AspectToStringConverter = StringConverter.TimeStampToTimeLabel;
            colNode.AspectToStringConverter = NodeIdToLabel;

            // The Product column is hidden after grouping is set up and still drives the groups
            // through AlwaysGroupByColumn; RebuildColumns applies the visibility change.
            colProduct.IsVisible = false;
            channelOlv.RebuildColumns();

            // Both the pen and the brush use alpha 0, so the decoration draws nothing visible and
            // the hot row shows only through the AliceBlue back color below.
            var rowBorderDecoration = new RowBorderDecoration
            {
                BoundsPadding = new Size(1, 1),
                CornerRounding = 4.0f,
                BorderPen = new Pen(Color.FromArgb(alpha: 0, Color.AliceBlue), 2f),
                FillBrush = new SolidBrush(Color.FromArgb(alpha: 0, Color.AliceBlue)),
            };

            channelOlv.HotItemStyle = new HotItemStyle
            {
                Decoration = rowBorderDecoration,
                BackColor = Color.AliceBlue,
                ForeColor = Color.Black,
            };
        }

        private void RefreshListFunc()
        {
            // Replaces the whole object list with the current items, whatever change triggered the
            // call.
            channelOlv.SetObjects(ViewModel.Channels.Items);
            channelOlv.Refresh();
        }

        private void FilterFunc(string text)
        {
            // The same filter feeds the renderer, so the text that matches is highlighted in the
            // rows that remain visible.
            var filter = TextMatchFilter.Contains(channelOlv, text);
            channelOlv.ModelFilter = filter;
            channelOlv.DefaultRenderer = new HighlightTextRenderer(filter);
        }

        private void HandleButtonClickFunc(Tuple<int, ChannelListEntry> args)
        {
            // Execute returns a cold observable, so the command runs only once Subscribe is
            // called. Only the column whose index matches gets its command run.
            if (args.Item1 == colDelete.Index) ViewModel.DeleteChannel.Execute(args.Item2).Subscribe();
            if (args.Item1 == colEdit.Index) ViewModel.EditChannel.Execute(args.Item2).Subscribe();
        }

        private void HandleRightClickFunc(CellRightClickEventArgs args)
        {
            // A right-click on empty space or on a non-channel model leaves MenuStrip unset, so no
            // menu appears.
            if (!(args.Model is ChannelListEntry channel)) return;
            var context = new ContextMenuStrip();

            var addMenuItem = new ToolStripMenuItem
            {
                Text = Strings.ContextMenuAdd,
            };

            var editMenuItem = new ToolStripMenuItem
            {
                Text = Strings.ContextMenuEdit,
            };

            var deleteMenuItem = new ToolStripMenuItem
            {
                Text = Strings.ContextMenuDelete,
            };

            var verifyAllMenuItem = new ToolStripMenuItem
            {
                Text = Strings.ContextMenuVerifyAll
            };

            var verifySelectedMenuItem = new ToolStripMenuItem
            {
                Text = string.Format(Strings.ContextMenutVerifySelected, channel.Name.Trim())
            };

            // Both labels invoke the same UpgradeDowngradeChannel command; only the text depends
            // on IsCore.
            var upDowngradeMenuItem = !channel.IsCore
                ? new ToolStripMenuItem {Text = Strings.ContextMenuDowngrade}
                : new ToolStripMenuItem {Text = Strings.ContextMenuUpgrade};

            // A new menu and new subscriptions are built on each right-click. Item commands
            // receive the channel captured here, not the list's current selection.
            addMenuItem.Events().Click
                .Select(_ => Unit.Default)
                .InvokeCommand(ViewModel.AddChannel);

            editMenuItem.Events().Click
                .Select(_ => channel)
                .InvokeCommand(ViewModel.EditChannel);

            deleteMenuItem.Events().Click
                .Select(_ => channel)
                .InvokeCommand(ViewModel.DeleteChannel);

            verifyAllMenuItem.Events().Click
                .Select(_ => Unit.Default)
                .InvokeCommand(ViewModel.VerifyAll);

            verifySelectedMenuItem.Events().Click
                .Select(_ => channel)
                .InvokeCommand(ViewModel.VerifyChannel);

            upDowngradeMenuItem.Events().Click
                .Select(_ => channel)
                .InvokeCommand(ViewModel.UpgradeDowngradeChannel);

            context.Items.AddRange(new ToolStripItem[]
            {
                addMenuItem,
                new ToolStripSeparator(),
                editMenuItem,
                deleteMenuItem,
                verifySelectedMenuItem,
                verifyAllMenuItem,
                new ToolStripSeparator(),
                upDowngradeMenuItem,
            });
            // ObjectListView shows the strip assigned to the event args at the click position.
            args.MenuStrip = context;
        }

        /// <summary>
        /// Used as the Node column's converter. A non-int aspect throws from inside cell
        /// formatting. An id with no matching node shows "NameUnresolved". For example, a value of
        /// 2 with a node whose Id is 2 shows that node's Name.
        /// </summary>
        private string NodeIdToLabel(object value)
        {
            int nodeId;
            if (value is int id)
                nodeId = id;
            else
                throw new ArgumentException("Only type int is allowed");

            var node = ViewModel.Nodes.FirstOrOptional(n => n.Id == nodeId);

            return node.HasValue ? node.Value.Name : "NameUnresolved";
        }

        private void InitSubscriptions()
        {
            // Everything passed to d is disposed on deactivation and set up again on the next
            // activation.
            this.WhenActivated(d =>
            {
                var converter = new OLVItemToChannelConverter();

                // View-to-model updates are pushed only when SelectionChanged fires. The same
                // converter maps in both directions between the list's item and a
                // ChannelListEntry.
                d(this.Bind(
                    ViewModel,
                    vm => vm.SelectedChannel,
                    v => v.channelOlv.SelectedItem,
                    channelOlv.OLVEvents().SelectionChanged,
                    null,
                    converter,
                    converter));

                d(this.Bind(ViewModel, vm => vm.FilterText, v => v.tbFilter.Text));
                d(this.Bind(ViewModel, vm => vm.ListViewEnabled, v => v.mainPanel.Enabled));

                d(this.BindCommand(ViewModel, vm => vm.AddChannel, v => v.btnAdd));

                // Connect emits the current contents first and then each change set, so the list
                // fills on activation and reloads after every add, remove or update.
                d(ViewModel.Channels
                    .Connect()
                    .Subscribe(_ => RefreshListFunc()));

                d(ViewModel.WhenAnyValue(vm => vm.FilterText)
                    .InvokeCommand(Filter));

                d(channelOlv.OLVEvents()
                    .ButtonClick
                    .Subscribe(args => HandleButtonClick.Execute(Tuple.Create(args.ColumnIndex,
                        args.Model as ChannelListEntry))));

                d(channelOlv.OLVEvents()
                    .ButtonClick
                    .Select(x => Tuple.Create(x.ColumnIndex,
                        x.Model as ChannelListEntry))
                    .InvokeCommand(HandleButtonClick));

                d(channelOlv.OLVEvents()
                    .CellRightClick
                    .InvokeCommand(HandleRightClick));

                // ShowDialog blocks until the create dialog closes. The dialog view model's Result
                // becomes the interaction output before the dialog is disposed.
                d(ViewModel.AddChannelInteraction.RegisterHandler(interaction =>
                {
                    var createChannelView = new CreateChannelView();

                    createChannelView.ShowDialog();
                    interaction.SetOutput(createChannelView.ViewModel.Result);

                    createChannelView.Dispose();
                }));

                // The Yes or No DialogResult is returned to the view model, which decides whether
                // to delete.
                d(ViewModel.DeleteChannelInteraction.RegisterHandler(interaction =>
                {
                    var result = MessageBox.Show(
                        string.Format(Strings.DeleteConfirmMessage, interaction.Input.Name.Trim()),
                        Strings.DeleteConfirmTitle,
                        MessageBoxButtons.YesNo);
                    interaction.SetOutput(result);
                }));

                // Hosts a C3WebView for the entry in an 1100×800 form centred on its parent. The
                // form's DialogResult becomes the output.
                d(ViewModel.EditChannelInteraction.RegisterHandler(interaction =>
                {
                    var form = new Form
                    {
                        StartPosition = FormStartPosition.CenterParent,
                        Size = new Size(1100, 800),
                        Icon = Resources.C3IconBlue
                    };

                    form.Controls.Add(new C3WebView(false, interaction.Input, false)
                        {Dock = DockStyle.Fill});
                    interaction.SetOutput(form.ShowDialog());

                    form.Dispose();
                }));

                // Item1 counts reacquired analytics events and Item2 counts reacquired alarm
                // definitions. For example, (3, 0) shows "3 Analytics Events and 0
                // AlarmDefinitions have been reacquired."; only (0, 0) reports success.
                d(ViewModel.ShowVerificationResult.RegisterHandler(interaction =>
                {
                    var message = "";
                    if (interaction.Input.Item1 == 0 && interaction.Input.Item2 == 0)
                    {
                        message = "Verification has passed successfully.";
                    }
                    else
                    {
                        message += $"{interaction.Input.Item1} Analytics Events and " +
                                   $"{interaction.Input.Item2} " +
                                   $"AlarmDefinitions have been reacquired.";
                    }

                    MessageBox.Show(message, "Verification Result");
                    interaction.SetOutput(Unit.Default);
                }));
            });
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the two image lists, before the
        /// base control disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

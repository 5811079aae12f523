// Stand-in for ObjectListView (the list control), written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A ListView that shows a collection of objects: one row per object (<see cref="SetObjects"/>),
    /// one cell per <see cref="OLVColumn"/> read through its AspectName. Rows can be grouped by a
    /// column, filtered by <see cref="ModelFilter"/>, and selected by object. Clicks in button
    /// columns raise <see cref="ButtonClick"/>; right clicks raise <see cref="CellRightClick"/>.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private IEnumerable objects = new object[0];
        private IModelFilter modelFilter;
        private OLVColumn groupByColumn;
        private SortOrder groupBySortOrder;
        private bool building;

        /// <summary>
        /// While above zero, the base list's selection events are not passed on.
        /// </summary>
        private int selectionEventsSuppressed;

        /// <summary>
        /// The selection has changed (raised with every passed-on SelectedIndexChanged).
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// A cell of a column with <see cref="OLVColumn.IsButton"/> was clicked with the left button.
        /// </summary>
        public event EventHandler<CellClickEventArgs> ButtonClick;

        /// <summary>
        /// The list was clicked with the right button; a <see cref="CellRightClickEventArgs.MenuStrip"/>
        /// set by a handler is then shown.
        /// </summary>
        public event EventHandler<CellRightClickEventArgs> CellRightClick;

        /// <summary>
        /// Every column, shown or not. <see cref="RebuildColumns"/> shows those with IsVisible.
        /// </summary>
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        /// <summary>
        /// When set, rows are always grouped by this column (if ShowGroups is true).
        /// </summary>
        public OLVColumn AlwaysGroupByColumn { get; set; }

        /// <summary>
        /// Order of the groups built by <see cref="AlwaysGroupByColumn"/>.
        /// </summary>
        public SortOrder AlwaysGroupBySortOrder { get; set; }

        /// <summary>
        /// Rows whose object this filter rejects are not shown while <see cref="UseFiltering"/> is true.
        /// Setting it rebuilds the rows.
        /// </summary>
        public IModelFilter ModelFilter
        {
            get => modelFilter;
            set
            {
                modelFilter = value;
                BuildList();
            }
        }

        /// <summary>
        /// Turns <see cref="ModelFilter"/> on.
        /// </summary>
        public bool UseFiltering { get; set; }

        /// <summary>
        /// The selected row; setting it selects the row of the same object (null clears the selection).
        /// </summary>
        public OLVListItem SelectedItem
        {
            get => SelectedItems.Count > 0 ? SelectedItems[0] as OLVListItem : null;
            set => SelectModel(value?.RowObject);
        }

        public IRenderer DefaultRenderer { get; set; }

        public HeaderControl HeaderControl { get; } = new HeaderControl();

        public HotItemStyle HotItemStyle { get; set; }

        public string EmptyListMsg { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        public bool UseAlternatingBackColors { get; set; }

        public Color AlternateRowBackColor { get; set; }

        public bool UseFilterIndicator { get; set; }

        public bool UseTranslucentHotItem { get; set; }

        public Color UnfocusedSelectedBackColor { get; set; }

        public Color UnfocusedSelectedForeColor { get; set; }

        public int RowHeight { get; set; }

        public int SpaceBetweenGroups { get; set; }

        /// <summary>
        /// When true, a row's cells are read again when its object raises PropertyChanged.
        /// </summary>
        public bool UseNotifyPropertyChanged { get; set; }

        /// <summary>
        /// Shows one row per object of <paramref name="collection"/>. The collection is kept and
        /// read again by <see cref="Refresh"/>.
        /// </summary>
        public void SetObjects(IEnumerable collection)
        {
            foreach (var model in objects.OfType<INotifyPropertyChanged>())
            {
                model.PropertyChanged -= OnModelPropertyChanged;
            }

            objects = collection ?? new object[0];
            foreach (var model in objects.OfType<INotifyPropertyChanged>().Where(_ => UseNotifyPropertyChanged))
            {
                model.PropertyChanged += OnModelPropertyChanged;
            }

            BuildList();
        }

        /// <summary>
        /// Reads the kept objects and their aspects again, keeping the selection on the same objects.
        /// Hides Control.Refresh, which WinForms itself calls (e.g. on Enabled or Visible changes).
        /// </summary>
        public new void Refresh()
        {
            BuildList();
            base.Refresh();
        }

        /// <summary>
        /// Groups the rows by <paramref name="column"/> in <paramref name="order"/> (if ShowGroups is true
        /// and no <see cref="AlwaysGroupByColumn"/> is set).
        /// </summary>
        public void BuildGroups(OLVColumn column, SortOrder order)
        {
            groupByColumn = column;
            groupBySortOrder = order;
            BuildList();
        }

        /// <summary>
        /// Shows the columns of <see cref="AllColumns"/> whose IsVisible is true, in that order.
        /// </summary>
        public void RebuildColumns()
        {
            BeginUpdate();
            Columns.Clear();
            Columns.AddRange(AllColumns.Where(c => c.IsVisible).ToArray<ColumnHeader>());
            EndUpdate();
            BuildList();
        }

        /// <summary>
        /// Does what a mouse click at a cell does: a left or right click selects the row of
        /// <paramref name="model"/> (if shown); a left click in a button column raises
        /// <see cref="ButtonClick"/>; a right click raises <see cref="CellRightClick"/> (model may be
        /// null: outside the rows) and shows the menu a handler set. Mouse clicks on the list raise the
        /// same events; hosts and tests can call this instead. Returns the raised event's arguments, or null.
        /// </summary>
        public CellEventArgs PerformCellClick(object model, int columnIndex, MouseButtons button)
        {
            var item = Items.OfType<OLVListItem>().FirstOrDefault(i => Equals(i.RowObject, model));
            if (item != null && button != MouseButtons.Middle)
            {
                SelectModel(item.RowObject);
            }

            var location = item != null && IsHandleCreated ? item.Bounds.Location : Point.Empty;
            return CellClick(item, columnIndex, button, location);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (selectionEventsSuppressed > 0)
            {
                return;
            }

            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            var hit = HitTest(e.Location);
            var item = hit.Item as OLVListItem;
            var columnIndex = item != null && hit.SubItem != null ? item.SubItems.IndexOf(hit.SubItem) : -1;
            CellClick(item, columnIndex, e.Button, e.Location);
        }

        private CellEventArgs CellClick(OLVListItem item, int columnIndex, MouseButtons button, Point location)
        {
            var column = columnIndex >= 0 && columnIndex < Columns.Count ? Columns[columnIndex] as OLVColumn : null;
            if (button == MouseButtons.Left && item != null && column != null && column.IsButton)
            {
                var args = new CellClickEventArgs { Model = item.RowObject, ColumnIndex = columnIndex };
                ButtonClick?.Invoke(this, args);
                return args;
            }

            if (button == MouseButtons.Right)
            {
                var args = new CellRightClickEventArgs { Model = item?.RowObject, ColumnIndex = columnIndex };
                CellRightClick?.Invoke(this, args);
                args.MenuStrip?.Show(this, location);
                return args;
            }

            return null;
        }

        private void SelectModel(object model)
        {
            var before = SelectedObjects();
            selectionEventsSuppressed++;
            try
            {
                foreach (ListViewItem item in Items)
                {
                    item.Selected = model != null && item is OLVListItem row && Equals(row.RowObject, model);
                    if (item.Selected)
                    {
                        item.Focused = true;
                    }
                }
            }
            finally
            {
                selectionEventsSuppressed--;
            }

            RaiseIfSelectionChanged(before);
        }

        /// <summary>
        /// Rebuilds every row from the kept objects: filter, cell texts, groups, then the selection.
        /// </summary>
        private void BuildList()
        {
            if (building)
            {
                return;
            }

            var before = SelectedObjects();
            building = true;
            selectionEventsSuppressed++;
            BeginUpdate();
            try
            {
                Items.Clear();
                Groups.Clear();

                var rows = objects.Cast<object>()
                    .Where(o => !UseFiltering || modelFilter == null || modelFilter.Filter(o))
                    .Select(MakeRow)
                    .ToList();

                var groupColumn = AlwaysGroupByColumn ?? groupByColumn;
                if (ShowGroups && groupColumn != null)
                {
                    MakeGroups(rows, groupColumn, AlwaysGroupByColumn != null ? AlwaysGroupBySortOrder : groupBySortOrder);
                }

                Items.AddRange(rows.ToArray<ListViewItem>());
                foreach (var row in rows.Where(r => before.Contains(r.RowObject)))
                {
                    row.Selected = true;
                }
            }
            finally
            {
                EndUpdate();
                selectionEventsSuppressed--;
                building = false;
            }

            RaiseIfSelectionChanged(before);
        }

        private OLVListItem MakeRow(object model)
        {
            var row = new OLVListItem(model);
            for (var i = 0; i < Columns.Count; i++)
            {
                var text = (Columns[i] as OLVColumn)?.GetStringValue(model) ?? string.Empty;
                if (i == 0)
                {
                    row.Text = text;
                }
                else
                {
                    row.SubItems.Add(text);
                }
            }

            return row;
        }

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => OnModelPropertyChanged(sender, e)));
                return;
            }

            foreach (var row in Items.OfType<OLVListItem>().Where(r => Equals(r.RowObject, sender)))
            {
                for (var i = 0; i < Columns.Count && i < row.SubItems.Count; i++)
                {
                    row.SubItems[i].Text = (Columns[i] as OLVColumn)?.GetStringValue(sender) ?? string.Empty;
                }
            }
        }

        private void MakeGroups(List<OLVListItem> rows, OLVColumn column, SortOrder order)
        {
            var groups = rows.GroupBy(r => column.GetValue(r.RowObject)).ToList();
            if (order == SortOrder.Ascending)
            {
                groups.Sort((a, b) => CompareKeys(a.Key, b.Key));
            }
            else if (order == SortOrder.Descending)
            {
                groups.Sort((a, b) => CompareKeys(b.Key, a.Key));
            }

            foreach (var group in groups)
            {
                var olvGroup = new OLVGroup(group.Key, group.ToList());
                column.GroupFormatter?.Invoke(olvGroup, new GroupingParameters());

                var listViewGroup = new ListViewGroup(olvGroup.Header) { Tag = olvGroup };
                Groups.Add(listViewGroup);
                foreach (var row in group)
                {
                    row.Group = listViewGroup;
                }
            }
        }

        private static int CompareKeys(object a, object b)
        {
            if (a is IComparable comparable && b != null && a.GetType() == b.GetType())
            {
                return comparable.CompareTo(b);
            }

            return string.Compare(a?.ToString(), b?.ToString(), StringComparison.CurrentCulture);
        }

        private List<object> SelectedObjects()
        {
            return SelectedItems.Cast<ListViewItem>().OfType<OLVListItem>().Select(i => i.RowObject).ToList();
        }

        private void RaiseIfSelectionChanged(List<object> before)
        {
            if (!before.SequenceEqual(SelectedObjects()))
            {
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }
    }
}

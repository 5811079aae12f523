// Stand-in for ObjectListView (rows, groups, filters, event arguments and display settings), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A row of an <see cref="ObjectListView"/>.
    /// </summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        /// <summary>
        /// The object this row shows.
        /// </summary>
        public object RowObject { get; }
    }

    /// <summary>
    /// A group of rows with the same aspect value in the grouping column, as handed to
    /// <see cref="OLVColumn.GroupFormatter"/>. The built ListViewGroup carries it in its Tag.
    /// </summary>
    public class OLVGroup
    {
        internal OLVGroup(object key, IList<OLVListItem> items)
        {
            Key = key;
            Items = items;
            Header = key?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// The aspect value shared by the rows of this group.
        /// </summary>
        public object Key { get; }

        /// <summary>
        /// The group's title; the key's text unless the formatter sets it.
        /// </summary>
        public string Header { get; set; }

        public IList<OLVListItem> Items { get; }

        /// <summary>
        /// Image (or image key) of the title. Kept only.
        /// </summary>
        public object TitleImage { get; set; }
    }

    /// <summary>
    /// Second argument of <see cref="OLVColumn.GroupFormatter"/>.
    /// </summary>
    public class GroupingParameters
    {
        internal GroupingParameters()
        {
        }
    }

    /// <summary>
    /// A cell of an <see cref="ObjectListView"/> that was clicked.
    /// </summary>
    public class CellEventArgs : EventArgs
    {
        /// <summary>
        /// The row's object; null for a click outside the rows.
        /// </summary>
        public object Model { get; internal set; }

        /// <summary>
        /// Index of the clicked column in the list's Columns (= the column's Index).
        /// </summary>
        public int ColumnIndex { get; internal set; }
    }

    /// <summary>
    /// A left click in a button cell (<see cref="ObjectListView.ButtonClick"/>).
    /// </summary>
    public class CellClickEventArgs : CellEventArgs
    {
    }

    /// <summary>
    /// A right click (<see cref="ObjectListView.CellRightClick"/>).
    /// </summary>
    public class CellRightClickEventArgs : CellEventArgs
    {
        /// <summary>
        /// A menu set here by a handler is shown at the click.
        /// </summary>
        public ContextMenuStrip MenuStrip { get; set; }
    }

    /// <summary>
    /// Decides which row objects an <see cref="ObjectListView"/> shows.
    /// </summary>
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    /// <summary>
    /// Shows the rows in which the text of any shown column contains a text (ignoring case).
    /// </summary>
    public class TextMatchFilter : IModelFilter
    {
        private readonly ObjectListView listView;
        private readonly string text;

        private TextMatchFilter(ObjectListView listView, string text)
        {
            this.listView = listView;
            this.text = text;
        }

        /// <summary>
        /// A filter for the rows of <paramref name="olv"/> that contain <paramref name="text"/>;
        /// an empty or null text shows every row.
        /// </summary>
        public static TextMatchFilter Contains(ObjectListView olv, string text)
        {
            return new TextMatchFilter(olv, text);
        }

        public bool Filter(object modelObject)
        {
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }

            foreach (ColumnHeader header in listView.Columns)
            {
                if (header is OLVColumn column
                    && column.GetStringValue(modelObject).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Draws the cells of an <see cref="ObjectListView"/>.
    /// </summary>
    public interface IRenderer
    {
    }

    /// <summary>
    /// Highlights the text a filter matched. Kept only: the stand-in draws plain rows.
    /// </summary>
    public class HighlightTextRenderer : IRenderer
    {
        public HighlightTextRenderer(TextMatchFilter filter)
        {
            Filter = filter;
        }

        public TextMatchFilter Filter { get; }
    }

    /// <summary>
    /// A border drawn around a row. Kept only.
    /// </summary>
    public class RowBorderDecoration
    {
        public Size BoundsPadding { get; set; }

        public float CornerRounding { get; set; }

        public Pen BorderPen { get; set; }

        public Brush FillBrush { get; set; }
    }

    /// <summary>
    /// Look of the row under the mouse. Kept only.
    /// </summary>
    public class HotItemStyle
    {
        public RowBorderDecoration Decoration { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }
    }

    /// <summary>
    /// The list's header. Kept only.
    /// </summary>
    public class HeaderControl
    {
        public bool WordWrap { get; set; }
    }
}

// Stand-in for ObjectListView (OLVColumn), written from the project's callers.
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Turns a column's aspect value into the text of its cell.
    /// </summary>
    public delegate string AspectToStringConverterDelegate(object value);

    /// <summary>
    /// Sets the header (and title image) of a group built by a column.
    /// </summary>
    public delegate void GroupFormatterDelegate(OLVGroup group, GroupingParameters parms);

    /// <summary>
    /// A column of an <see cref="ObjectListView"/>. Its cells show the property or field named by
    /// <see cref="AspectName"/> of each row's object.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        /// <summary>
        /// How a button is sized in its cell. Kept only.
        /// </summary>
        public enum ButtonSizingMode
        {
            /// <summary>The button fills the cell.</summary>
            CellBounds,
        }

        /// <summary>
        /// Name of the property or field of the row object shown in this column; dots walk into
        /// nested objects.
        /// </summary>
        public string AspectName { get; set; }

        /// <summary>
        /// Turns the aspect value into the cell text; without it the value's ToString() is shown.
        /// </summary>
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }

        /// <summary>
        /// Called for each group this column builds, after its key and items are set.
        /// </summary>
        public GroupFormatterDelegate GroupFormatter { get; set; }

        /// <summary>
        /// When true, a click in a cell of this column raises <see cref="ObjectListView.ButtonClick"/>.
        /// </summary>
        public bool IsButton { get; set; }

        /// <summary>
        /// When false, <see cref="ObjectListView.RebuildColumns"/> leaves this column out of the list.
        /// </summary>
        public bool IsVisible { get; set; } = true;

        public ButtonSizingMode ButtonSizing { get; set; }

        public bool FillsFreeSpace { get; set; }

        public bool Groupable { get; set; } = true;

        public bool UseFiltering { get; set; } = true;

        public int MinimumWidth { get; set; } = -1;

        public int MaximumWidth { get; set; } = -1;

        public Color HeaderForeColor { get; set; }

        public string HeaderImageKey { get; set; }

        public HorizontalAlignment HeaderTextAlign { get; set; }

        /// <summary>
        /// The aspect value of <paramref name="rowObject"/>; null when a part of the path is missing or null.
        /// </summary>
        internal object GetValue(object rowObject)
        {
            var value = rowObject;
            foreach (var name in (AspectName ?? string.Empty).Split('.'))
            {
                if (value == null || name.Length == 0)
                {
                    return null;
                }

                var type = value.GetType();
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property != null)
                {
                    value = property.GetValue(value);
                    continue;
                }

                var field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
                value = field?.GetValue(value);
            }

            return value;
        }

        /// <summary>
        /// The cell text of <paramref name="rowObject"/> in this column.
        /// </summary>
        internal string GetStringValue(object rowObject)
        {
            var value = GetValue(rowObject);
            return AspectToStringConverter != null ? AspectToStringConverter(value) : value?.ToString() ?? string.Empty;
        }
    }
}

using System.Windows;
using System.Windows.Media;

namespace RENMETIX.Milestone.Client.AlarmView.WPF
{
    /// <summary>
    /// Helpers for walking the WPF visual tree.
    /// </summary>
    public static class WPFUtils
    {
        /// <summary>
        /// Returns the first visual descendant of type T (depth-first), or null when there is none.
        /// </summary>
        public static T? FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T match)
                {
                    return match;
                }
                T? descendant = FindVisualChild<T>(child);
                if (descendant != null)
                {
                    return descendant;
                }
            }
            return null;
        }
    }
}

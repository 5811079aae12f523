/*
 * Extends Chart with an Events() method that returns a new ChartEvents wrapper on each call.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace System.Windows.Forms.DataVisualization.Charting {
	public static class EventsMixin {
        public static ChartEvents Events(this Chart @this) => new ChartEvents(@this);
	}
}

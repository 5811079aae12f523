using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ReactiveUI.Events.Winforms.Tests
{
    /// <summary>
    /// The <c>.Events()</c> observables over real WinForms controls: each raises while subscribed and stops once the
    /// subscription is disposed.
    /// </summary>
    public class EventsTests
    {
        /// <summary>As the plug-ins use it: a combo box's SelectedIndexChanged and a menu item's Click.</summary>
        [Fact]
        public void ComboBoxSelectionAndMenuItemClickFireUntilDisposed()
        {
            using (var combo = new ComboBox())
            using (var item = new ToolStripMenuItem("Verify"))
            {
                combo.Items.AddRange(new object[] { "one", "two", "three" });
                var selected = new List<int>();
                var clicks = 0;
                var selection = combo.Events().SelectedIndexChanged.Subscribe(_ => selected.Add(combo.SelectedIndex));
                var click = item.Events().Click.Subscribe(_ => clicks++);

                combo.SelectedIndex = 1;
                item.PerformClick();
                selection.Dispose();
                click.Dispose();
                combo.SelectedIndex = 2;
                item.PerformClick();

                Assert.Equal(new[] { 1 }, selected);
                Assert.Equal(1, clicks);
            }
        }

        /// <summary>
        /// A class renamed to its Rx name: its own streams read the label the constructor keeps, and the inherited
        /// Control streams read the one it passes to the base.
        /// </summary>
        [Fact]
        public void RenamedLabelEventsObserveTheLabelAndItsControlBase()
        {
            using (var label = new Label())
            {
                var raised = new List<string>();
                var events = label.Events();
                using (events.TextAlignChanged.Subscribe(_ => raised.Add("TextAlign")))
                using (events.EnabledChanged.Subscribe(_ => raised.Add("Enabled")))
                {
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.Enabled = false;
                }

                label.TextAlign = ContentAlignment.BottomRight;
                Assert.Equal(new[] { "TextAlign", "Enabled" }, raised);
            }
        }
    }
}

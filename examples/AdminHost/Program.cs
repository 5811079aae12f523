// Example host: does the VMS administration client's part for the admin-client plug-in, and no more.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RENMETIX.Milestone.ManagementPlugin;
using VideoOS.Platform;
using VideoOS.Platform.Admin;

namespace RENMETIX.AdminHost
{
    /// <summary>
    /// Loads the plug-in (Init) and shows its item node: the list of its items, Add (a dialog with
    /// buttonOK/buttonCancel around the add control, then CreateItem), the detail control of the
    /// selected item (FillUserControl), Save (ValidateAndSaveUserControl), Rename (SetItemName) and
    /// Delete (DeleteItem); it unloads the plug-in (Close) on exit. Items are kept in the VMS
    /// stand-in's folder (VMS_STANDIN_DIR).
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // Must come before any control is created, or the controls below would not use visual
            // styles.
            Application.EnableVisualStyles();

            // Registers the definition with EnvironmentManager and then calls Init; only the first
            // item node is shown, and its ItemManager serves every action below.
            var definition = new C3PluginDefinition();
            EnvironmentManager.Instance.AllPluginDefinitions.Add(definition);
            definition.Init();
            var node = definition.ItemNodes.First();
            var manager = node.ItemManager;

            var form = new Form { Text = $"Administration client (example host) - {definition.Name}", Size = new Size(1300, 850) };
            // DisplayMember names Item.Name, so the list shows each item by its name.
            var items = new ListBox { Dock = DockStyle.Fill, DisplayMember = nameof(Item.Name), Name = "items" };
            var name = new TextBox { Dock = DockStyle.Top, Name = "name" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
            var add = new Button { Text = "Add " + node.Name, AutoSize = true };
            var save = new Button { Text = "Save", Enabled = false, AutoSize = true };
            var rename = new Button { Text = "Rename", AutoSize = true };
            var delete = new Button { Text = "Delete", AutoSize = true };
            buttons.Controls.AddRange(new Control[] { add, save, rename, delete });
            var left = new Panel { Dock = DockStyle.Left, Width = 260 };
            left.Controls.AddRange(new Control[] { items, name, buttons });
            var detail = new Panel { Dock = DockStyle.Fill };
            // WinForms docks controls from the end of Controls backwards. With left added after
            // detail, left takes its 260 px first and detail fills the rest; the panel left orders
            // items, name and buttons in the same way.
            form.Controls.AddRange(new Control[] { detail, left });

            // Rebinds the list to a fresh GetItems result and selects the item with that ObjectId.
            // Guid.Empty, or an id no longer listed, selects nothing, because FirstOrDefault gives
            // null.
            void Reload(Guid selected)
            {
                items.DataSource = manager.GetItems();
                items.SelectedItem = items.Items.Cast<Item>().FirstOrDefault(i => i.FQID.ObjectId == selected);
            }

            // The plug-in tells of an edit in its detail control; the host then offers to save.
            manager.ConfigurationChangedByUser += (sender, e) => save.Enabled = true;

            items.SelectedIndexChanged += (sender, e) =>
            {
                // With no selection, FillUserControl is called with no item, and the name box and
                // Save are left as they are.
                if (!(items.SelectedItem is Item item))
                {
                    manager.FillUserControl();
                    return;
                }

                // The detail control is generated once, on the first selection, and reused for
                // every later item; FormClosed releases it only if it exists.
                if (detail.Controls.Count == 0)
                {
                    detail.Controls.Add(manager.GenerateDetailUserControl());
                }

                manager.FillUserControl(item);
                name.Text = manager.GetItemName();
                // Turned off after filling, so Save is offered only after a later edit or rename.
                save.Enabled = false;
            };

            add.Click += (sender, e) =>
            {
                var control = manager.GenerateAddUserControl(null, null);
                // Leaves a 40 px strip under the add control for OK and Cancel. For a control 400
                // px wide, OK sits at x 230 and Cancel at x 315, both 8 px below it.
                using (var dialog = new Form { Text = "Add " + node.Name, ClientSize = new Size(control.Width, control.Height + 40), StartPosition = FormStartPosition.CenterParent })
                {
                    var ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(control.Width - 170, control.Height + 8) };
                    var cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(control.Width - 85, control.Height + 8) };
                    dialog.Controls.AddRange(new Control[] { control, ok, cancel });
                    if (dialog.ShowDialog(form) == DialogResult.OK)
                    {
                        // Only OK creates an item, from the add control as it stands. Reload
                        // selects the new item, which fills the detail control; using disposes the
                        // dialog and the add control after CreateItem.
                        Reload(manager.CreateItem(null, null, control).FQID.ObjectId);
                    }
                }
            };

            save.Click += (sender, e) =>
            {
                // A failed validation leaves Save on, so the user can correct the input and try
                // again. On success, Reload reselects the current item so a new name shows in the
                // list.
                if (manager.ValidateAndSaveUserControl())
                {
                    save.Enabled = false;
                    Reload(manager.CurrentItem.FQID.ObjectId);
                }
            };

            rename.Click += (sender, e) =>
            {
                // Only sets the name on the manager; nothing is stored until Save.
                manager.SetItemName(name.Text);
                save.Enabled = true;
            };

            delete.Click += (sender, e) =>
            {
                if (items.SelectedItem is Item item)
                {
                    manager.DeleteItem(item);
                    // After deleting, nothing is selected.
                    Reload(Guid.Empty);
                }
            };

            form.Load += (sender, e) => Reload(Guid.Empty);
            form.FormClosed += (sender, e) =>
            {
                // ReleaseUserControl is called only if the detail control was generated; Close
                // runs last.
                if (detail.Controls.Count > 0)
                {
                    manager.ReleaseUserControl();
                }

                definition.Close();
            };

            Application.Run(form);
        }
    }
}

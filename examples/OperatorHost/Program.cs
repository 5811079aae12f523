// Example host: does the VMS operator client's part for the operator-client plug-in, and no more.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RENMETIX.Milestone.ClientPlugin;

namespace RENMETIX.OperatorHost
{
    /// <summary>
    /// Loads the plug-in (Init), shows its side panel beside its workspace, whose cells hold the
    /// controls of the workspace's view items, and unloads the plug-in (Close) on exit. The server
    /// items come from the VMS stand-in's folder (VMS_STANDIN_DIR), where the admin-client host saves them.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();

            var definition = new C3SmartClientPluginDefinition();
            definition.Init();

            var workspace = definition.WorkSpacePlugins.First();
            var sidePanel = definition.SidePanelPlugins.First();
            workspace.Init();
            sidePanel.Init();

            var form = new Form
            {
                Text = $"Operator client (example host) - {definition.Name} - {workspace.Name}",
                Size = new Size(1200, 700)
            };

            // The layout's rectangles lie on a 1000 x 1000 grid over the workspace area.
            var area = new Panel { Dock = DockStyle.Fill };
            var cells = workspace.ViewLayout
                .Zip(workspace.ViewItemPlugins, (rectangle, plugin) => (rectangle, control: (Control)plugin.GenerateViewItemManager().GenerateViewItemUserControl()))
                .ToList();
            cells.ForEach(cell => area.Controls.Add(cell.control));
            area.Resize += (sender, e) => cells.ForEach(cell => cell.control.Bounds = new Rectangle(
                cell.rectangle.X * area.Width / 1000,
                cell.rectangle.Y * area.Height / 1000,
                cell.rectangle.Width * area.Width / 1000,
                cell.rectangle.Height * area.Height / 1000));

            var panel = sidePanel.GenerateUserControl();
            panel.Dock = DockStyle.Left;
            panel.Width = 320;

            form.Controls.Add(area);
            form.Controls.Add(panel);
            form.FormClosed += (sender, e) =>
            {
                sidePanel.Close();
                workspace.Close();
                definition.Close();
            };

            Application.Run(form);
        }
    }
}

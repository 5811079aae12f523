// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: workspaces and side panels
// of the operator client.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// A workspace tab of the operator client: a layout (rectangles on a 1000 x 1000 grid) and the view item plug-in
    /// shown in each cell, in the same order.
    /// </summary>
    public abstract class WorkSpacePlugin
    {
        public abstract Guid Id { get; }

        public abstract string Name { get; }

        public virtual Rectangle[] ViewLayout => new Rectangle[0];

        public virtual List<ViewItemPlugin> ViewItemPlugins => new List<ViewItemPlugin>();

        public abstract void Init();

        public abstract void Close();
    }

    /// <summary>
    /// A panel the operator client shows beside the views.
    /// </summary>
    public abstract class SidePanelPlugin
    {
        public abstract Guid Id { get; }

        public abstract string Name { get; }

        public abstract SidePanelUserControl GenerateUserControl();

        public abstract void Init();

        public abstract void Close();
    }

    /// <summary>
    /// Base of a side panel's WinForms control.
    /// </summary>
    public class SidePanelUserControl : System.Windows.Forms.UserControl
    {
    }
}

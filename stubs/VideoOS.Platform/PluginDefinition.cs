// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the base class of a plug-in.
using System;
using System.Collections.Generic;
#if WPF
using System.Collections.ObjectModel;
#endif
using VideoOS.Platform.Admin;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;

namespace VideoOS.Platform
{
    /// <summary>
    /// What a plug-in tells the host: who it is, and the parts it adds to each client. The host calls Init after
    /// creating it and Close before it unloads.
    /// </summary>
    public abstract class PluginDefinition
    {
        public abstract Guid Id { get; }

        public abstract string Name { get; }

        public abstract System.Drawing.Image Icon { get; }

        public abstract string VersionString { get; }

        public abstract string Manufacturer { get; }

        public virtual List<BackgroundPlugin> BackgroundPlugins => new List<BackgroundPlugin>();

        public virtual List<ViewItemPlugin> ViewItemPlugins => new List<ViewItemPlugin>();

#if WPF
        public virtual Collection<SettingsPanelPlugin> SettingsPanelPlugins => new Collection<SettingsPanelPlugin>();
#endif

        public virtual List<WorkSpacePlugin> WorkSpacePlugins => new List<WorkSpacePlugin>();

        public virtual List<SidePanelPlugin> SidePanelPlugins => new List<SidePanelPlugin>();

        /// <summary>
        /// The item kinds the plug-in adds to the administration client's tree.
        /// </summary>
        public virtual List<ItemNode> ItemNodes => new List<ItemNode>();

        public virtual AdminPlacementHint AdminPlacementHint => AdminPlacementHint.ServerRoot;

        /// <summary>
        /// The plug-in's own options page, or null when it has none.
        /// </summary>
        public virtual System.Windows.Forms.UserControl GenerateUserControl()
        {
            return null;
        }

        public abstract void Init();

        public abstract void Close();
    }

    /// <summary>
    /// The host programs a background plug-in can run in.
    /// </summary>
    public enum EnvironmentType
    {
        SmartClient
    }
}

namespace RENMETIX.Milestone.ClientPlugin.Client
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using VideoOS.Platform.Client;

    /// <summary>
    /// The RENMETIX workspace tab of the operator client: one cell that fills the tab and holds
    /// the web view item.
    /// </summary>
    public class C3WorkspacePlugin : WorkSpacePlugin
    {
        private readonly List<ViewItemPlugin> viewItemPlugins = new List<ViewItemPlugin> { new C3WebViewPlugin() };

        public override Guid Id => C3SmartClientPluginDefinition.C3WorkSpacePluginId;

        public override string Name => "RENMETIX";

        public override Rectangle[] ViewLayout => new[] { new Rectangle(0, 0, 1000, 1000) };

        public override List<ViewItemPlugin> ViewItemPlugins => viewItemPlugins;

        public override void Init()
        {
            viewItemPlugins.ForEach(x => x.Init());
        }

        public override void Close()
        {
            viewItemPlugins.ForEach(x => x.Close());
        }
    }
}

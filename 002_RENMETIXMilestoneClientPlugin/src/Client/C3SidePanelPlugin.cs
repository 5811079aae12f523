namespace RENMETIX.Milestone.ClientPlugin.Client
{
    using System;

    using RENMETIX.Milestone.ClientPlugin.Views;

    using VideoOS.Platform.Client;

    /// <summary>
    /// The RENMETIX side panel: the configured C3 servers and the CountVis views to choose from.
    /// </summary>
    public class C3SidePanelPlugin : SidePanelPlugin
    {
        public override Guid Id => C3SmartClientPluginDefinition.C3SidePanelPluginId;

        public override string Name => "RENMETIX";

        public override SidePanelUserControl GenerateUserControl()
        {
            return new ServerListView();
        }

        public override void Init()
        {
        }

        public override void Close()
        {
        }
    }
}

namespace RENMETIX.Milestone.ClientPlugin.Client
{
    using System;
    using System.Drawing;

    using VideoOS.Platform.Client;

    /// <summary>
    /// The RENMETIX web view item, which the operator can place in any view.
    /// </summary>
    public class C3WebViewPlugin : ViewItemPlugin
    {
        public override Guid Id => C3SmartClientPluginDefinition.C3WebViewPluginId;

        public override string Name => "RENMETIX Web View";

        public override Image Icon => Properties.Resources.C3IconBlue;

        public override ViewItemManager GenerateViewItemManager()
        {
            return new C3WebViewItemManager();
        }
    }
}

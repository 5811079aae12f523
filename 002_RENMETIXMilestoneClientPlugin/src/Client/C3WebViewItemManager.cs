namespace RENMETIX.Milestone.ClientPlugin.Client
{
    using RENMETIX.Milestone.ClientPlugin.Views;

    using VideoOS.Platform.Client;

    /// <summary>
    /// One placed web view item. It shows the whole web client of the server chosen in the side
    /// panel, at the CountVis view chosen there.
    /// </summary>
    public class C3WebViewItemManager : ViewItemManager
    {
        public C3WebViewItemManager()
            : base("C3WebViewItemManager")
        {
        }

        public override ViewItemUserControl GenerateViewItemUserControl()
        {
            return new C3WebView(true, "", false);
        }
    }
}

namespace RENMETIX.Milestone.ClientPlugin.ViewModel.Enums
{
    /// <summary>
    /// A CountVis view as an item of the side panel's combo box, which shows DisplayName, and as
    /// the message that tells the web views which view was chosen.
    /// </summary>
    public class CountVisViewWrapper
    {
        public CountVisView View { get; set; }

        public string DisplayName => View.ToString();

        /// <summary>
        /// The page of this view, relative to the server's address.
        /// </summary>
        public string Page => "countvis/" + View.ToString().ToLowerInvariant();
    }
}

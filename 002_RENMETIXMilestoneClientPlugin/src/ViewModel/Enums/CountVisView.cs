namespace RENMETIX.Milestone.ClientPlugin.ViewModel.Enums
{
    /// <summary>
    /// The CountVis pages of the web client that the side panel offers. Each is shown at
    /// "countvis/{name in lower case}" on the chosen server.
    /// </summary>
    public enum CountVisView
    {
        Overview,
        Live,
        Statistics
    }
}

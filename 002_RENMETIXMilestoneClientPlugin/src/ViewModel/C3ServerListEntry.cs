namespace RENMETIX.Milestone.ClientPlugin.ViewModel
{
    /// <summary>
    /// One configured C3 server as the side panel lists it and as it is broadcast when chosen.
    /// </summary>
    public class C3ServerListEntry
    {
        public string Name { get; set; }

        /// <summary>
        /// The server's address with its scheme, e.g. "http://server01", without the port.
        /// </summary>
        public string Host { get; set; }

        public string Port { get; set; }

        public string APIToken { get; set; }
    }
}

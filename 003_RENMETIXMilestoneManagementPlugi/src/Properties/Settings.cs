namespace RENMETIX.Milestone.ManagementPlugin.Properties
{
    /// <summary>
    /// Settings of the admin plug-in, read as static members (e.g. Settings.PluginDisplayName). All
    /// values are strings; the readers parse the numbers and fall back to their own defaults.
    /// </summary>
    internal static class Settings
    {
        /// <summary>
        /// Name of the plug-in shown by the admin client.
        /// </summary>
        public static string PluginDisplayName => "RENMETIX C3";

        /// <summary>
        /// Interval of the channel status refresh, in milliseconds.
        /// </summary>
        public static string StatusRefreshUpdateInterval => "10000";

        /// <summary>
        /// Host of the node that is set up when the platform has none.
        /// </summary>
        public static string AutoNodeDefaultHost => "localhost";

        /// <summary>
        /// Port of the node that is set up when the platform has none.
        /// </summary>
        public static string AutoNodeDefaultPort => "44445";

        /// <summary>
        /// Name of the node that is set up when the platform has none.
        /// </summary>
        public static string AutoNodeDefaultName => "Auto Node";

        /// <summary>
        /// Name of the VMS interface created on the platform; the server name is appended.
        /// </summary>
        public static string InterfaceDefaultName => "VMS Interface";
    }
}

namespace RENMETIX.Milestone.ManagementPlugin.Models
{
    /// <summary>
    /// State of the selected server after its checks. Both initialized states let the channel list
    /// show the channels.
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// Login, node and VMS interface checks passed.
        /// </summary>
        Initialized,

        /// <summary>
        /// Login and node checks passed, but the VMS interface check did not.
        /// </summary>
        InitializedButDisabled,

        /// <summary>
        /// The login or node check failed, so nothing could be loaded.
        /// </summary>
        NotInitialized
    }
}

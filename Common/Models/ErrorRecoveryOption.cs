namespace RENMETIX.Milestone.Common.Models
{
    /// <summary>
    /// The user's answer when creating or updating a server configuration failed: RETRY saves the
    /// configuration anyway, CANCEL drops it.
    /// </summary>
    public enum ErrorRecoveryOption
    {
        RETRY,
        CANCEL
    }
}

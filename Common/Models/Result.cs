namespace RENMETIX.Milestone.Common.Models
{
    /// <summary>
    /// Outcome of one connection check. OK is the default value, so a new result counts as OK
    /// until a check sets something else.
    /// </summary>
    public enum Result
    {
        OK = 0,
        Error,
        Unauthorized,
        Unavailable,
        NodeNotSelected,
        NodeNotFound,
        NodeOffline,
        InterfaceNotSelected,
        InterfaceNotFound,
        InterfaceWrongType,
        InterfaceOffline
    }
}

using System;

namespace RENMETIX.Milestone.Common
{
    /// <summary>
    /// Ids under which the plug-ins store and find the RENMETIX server items in the VMS. The
    /// operator-client and alarm plug-ins read the items the admin plug-in saves, so these values
    /// must never change.
    /// </summary>
    public static class MilestoneGuids
    {
        /// <summary>
        /// Plug-in id of the admin-client plug-in; the server items are stored under it.
        /// </summary>
        public static readonly Guid C3ManagementPluginId = new Guid("c15f6643-bf17-4a0e-9cdd-74ed895a73a5");

        /// <summary>
        /// Kind of a RENMETIX server item.
        /// </summary>
        public static readonly Guid C3ServerKind = new Guid("c28a130d-5df6-41a1-b8d3-c846ca11e798");
    }
}

using System.Collections.Generic;
using System.Linq;
using RENMETIX.RestAPI.Channels;

namespace RENMETIX.Milestone.ManagementPlugin.Models
{
    /// <summary>
    /// What the status checks found for the selected server: the three check results and the nodes
    /// and channels loaded from the platform (empty when the login or node check failed).
    /// </summary>
    public class LoadResult
    {
        public TestResult Login { get; set; } = new TestResult();

        public TestResult Node { get; set; } = new TestResult();

        public TestResult Interface { get; set; } = new TestResult();

        public List<RENMETIX.RestAPI.Nodes.Node> Nodes { get; set; } = new List<RENMETIX.RestAPI.Nodes.Node>();

        public IEnumerable<Channel> Channels { get; set; } = Enumerable.Empty<Channel>();

        /// <summary>
        /// Initialized when all checks passed, InitializedButDisabled when only the VMS interface
        /// check failed, NotInitialized otherwise.
        /// </summary>
        public Status GetStatus()
        {
            if (!Login.IsOK || !Node.IsOK)
            {
                return Status.NotInitialized;
            }

            return Interface.IsOK ? Status.Initialized : Status.InitializedButDisabled;
        }
    }
}

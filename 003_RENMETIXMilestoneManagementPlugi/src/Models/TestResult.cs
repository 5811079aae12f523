using RENMETIX.Milestone.Common.Models;

namespace RENMETIX.Milestone.ManagementPlugin.Models
{
    /// <summary>
    /// Outcome of one connection check (login, node or interface). IsOK is set only by a check that
    /// passed; Result and Message tell why one did not.
    /// </summary>
    public class TestResult
    {
        public bool IsOK { get; set; }

        public Result Result { get; set; } = Result.OK;

        public string Message { get; set; } = string.Empty;
    }
}

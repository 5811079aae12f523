/*
 * Contract that returns a list of NodeStatus entries in a single call without parameters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Status
{
    public interface IStatusAPI
    {
        Task<List<NodeStatus>> GetAsync();
    }
}

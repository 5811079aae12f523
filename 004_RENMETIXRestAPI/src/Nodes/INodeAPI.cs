/*
 * Declares create, get, update, delete and list calls for Node. It also has DetectNodes, which
 * returns a NodeDetectionResult and has no Async suffix.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Nodes
{
    public interface INodeAPI
    {
        Task<Node> CreateAsync(Node node);
        Task<Node> GetAsync(int id);
        Task<Node> UpdateAsync(int id, Node node);
        Task<Node> DeleteAsync(int id);
        Task<List<Node>> ListAsync();

		Task<NodeDetectionResult> DetectNodes();
    }
}

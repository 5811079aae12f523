using RENMETIX.RestAPI.Base;
using RestSharp;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Nodes
{
    /// <summary>
    /// REST access to "nodes", plus the node search.
    /// </summary>
    public sealed class NodeAPI : C3APIConsumer<Node>, INodeAPI
    {
        #region Private Fields

        private const string apiPath = "nodes";

        #endregion

        #region Constructors

        internal NodeAPI(C3ConnectionConfiguration config) : base(apiPath, config)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Requests a detection on the Belletra System. This routine does NOT
        /// create any new Core entry it solely provides information.
        /// </summary>
        /// <returns>
        /// NodeDetectionResult.
        /// </returns>
        public async Task<NodeDetectionResult> DetectNodes()
        {
            // Only reads search results; it does not register any node.
            IRestRequest request = CreateRequest("nodes/detect");
            // The token is never cancelled, so the call waits until RestSharp finishes or times
            // out, and failures are not turned into exceptions here.
            IRestResponse<NodeDetectionResult> response = await restClient.ExecuteTaskAsync<NodeDetectionResult>(request, new CancellationTokenSource().Token).ConfigureAwait(false);
            return response.Data;
        }

        #endregion

    }
}

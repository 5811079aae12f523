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
            // out; a failure is thrown as a C3Exception, as in the other calls.
            IRestResponse<NodeDetectionResult> response = await restClient.ExecuteTaskAsync<NodeDetectionResult>(request, new CancellationTokenSource().Token).ConfigureAwait(false);
            if (!response.IsSuccessful)
            {
                throw Errors.C3Exception.CreateException(request.Resource, response);
            }
            return response.Data;
        }

        #endregion

    }
}

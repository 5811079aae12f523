/*
 * Reads the status of every node from system/status and returns it as a list. The body is a JSON
 * object keyed by node id, so it is read as a dictionary. Each key is parsed into
 * NodeStatus.NodeId, which JSON reading otherwise ignores.
 */
using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Errors;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Status
{
    public sealed class StatusAPI : C3APIConsumer<NodeStatus>, IStatusAPI
    {
        #region Private Fields

        private const string apiPath = "system/status";

        #endregion

        #region Constructors

        internal StatusAPI(C3ConnectionConfiguration config) : base(apiPath, config)
        {
        }
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Retreives the <see cref="NodeStatus"/> for every configured node.
        /// </summary>
        /// <returns></returns>
        public async Task<List<NodeStatus>> GetAsync()
        {
            IRestRequest request = CreateRequest(apiPath);
            IRestResponse<Dictionary<string, NodeStatus>> response =  await restClient.ExecuteTaskAsync<Dictionary<string, NodeStatus>>(request, new CancellationTokenSource().Token).ConfigureAwait(false);
            if (!response.IsSuccessful)
            {
                // An unsuccessful response is thrown as a C3Exception before Data is touched.
                throw C3Exception.CreateException(request.Resource, response);
            }
            List <NodeStatus> resultList = new List<NodeStatus>();
            response.Data.Keys.ToList().ForEach(key =>
            {
                NodeStatus nodeStatus = response.Data[key];
                // Example: {"3":{...},"7":{...}} gives two entries with NodeId 3 and 7. A key that
                // is not an int makes int.Parse throw FormatException.
                nodeStatus.NodeId = int.Parse(key);
                resultList.Add(nodeStatus);
            });
            return resultList;
        }
        #endregion
    }
}

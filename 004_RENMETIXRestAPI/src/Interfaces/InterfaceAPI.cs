/*
 * Sends an Interface definition to the test endpoint for its kind and reports success, turning any
 * unsuccessful response into a C3Exception.
 */
using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Errors;
using RestSharp;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Interfaces
{
    public sealed class InterfaceAPI : C3APIConsumer<Interface>, IInterfaceAPI
    {
        #region Private Fields

        private const string apiPath = "interfaces";

        #endregion

        #region Constructors

        internal InterfaceAPI(C3ConnectionConfiguration config) : base(apiPath, config)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Tests the specified interface.
        /// </summary>
        /// <param name="interface_">The interface.</param>
        /// <returns></returns>
        public async Task<bool> Test(Interface interface_)
        {
            // The kind name is lower-cased into the path, so InterfaceKind.Milestone gives
            // interfaces/test/milestone. A null argument fails here with a NullReferenceException
            // before any request is sent.
            IRestRequest request = CreateRequest($"interfaces/test/{interface_.InterfaceType.ToString().ToLower()}", Method.POST, interface_);
            IRestResponse response = await restClient.ExecuteTaskAsync(request, new CancellationTokenSource().Token).ConfigureAwait(false);
            if (response.IsSuccessful)
            {
                return true;
            }
            // Test never returns false: an unsuccessful response is thrown with the same resource
            // path in the message.
            throw C3Exception.CreateException($"interfaces/test/{interface_.InterfaceType.ToString().ToLower()}", response);
        }

        #endregion


    }
}

/*
 * Wraps one REST resource of type T in create, get, update, delete and list calls sent through a
 * RestSharp client. Each call first builds a request with CreateRequest. That sets the versioned
 * path, timeout, serializer and content type, and adds a bearer token on every path except the
 * login one. The request then goes to one of the GetResponse methods, which returns the response
 * or throws a C3Exception built from the resource path and the response.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.Serialization;
using RestSharp;

namespace RENMETIX.RestAPI.Base
{
    /// <summary>
    /// T must have a parameterless constructor, and subclasses pass in the resource path and
    /// connection settings.
    /// </summary>
    public abstract class C3APIConsumer<T> where T : new()
    {
        /// <summary>
        /// Prepended to every resource, so apiPath and the login path are given without this
        /// version prefix.
        /// </summary>
        private const string apiBasePath = "api/1.0/";
        private readonly string apiPath;
        /// <summary>
        /// Per-request timeout in milliseconds, which is 100 seconds.
        /// </summary>
        private const int timeout = 100000;
        private readonly C3ConnectionConfiguration connectionConfig;
        private readonly JsonSerializer serializer;


        /// <summary>
        /// Protected so subclasses can send their own requests through the same configured client
        /// and handlers.
        /// </summary>
        protected readonly RestClient restClient;

        protected C3APIConsumer(string apiPath, C3ConnectionConfiguration config)
        {
            this.apiPath = apiPath;
            connectionConfig = config;
            serializer = new JsonSerializer();

            // The base URL is the host and port joined with a colon, and CreateRequest rebuilds it
            // each time.
            restClient = new RestClient
            {
                BaseUrl = new Uri($"{config.Host}:{config.Port}")
            };

            // JSON responses are deserialized with the same serializer that requests use for their
            // bodies.
            restClient.AddHandler("application/json", serializer);
			// A server certificate is accepted only when the TLS check reports no policy errors.
			restClient.RemoteCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
        }

        public virtual async System.Threading.Tasks.Task<T> CreateAsync(T c3object)
        {
            var response = await GetResponseAsync(CreateRequest(apiPath, Method.POST, c3object)).ConfigureAwait(false);
            return response.Data;
        }

        public virtual async System.Threading.Tasks.Task<T> GetAsync(int id)
        {
            // Example: GetAsync(5) sends GET to api/1.0/ followed by apiPath, then /5, and returns
            // the body deserialized as T.
            var response = await GetResponseAsync(CreateRequest($"{apiPath}/{id}", Method.GET)).ConfigureAwait(false);
            return response.Data;
        }

        public virtual async System.Threading.Tasks.Task<T> UpdateAsync(int id, T c3Object)
        {
            var response = await GetResponseAsync(CreateRequest($"{apiPath}/{id}", Method.PUT, c3Object)).ConfigureAwait(false);
            return response.Data;
        }

        public virtual async System.Threading.Tasks.Task<T> DeleteAsync(int id)
        {
            var response = await GetResponseAsync(CreateRequest($"{apiPath}/{id}", Method.DELETE)).ConfigureAwait(false);
            return response.Data;
        }

        /// <summary>
        /// Uses the same path as CreateAsync but with GET, and reads the body as a list of T.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<List<T>> ListAsync()
        {
            var response = await GetMultiResponseAsync(CreateRequest(apiPath, Method.GET)).ConfigureAwait(false);
            return response.Data;
        }

        /// <summary>
        /// A response that is not successful is never returned; it is turned into a C3Exception
        /// carrying the full prefixed resource path.
        /// </summary>
        protected async System.Threading.Tasks.Task<IRestResponse<T>> GetResponseAsync(IRestRequest request)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            var response = await restClient.ExecuteTaskAsync<T>(request, cancellationTokenSource.Token).ConfigureAwait(false);
            if (response.IsSuccessful)
                return response;
            throw Errors.C3Exception.CreateException(request.Resource, response);
        }

        /// <summary>
        /// Public variant that reads the body as a string, for endpoints whose reply is not a T.
        /// </summary>
        public async System.Threading.Tasks.Task<string> GetSimpleStringResponseAsync(IRestRequest request)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            var response = await restClient.ExecuteTaskAsync<string>(request, cancellationTokenSource.Token).ConfigureAwait(false);
            if (response.IsSuccessful)
                return response.Data;
            throw Errors.C3Exception.CreateException(request.Resource, response);
        }

        /// <summary>
        /// Used by ListAsync and by any endpoint that returns a JSON array of T.
        /// </summary>
        protected async System.Threading.Tasks.Task<IRestResponse<List<T>>> GetMultiResponseAsync(IRestRequest request)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            var response = await restClient.ExecuteTaskAsync<List<T>>(request, cancellationTokenSource.Token).ConfigureAwait(false);
            if (response.IsSuccessful)
                return response;
            throw Errors.C3Exception.CreateException(request.Resource, response);
        }

        /// <summary>
        /// contentType only sets the Content-Type header, and no body is attached here.
        /// </summary>
        protected IRestRequest CreateRequest(string resource, Method method = Method.GET, string contentType = "application/json")
        {
            // The base URL is reset from connectionConfig each time a request is built.
            restClient.BaseUrl = new Uri($"{connectionConfig.Host}:{connectionConfig.Port}");
            var request = new RestRequest
            {
                Resource = apiBasePath + resource,
                Method = method,
                JsonSerializer = serializer,
                Timeout = timeout
            };

            // The check uses the resource before the version prefix, so only that exact path goes
            // out without a token.
            if (resource != "auth/login")
               request.AddHeader("Authorization", $"Bearer {connectionConfig.APIToken}");

            request.AddHeader("Content-Type", contentType);
            return request;
        }

        protected IRestRequest CreateRequest(string resource, Method method, T jsonBody)
        {
            // Adds T as a JSON body to a request built with the JSON content type, and create and
            // update use it.
            return CreateRequest(resource, method, "application/json").AddJsonBody(jsonBody);
        }
    }
}

/*
 * Logs in through auth/login and checks a session through auth/test. LoginAsync hands the
 * LoginData to the base CreateAsync and returns what it yields. IsLoggedInAsync sends its own
 * request and turns any unsuccessful response into a C3Exception.
 */
using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Errors;
using RENMETIX.RestAPI.Status;
using RestSharp;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Login
{
    public sealed class LoginAPI : C3APIConsumer<LoginData>, ILoginAPI
    {
        #region Private Fields

        private const string apiPath = "auth/login";

        #endregion

        #region Constructors

        internal LoginAPI(C3ConnectionConfiguration config) : base(apiPath, config)
        {
        }        

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Logs in to the Belletra Platform and return access credentials.
        /// </summary>
        /// <param name="loginData">The login data.</param>
        /// <returns></returns>
        public async Task<LoginData> LoginAsync(LoginData loginData)
        {
            return await CreateAsync(loginData).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns true on any successful response, whatever bool the body holds, and otherwise
        /// throws, so it never returns false. The resource named in the exception is
        /// request.Resource, here auth/test.
        /// </summary>
        public async Task<bool> IsLoggedInAsync()
        {
            IRestRequest request = CreateRequest("auth/test");
            IRestResponse<bool> response = await restClient.ExecuteTaskAsync<bool>(request, new CancellationTokenSource().Token).ConfigureAwait(false);
            if (response.IsSuccessful)
            {
                return true;
            }
            throw C3Exception.CreateException(request.Resource, response);
        }

        #endregion
    }
}

/*
 * Fetches the raw image of one person from facevis/persons/{personId}/image, going straight to
 * restClient and returning the response bytes, in the same way FaceAPI does for faces.
 */
using RENMETIX.RestAPI.Base;
using RestSharp;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Facevis.Persons
{
    public class PersonAPI : C3APIConsumer<C3Object>, IPersonAPI
    {
        #region Private Fields

        private const string apiPath = "facevis/persons";

        #endregion

        #region Public Methods

        public PersonAPI(C3ConnectionConfiguration config) : base(apiPath, config)
        {
        }

        public async Task<byte[]>   GetPersonImageAsync(Guid personId)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            IRestRequest request = CreateRequest($"{apiPath}/{personId}/image", Method.GET, "image/jpeg");
            IRestResponse response = await restClient.ExecuteTaskAsync(request, cancellationTokenSource.Token).ConfigureAwait(false);

            // The status code is not checked, so no C3Exception is raised here and a failed call
            // returns whatever body bytes the server sent.
            return response.RawBytes;
        }

        #endregion
    }
}

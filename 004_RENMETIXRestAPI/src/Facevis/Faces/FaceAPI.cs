/*
 * Fetches the raw image of one face from facevis/faces/{faceId}/image. The request goes straight
 * to restClient rather than through a typed helper, and the bytes are returned as received.
 */
using RENMETIX.RestAPI.Base;
using RestSharp;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Facevis.Faces
{
    public class FaceAPI : C3APIConsumer<C3Object>, IFaceAPI
    {
        #region Private Fields

        private const string apiPath = "facevis/faces";

        #endregion

        #region Public Methods

        public FaceAPI(C3ConnectionConfiguration config) : base(apiPath, config)
        {
        }

        public async Task<byte[]> GetFaceImageAsync(Guid faceId)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            IRestRequest request = CreateRequest($"{apiPath}/{faceId}/image", Method.GET, "image/jpeg");
            IRestResponse response = await restClient.ExecuteTaskAsync(request, cancellationTokenSource.Token).ConfigureAwait(false);

            // RawBytes is returned whatever the status code; no C3Exception is raised here, so a
            // failed call hands back whatever body the server sent.
            return response.RawBytes;
        }

        #endregion
    }
}

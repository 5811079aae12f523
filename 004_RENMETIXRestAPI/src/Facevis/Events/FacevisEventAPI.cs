/*
 * Reads a single FacevisEvent from facevis/events/{id}, building the request and typed response
 * through the C3APIConsumer helpers and returning the deserialized Data.
 */
using RENMETIX.RestAPI.Base;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Facevis.Events
{
    public class FacevisEventAPI : C3APIConsumer<FacevisEvent>, IFacevisEventAPI
    {

        #region Private Fields

        private const string apiPath = "facevis/events";
        #endregion

        #region Constructors

        public FacevisEventAPI(C3ConnectionConfiguration config) : base(apiPath, config)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// The Guid is written in its default hyphenated form, as in
        /// facevis/events/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
        /// </summary>
        public async Task<FacevisEvent>   GetAsync(Guid alarmId)
        {
            IRestRequest request        = CreateRequest($"{apiPath}/{alarmId}");
            IRestResponse<FacevisEvent> result = await GetResponseAsync(request).ConfigureAwait(false);
            return result.Data;
        }
        #endregion

    }
}

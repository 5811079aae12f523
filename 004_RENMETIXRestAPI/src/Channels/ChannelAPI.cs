using RENMETIX.RestAPI.Base;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// REST access to "channels"; single reads and lists always ask the server to include alerts.
    /// </summary>
    public sealed class ChannelAPI : C3APIConsumer<Channel>, IChannelAPI
    {

        #region Private Fields

        private const string apiPath = "channels";

        #endregion

        #region Constructors

        internal ChannelAPI(C3ConnectionConfiguration config) : base(apiPath, config)
        {
        }

        #endregion

        #region Interface Implementation        

        /// <summary>
        /// Update the specified channel by id on the Belletra platform.
        /// This method will return the updated channel.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="channel">The channel.</param>
        /// <returns></returns>
        public async override Task<Channel> UpdateAsync(int id, Channel channel)
        {
            // Sends the channel to "channels/{id}" with PUT and returns the server's version of
            // it.
            IRestRequest request = CreateRequest($"{apiPath}/{id}", Method.PUT, channel);
            IRestResponse<Channel> response = await GetResponseAsync(request).ConfigureAwait(false);
            return response.Data;
        }

        /// <summary>
        /// Retreive a specific channel information
        /// </summary>
        /// <param name="id">The rest id of the object on RENMETIX.AI</param>
        /// <returns>
        /// The Channel with the base information.
        /// </returns>
        public async override Task<Channel> GetAsync(int id)
        {
            // "alerts=true" makes the server include the channel's alert list; without it Alerts
            // would stay unset.
            IRestRequest request = CreateRequest($"{apiPath}/{id}?alerts=true");
            IRestResponse<Channel> response = await GetResponseAsync(request).ConfigureAwait(false);
            return response.Data;
        }

        /// <summary>
        /// Retreives all channels that currently configured on the target RENMETIX.AI platform globally
        /// </summary>        
        /// <returns>
        /// All channels that exist on the platform.
        /// </returns>
        public async override Task<List<Channel>> ListAsync()
        {
            // The list is read into the base Channel type; JsonSubtypes builds each entry as the
            // subtype named by its "product" value.
            IRestRequest request = CreateRequest($"{apiPath}?alerts=true");
            IRestResponse<List<Channel>> response = await GetMultiResponseAsync(request).ConfigureAwait(false);
            return response.Data;
        }
        #endregion

    }
}

/*
 * Declares create, get, update, delete and list calls for Channel, with the same signatures
 * C3APIConsumer<Channel> provides.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Channels
{
    public interface IChannelAPI
    {
        Task<Channel> CreateAsync(Channel channel);
        Task<Channel> GetAsync(int id);
        Task<Channel> UpdateAsync(int id, Channel channel);
        Task<Channel> DeleteAsync(int id);
        Task<List<Channel>> ListAsync();
    }
}

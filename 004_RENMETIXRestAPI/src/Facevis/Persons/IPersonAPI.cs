/*
 * Contract for fetching a person image as raw bytes by the person Guid.
 */
using System;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Facevis.Persons
{
    public interface IPersonAPI
    {
        Task<byte[]> GetPersonImageAsync(Guid personId);
    }
}

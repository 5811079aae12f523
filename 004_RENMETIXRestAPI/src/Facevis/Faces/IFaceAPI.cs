/*
 * Contract for fetching a face image as raw bytes by the face Guid.
 */
using System;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Facevis.Faces
{
    public interface IFaceAPI
    {
        Task<byte[]> GetFaceImageAsync(Guid faceId);
    }
}

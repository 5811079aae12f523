/*
 * Contract for fetching one FacevisEvent by the Guid of its alarm.
 */
using System;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Facevis.Events
{
    public interface IFacevisEventAPI
    {
        Task<FacevisEvent> GetAsync(Guid alarmId);
    }
}

/*
 * Groups the three facevis clients (events, faces, persons) behind one object; each is created
 * once here from the same C3ConnectionConfiguration and exposed read-only.
 */
using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Facevis.Events;
using RENMETIX.RestAPI.Facevis.Faces;
using RENMETIX.RestAPI.Facevis.Persons;

namespace RENMETIX.RestAPI.Facevis
{
    public class FacevisProxy
    {

        #region Constructors

        public FacevisProxy(C3ConnectionConfiguration config)
        {
            Events = new FacevisEventAPI(config);
            Faces = new FaceAPI(config);
            Persons = new PersonAPI(config);
        }

        #endregion

        #region Properties

        public IFacevisEventAPI Events { get; }
        public IFaceAPI         Faces { get; }
        public IPersonAPI       Persons { get; }

        #endregion

    }
}

/*
 * An empty class whose only member is a public parameterless constructor.
 */
namespace RENMETIX.RestAPI.Base
{
    public class C3Object
    {
        public C3Object()
        {
        }
    }
}

/*
 * Declares an empty class that holds no members and creates nothing.
 */
namespace RENMETIX.RestAPI.ObjectFactory
{
    public class StandardDefaultsFactory
    {
    }
}

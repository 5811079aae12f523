/*
 * LoginAsync sends and returns LoginData, and IsLoggedInAsync reports the login state as a bool.
 */
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Login
{
    public interface ILoginAPI
    {
        Task<LoginData> LoginAsync(LoginData loginData);
        Task<bool> IsLoggedInAsync();
    }
}

/*
 * Declares create, get, update, delete and list calls for Interface records. It also has Test,
 * which takes an Interface and returns a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENMETIX.RestAPI.Interfaces
{
    public interface IInterfaceAPI
    {
        Task<Interface> CreateAsync(Interface interface_);
        Task<Interface> GetAsync(int id);
        Task<Interface> UpdateAsync(int id, Interface interface_);
        Task<Interface> DeleteAsync(int id);
        Task<List<Interface>> ListAsync();
        Task<bool> Test(Interface interface_);
    }
}

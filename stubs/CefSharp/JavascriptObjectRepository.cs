// Stand-in for CefSharp (objects bound into page scripts), written from the project's callers.
using System.Collections.Generic;

namespace CefSharp
{
    /// <summary>
    /// .NET objects that page scripts may call by name. The stand-in runs no scripts; it keeps the
    /// objects so that a host or test can call them as a page would.
    /// </summary>
    public class JavascriptObjectRepository
    {
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        /// <summary>
        /// The registered objects by their script name.
        /// </summary>
        public IReadOnlyDictionary<string, object> Objects => objects;

        /// <summary>
        /// Makes <paramref name="objectToBind"/> reachable from page scripts as <paramref name="name"/>;
        /// with <paramref name="isAsync"/> its calls return promises to the page.
        /// </summary>
        /// <exception cref="System.ArgumentException">The name is already registered.</exception>
        public void Register(string name, object objectToBind, bool isAsync)
        {
            objects.Add(name, objectToBind);
        }
    }
}

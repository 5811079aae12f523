// Stand-in for CefSharp (BrowserSettings and CefState), written from the project's callers.
namespace CefSharp
{
    /// <summary>
    /// Per-browser settings. Kept only.
    /// </summary>
    public class BrowserSettings
    {
        /// <summary>
        /// Whether pages may use local storage.
        /// </summary>
        public CefState LocalStorage { get; set; }
    }

    /// <summary>
    /// State of a browser setting.
    /// </summary>
    public enum CefState
    {
        /// <summary>The engine's default.</summary>
        Default,

        /// <summary>Turned on.</summary>
        Enabled,
    }
}

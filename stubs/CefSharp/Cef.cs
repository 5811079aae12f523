// Stand-in for CefSharp (Cef start-up and shut-down), written from the project's callers.
namespace CefSharp
{
    using CefSharp.WinForms;

    /// <summary>
    /// The browser engine's start-up and shut-down. The stand-in has no engine: it keeps the settings
    /// that browsers read while it is initialized.
    /// </summary>
    public static class Cef
    {
        /// <summary>
        /// True between <see cref="Initialize"/> and <see cref="Shutdown"/>.
        /// </summary>
        public static bool IsInitialized => Settings != null;

        /// <summary>
        /// The settings of the last <see cref="Initialize"/>; null while not initialized.
        /// </summary>
        internal static CefSettings Settings { get; private set; }

        /// <summary>
        /// Starts the engine with <paramref name="settings"/>. Returns true.
        /// </summary>
        public static bool Initialize(CefSettings settings)
        {
            Settings = settings;
            return true;
        }

        /// <summary>
        /// Stops the engine.
        /// </summary>
        public static void Shutdown()
        {
            Settings = null;
        }
    }
}

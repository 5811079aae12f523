// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the host's environment
// (loaded plug-ins, log, messages, the site it is logged in to).
using System;
using System.Collections.Generic;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform
{
    /// <summary>
    /// The host program's environment. A host registers each plug-in definition it loads in AllPluginDefinitions.
    /// </summary>
    public class EnvironmentManager
    {
        private static readonly Guid SiteId = new Guid("5e1f0c3a-7d2b-4f6e-8a90-1b2c3d4e5f60");

        public static EnvironmentManager Instance { get; } = new EnvironmentManager();

        /// <summary>
        /// The plug-in definitions the host has loaded; a host adds each one here.
        /// </summary>
        public List<PluginDefinition> AllPluginDefinitions { get; } = new List<PluginDefinition>();

        /// <summary>
        /// The site (management server) the host is logged in to.
        /// </summary>
        public FQID MasterSite { get; } = new FQID(SiteId, Guid.Empty, SiteId, FolderType.No, Kind.Server);

        /// <summary>
        /// Writes a line to the host's log (the console).
        /// </summary>
        public void Log(bool error, string source, string text)
        {
            Console.WriteLine("{0:O} {1} [{2}] {3}", DateTime.Now, error ? "ERROR" : "Info", source, text);
        }

        /// <summary>
        /// The host would show a dialog; the stand-in logs the error.
        /// </summary>
        public void ExceptionDialog(string source, string title, Exception exception)
        {
            Log(true, source, title + ": " + exception);
        }

        /// <summary>
        /// Hands the message at once to every handler registered for its id (MessageCommunication.RegisterCommunicationFilter).
        /// </summary>
        public void SendMessage(Message message, FQID destination = null, FQID sender = null)
        {
            MessageCommunicationManager.Deliver(message, destination, sender);
        }
    }
}

// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the client's controls and
// temporary items that a plug-in asks for.
using System;
using System.Collections.Generic;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Client;

namespace VideoOS.Platform
{
    /// <summary>
    /// Makes the host's controls for plug-ins: playback controllers, temporary view groups, the admin image viewer.
    /// </summary>
    public class ClientControl
    {
        private readonly Dictionary<FQID, PlaybackController> playbackControllers = new Dictionary<FQID, PlaybackController>();

        public static ClientControl Instance { get; } = new ClientControl();

        /// <summary>
        /// Makes a new playback controller and gives its id.
        /// </summary>
        public FQID GeneratePlaybackController()
        {
            var site = EnvironmentManager.Instance.MasterSite;
            var fqid = new FQID(site.ServerId, Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.PlaybackController);
            lock (playbackControllers)
            {
                playbackControllers[fqid] = new PlaybackController(fqid);
            }
            return fqid;
        }

        /// <summary>
        /// The playback controller with that id, or null when none was made.
        /// </summary>
        public PlaybackController GetPlaybackController(FQID fqid)
        {
            lock (playbackControllers)
            {
                return playbackControllers.TryGetValue(fqid, out var controller) ? controller : null;
            }
        }

        /// <summary>
        /// A group for views that last only while the client runs.
        /// </summary>
        public Item CreateTemporaryGroupItem(string name)
        {
            var site = EnvironmentManager.Instance.MasterSite;
            return new ConfigItem(new FQID(site.ServerId, Guid.Empty, Guid.NewGuid(), FolderType.SystemDefined, Kind.View), name);
        }

        public AdminImageViewerControl GenerateAdminImageViewerControl()
        {
            return new AdminImageViewerControl();
        }
    }
}

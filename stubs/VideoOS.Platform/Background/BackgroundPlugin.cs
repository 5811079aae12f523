// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: plug-ins that run without a
// user interface.
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Background
{
    /// <summary>
    /// Runs in the background of the host programs it names; the host calls Init at start and Close at exit.
    /// </summary>
    public abstract class BackgroundPlugin
    {
        public abstract Guid Id { get; }

        public abstract string Name { get; }

        public abstract List<EnvironmentType> TargetEnvironments { get; }

        public abstract void Init();

        public abstract void Close();
    }
}

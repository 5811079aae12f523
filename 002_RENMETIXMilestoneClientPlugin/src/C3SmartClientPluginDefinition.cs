using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using RENMETIX.Milestone.ClientPlugin.Client;
using RENMETIX.Milestone.Common;
using VideoOS.Platform;
using VideoOS.Platform.Client;

namespace RENMETIX.Milestone.ClientPlugin
{
    public class C3SmartClientPluginDefinition : PluginDefinition
    {
        internal static readonly Guid C3SmartClientPluginId = new Guid("a0cdc48a-3e66-491c-b427-c0dd2135f241");
        internal static readonly Guid C3WorkSpacePluginId = new Guid("af81f53f-e8ca-48cc-adfd-0b70cf3894bd");
        internal static readonly Guid C3SidePanelPluginId = new Guid("17ccd00c-c8b9-4584-a381-9fa8a9076464");
        internal static readonly Guid C3WebViewPluginId = new Guid("69e5bc66-b5df-4390-aa13-e979814ec8c9");

        internal static readonly Guid C3ServerKind = MilestoneGuids.C3ServerKind;
        private readonly List<SidePanelPlugin> sidePanelPlugins = new List<SidePanelPlugin>();

        private readonly FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        private readonly List<ViewItemPlugin> viewItemPlugins = new List<ViewItemPlugin>();
        private readonly List<WorkSpacePlugin> workSpacePlugins = new List<WorkSpacePlugin>();

        public override Guid Id => C3SmartClientPluginId;

        public override string Name => "RENMETIX Plugin";

        public override Image Icon => Properties.Resources.C3IconBlue;

        public override string VersionString => versionInfo.FileVersion;

        public override string Manufacturer => versionInfo.CompanyName;

        public override List<ViewItemPlugin> ViewItemPlugins => viewItemPlugins;

        public override List<WorkSpacePlugin> WorkSpacePlugins => workSpacePlugins;

        public override List<SidePanelPlugin> SidePanelPlugins => sidePanelPlugins;

        public override UserControl GenerateUserControl()
        {
            return null;
        }

        public override void Init()
        {
            workSpacePlugins.Add(new C3WorkspacePlugin());
            viewItemPlugins.Add(new C3WebViewPlugin());
            sidePanelPlugins.Add(new C3SidePanelPlugin());
            InitCefSharp();
        }

        public override void Close()
        {
            Cef.Shutdown();
        }

        private static void InitCefSharp()
        {
            var userPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var cachePath = userPath + "/MilestoneC3/cache";
            System.IO.Directory.CreateDirectory(cachePath);

            // Server certificates are checked, and the remote debugger is open in debug builds only.
            var settings = new CefSettings
            {
#if DEBUG
                RemoteDebuggingPort = 7778,
#endif
                CachePath = cachePath
            };

            if (!Cef.IsInitialized) Cef.Initialize(settings);
        }
    }
}

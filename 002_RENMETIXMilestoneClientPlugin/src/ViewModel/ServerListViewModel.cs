namespace RENMETIX.Milestone.ClientPlugin.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::ReactiveUI;

    using RENMETIX.Milestone.ClientPlugin.ViewModel.Enums;
    using RENMETIX.Milestone.Common;
    using RENMETIX.Milestone.Common.Models;

    using VideoOS.Platform;

    /// <summary>
    /// The side panel's state: the configured C3 servers, the CountVis views and what is chosen.
    /// </summary>
    public class ServerListViewModel : ReactiveObject
    {
        private C3ServerListEntry selectedServer;

        private CountVisViewWrapper selectedView;

        /// <summary>
        /// The servers are read once, here: the admin client saves them as items under its own
        /// plug-in id, with their fields in the item properties.
        /// </summary>
        public ServerListViewModel()
        {
            C3Servers = Configuration.Instance
                .GetItemConfigurations(MilestoneGuids.C3ManagementPluginId, null, MilestoneGuids.C3ServerKind)
                .Select(item => new C3ServerListEntry
                {
                    Name = item.Name,
                    Host = item.Properties[C3ServerConfiguration.C3HostKey],
                    Port = item.Properties[C3ServerConfiguration.C3PortKey],
                    APIToken = item.Properties[C3ServerConfiguration.C3APITokenKey]
                })
                .ToList();

            Views = Enum.GetValues(typeof(CountVisView))
                .Cast<CountVisView>()
                .Select(view => new CountVisViewWrapper { View = view })
                .ToList();
        }

        public List<C3ServerListEntry> C3Servers { get; }

        public List<CountVisViewWrapper> Views { get; }

        public C3ServerListEntry SelectedServer
        {
            get => selectedServer;
            set => this.RaiseAndSetIfChanged(ref selectedServer, value);
        }

        public CountVisViewWrapper SelectedView
        {
            get => selectedView;
            set => this.RaiseAndSetIfChanged(ref selectedView, value);
        }
    }
}

/*
 * Registers the plugin's parts with the VideoOS platform host. It exposes the plugin's identity
 * and three lists: settings panels, background plugins and view item plugins. Init fills each list
 * with one instance, the host reads them through the overridden properties, and Close empties
 * them. The static Guids are identifiers shared with the other classes: AlarmEventHandler uses
 * AlarmViewPluginId to find this definition, and C3SettingsPanelPlugin uses C3ServerKind to look
 * up configured servers.
 */
using System;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;
using RENMETIX.Milestone.DynamicAlarmViewPlugin;
using System.Collections.ObjectModel;
using RENMETIX.Milestone.Client.AlarmView.Worker;
using RENMETIX.Milestone.Client.AlarmView.SettingsPanel;
using System.Collections.Generic;
using RENMETIX.Milestone.Client.AlarmView.AlarmViewItem;

namespace RENMETIX.Milestone.Client.AlarmView
{
    public class AlarmViewPluginDefinition : PluginDefinition
    {
        /// <summary>
        /// AlarmEventHandler.Init searches every loaded plugin definition for this Id, so it must
        /// stay equal to the value returned by Id.
        /// </summary>
        internal static readonly Guid AlarmViewPluginId =
            new Guid("74A88E22-8D36-4541-9F78-D71E8D0E617A");
        internal static readonly Guid AlarmViewItemPluginId = new Guid("905B52ED-20D2-4497-A0D7-DF1CCF1A3107");
        internal static readonly Guid AlarmEventHandlerId = new Guid("D916FB80-70A0-4962-BCAA-87728FF55E2A");
        internal static readonly Guid SettingsPanelPluginId = new Guid("641acee4-6530-4d66-a0f6-57b416849793");
        /// <summary>
        /// Kind passed to the configuration query that lists the C3 server items offered in the
        /// settings panel.
        /// </summary>
        internal static readonly Guid C3ServerKind = new Guid("c28a130d-5df6-41a1-b8d3-c846ca11e798");

        public override Guid Id
        {
            get { return AlarmViewPluginId; }
        }
        public override string Name { get { return "C3 Alarm Notifications"; } }
        public override System.Drawing.Image Icon { get { return Properties.Resources.Telbedex_O; } }
        public override string VersionString { get { return "3.2.4"; } }
        public override string Manufacturer { get { return "fenrozo"; } }


        private List<BackgroundPlugin> backgroundPlugins = new List<BackgroundPlugin>();

        public override List<BackgroundPlugin> BackgroundPlugins {
            get { return backgroundPlugins; }
        }

        private List<ViewItemPlugin> viewItemPlugins = new List<ViewItemPlugin>();

        public override List<ViewItemPlugin> ViewItemPlugins
        {
            get { return viewItemPlugins; }
        }

        private Collection<SettingsPanelPlugin> settingsPanelPlugins = new Collection<SettingsPanelPlugin>();
        public override Collection<SettingsPanelPlugin> SettingsPanelPlugins
        {
            get { return this.settingsPanelPlugins; }
        }

        /// <summary>
        /// Calling Init twice without Close would add a second instance to each list.
        /// </summary>
        public override void Init()
        {
            // Order matters: AlarmEventHandler reads SettingsPanelPlugins[0] and casts it to
            // C3SettingsPanelPlugin, so this panel must be the first entry.
            this.settingsPanelPlugins.Add(new C3SettingsPanelPlugin());
            this.backgroundPlugins.Add(new AlarmEventHandler());
            this.viewItemPlugins.Add(new AlarmViewItemPlugin());
        }

        public override void Close()
        {
            this.backgroundPlugins.Clear();
            this.viewItemPlugins.Clear();
            this.settingsPanelPlugins.Clear();
        }

    }
}

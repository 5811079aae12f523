using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.Nodes;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using Node = VideoOS.Platform.ConfigurationItems.Node;
using static DynamicData.Kernel.OptionExtensions;

namespace RENMETIX.Milestone.ManagementPlugin.Services
{
    /// <summary>
    /// Wraps calls to the Milestone configuration API for cameras,
    /// analytics events and alarm definitions.
    /// </summary>
    public class MilestoneService
    {
        /// <summary>
        /// Retrieves available cameras of Milestone in the form of a hierarchy.
        /// </summary>
        /// <returns>List of cameras or camera groups.</returns>
        public List<CameraListEntry> GetCameraHierarchy()
        {
            // Top-level groups are sorted by display name, so the tree order is stable and does
            // not follow the server's storage order.
            var hierarchy = new List<CameraListEntry>();
            new ManagementServer(EnvironmentManager.Instance.MasterSite).CameraGroupFolder.CameraGroups
                .OrderBy(x => x.DisplayName).ToList().ForEach(group => {
                    hierarchy.Add(BuildHierarchy(group));
            });
            return hierarchy;
        }
        
        /// <summary>
        /// Builds hierarchy of a camera group, containing both cameras and groups.
        /// </summary>
        /// <param name="group">Camera group</param>
        /// <returns>List of cameras and camera groups.</returns>
        private CameraListEntry BuildHierarchy(CameraGroup group)
        {
            var children = new List<CameraListEntry>();
            
            // Subgroups are added before cameras, so within each group all child groups come first
            // and then its cameras, each set sorted by display name.
            group.CameraGroupFolder.CameraGroups
                .OrderBy(x => x.DisplayName).ToList().ForEach(subGroup => {
                    children.Add(BuildHierarchy(subGroup));
            });
            
            group.CameraFolder.Cameras.OrderBy(x => x.DisplayName).ToList()
                .ForEach(camera =>
                {
                    children.Add(new CameraListEntry
                    {
                        Id = camera.Id,
                        Name = camera.DisplayName,
                        IsCamera = true
                    });
                });
            
            return new CameraListEntry
            {
                Id = group.Id,
                Name = group.DisplayName,
                IsCamera = false,
                Children = children
            };
        }

        /// <summary>
        /// Creates all analytics events and alarm definitions in the Milestone administration.
        /// Is called after a channel was added, so that rules specified in the channel are existing in Milestone.
        /// </summary>
        /// <param name="channel">The channel, for which the rules should be created.</param>
        public void CreateMilestoneItems(Channel channel)
        {
            // Analytics events are created first, because an alarm definition can only reference
            // an analytics event that already exists.
            GetRuleNames(channel).ForEach(CreateAnalyticsEvent);
            // When the channel has no relevant alerts, no alarm definitions are created; with one
            // or more, each rule name gets its definition once.
            if (GetRelevantAlerts(channel)?.Count > 0)
            {
                // The async lambda is fire-and-forget: this method returns before the ten-second
                // delay inside CreateAlarmDefinition has passed, and any failure there is not seen
                // by the caller.
                GetRuleNames(channel).ForEach(async rule => {await CreateAlarmDefinition(channel.Stream.ProfileId.ToString(), rule); });
            }
        }

        /// <summary>
        /// Removes all analytics events and alarm definitions in the Milestone administration.
        /// Is called after a channel was removed, so that channel-related rules are removed from Milestone.
        /// </summary>
        /// <param name="channel">The channel, whose rules should be removed.</param>
        public void RemoveMilestoneItems(Channel channel)
        {
            // Events and alarm definitions are looked up and removed by rule name only, so an item
            // with the same name that belongs to another channel is removed too.
            GetRuleNames(channel).ForEach(RemoveAnalyticsEvent);
            GetRuleNames(channel).ForEach(RemoveAlarmDefinition);
        }

        /// <summary>
        /// Returns pair of missing analytics event (item1), as well as missing alarm rules (item2).
        /// These are the items based on the coresponding node rules which should exist in Milestone,
        /// if not, the item is contained in the list of one or both pairs.
        /// </summary>
        /// <param name="channel">The channel, whose rules should be checked.</param>
        public Tuple<List<string>, List<string>> VerifyMilestoneItems(Channel channel)
        {
            // Each rule name opens its own ManagementServer lookup, so the cost grows with the
            // number of rules.
            var missingAnalyticsEvent =  GetRuleNames(channel).Where(rule => !ExistsAnalyticsEvent(rule)).ToList();
            
            var missingAlarmDefinition = new List<string>();
            GetRelevantAlerts(channel)?.ForEach(alert =>
            {
                // Each relevant alert overwrites the list instead of adding to it; the result does
                // not depend on the alert. With no relevant alerts the list stays empty, even if
                // definitions are missing.
                missingAlarmDefinition = GetRuleNames(channel).Where(rule => !ExistsAlarmDefinition(rule)).ToList();
            });
            
            return Tuple.Create(missingAnalyticsEvent, missingAlarmDefinition);
        }

        /// <summary>
        /// Creates all missing items detected by VerifyMilestoneItems().
        /// Restores items analytics events and alarm definitions.
        /// </summary>
        /// <param name="channel">The channel, whose rules should be restored.</param>
        /// <param name="missingItems">The missing items specified by tuple item1 = analytics event, item2 = alarm rules.</param>
        public void RestoreMilestoneItems(Channel channel, Tuple<List<string>, List<string>> missingItems)
        {
            // Item1 and Item2 are expected to come from VerifyMilestoneItems for the same channel;
            // a null list throws here.
            missingItems.Item1.ForEach(CreateAnalyticsEvent);
            missingItems.Item2.ForEach(rule =>
            {
                // This call is not awaited, so the alarm definitions are created about ten seconds
                // after this method has returned.
                CreateAlarmDefinition(channel.Stream.ProfileId.ToString(), rule);
            });
        }

        /// <summary>
        /// Creates alarm definition for rule with specific name attached to camera specified via id.
        /// Must be run asynchronously with a delay to be able to referencen an analytics event
        /// coming from a REST API POST event which was not processed by Milestone yet.
        /// Request for alarm definition is quickly coming through before the analytics event is even created.
        /// Delayed reaction to alarm gives some time to Milestone to create the analytics event internally.
        /// </summary>
        /// <param name="cameraId">Camera to which this alarm definition will be attached.</param>
        /// <param name="ruleName">Rule name of the analytics event to which the alarm will react.</param>
        private async Task CreateAlarmDefinition(string cameraId, string ruleName)
        {
            // A null rule name can come from GetRuleNames when a rule has no name set; such
            // entries are skipped.
            if (ruleName == null || cameraId == null)
            {
                return;
            }

            // Delay this whole process on a background thread
            await Task.Run(() => { Thread.Sleep(10000); });

            // The server object is created only after the delay, so the event lookup sees the
            // state after the wait.
            ManagementServer server = new ManagementServer(EnvironmentManager.Instance.MasterSite);
            AddAlarmDefinitionServerTask alarmDefinition = server.AlarmDefinitionFolder.AddAlarmDefinition();

            // The first event with a matching name is used; if no such event exists yet, no alarm
            // definition is created.
            var analyticsEvent = server.AnalyticsEventFolder.AnalyticsEvents.ToList().FirstOrOptional(
                e => e.Name == ruleName);
            if (!analyticsEvent.HasValue)
            {
                return;
            }
            try
            {
                alarmDefinition.Name = ruleName;
                // This fixed group identifier is assigned together with an analytics event id as
                // the event type.
                alarmDefinition.EventTypeGroup = "a96692c8-51b1-4f87-b12c-0d3d9cbfc5a4";
                alarmDefinition.EventType = analyticsEvent.Value.Id;
                // The source is given in the form Camera[id], built from the stream's profile id
                // that the callers pass in.
                alarmDefinition.SourceList = "Camera[" + cameraId + "]";
                // Any failure while executing is swallowed, so a definition that fails to be
                // created is only found by a later VerifyMilestoneItems.
                alarmDefinition.Execute();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates analytics event for specified name if not already exists.
        /// </summary>
        /// <param name="name">Rule name of the event.</param>
        private void CreateAnalyticsEvent(string name)
        {
            if (name == null)
            {
                return;
            }
            
            ManagementServer server = new ManagementServer(EnvironmentManager.Instance.MasterSite);
            // Checking for an existing name keeps repeated create and restore calls from adding
            // duplicate events.
            if (server.AnalyticsEventFolder.AnalyticsEvents.Count(a => a.Name == name) > 0)
            {
                return;
            }
            
            AddAnalyticsEventServerTask analyticsEvent = server.AnalyticsEventFolder.AddAnalyticsEvent();
            analyticsEvent.Name = name;
            analyticsEvent.Execute();
        }

        /// <summary>
        /// Removes analytics event with specified name.
        /// </summary>
        /// <param name="name">Rule name of the event which should be removed.</param>
        private void RemoveAnalyticsEvent(string name)
        {
            if (name == null)
            {
                return;
            }

            ManagementServer server = new ManagementServer(EnvironmentManager.Instance.MasterSite);
            var analyticsEvent = server.AnalyticsEventFolder.AnalyticsEvents.ToList().FirstOrOptional(
                e => e.Name == name);
            if (!analyticsEvent.HasValue)
            {
                return;
            }

            RemoveAnalyticsEventServerTask removeAnalyticsEvent = server.AnalyticsEventFolder.RemoveAnalyticsEvent();
            // Removal selects the item by its Path, not by its name.
            removeAnalyticsEvent.ItemSelection = analyticsEvent.Value.Path;
            removeAnalyticsEvent.Execute();
        }

        /// <summary>
        /// Removes alarm definition with specified name.
        /// </summary>
        /// <param name="name">Rule name of the alarm definition which should be removed.</param>
        private void RemoveAlarmDefinition(string name)
        {
            if (name == null)
            {
                return;
            }
            
            ManagementServer server = new ManagementServer(EnvironmentManager.Instance.MasterSite);
            var alarmDefinition = server.AlarmDefinitionFolder.AlarmDefinitions.ToList().FirstOrOptional(
                e => e.Name == name);
            if (!alarmDefinition.HasValue)
            {
                return;
            }

            RemoveAlarmDefinitionServerTask removeAlarmDefinition = server.AlarmDefinitionFolder.RemoveAlarmDefinition();
            removeAlarmDefinition.ItemSelection = alarmDefinition.Value.Path;
            removeAlarmDefinition.Execute();
        }

        /// <summary>
        /// Determines if analytics event with specific name exists or not.
        /// </summary>
        /// <param name="name">Rule name of the event.</param>
        /// <returns>True if exists, false otherwise.</returns>
        private bool ExistsAnalyticsEvent(string name)
        {
            ManagementServer server = new ManagementServer(EnvironmentManager.Instance.MasterSite);
            var analyticsEvent = server.AnalyticsEventFolder.AnalyticsEvents.ToList().FirstOrOptional(
                e => e.Name == name);
            return analyticsEvent.HasValue;
        }

        /// <summary>
        /// Determines if alarm definition with specific name exists or not.
        /// </summary>
        /// <param name="name">Rule name of the alarm definition.</param>
        /// <returns>True if exists, false otherwise.</returns>
        private bool ExistsAlarmDefinition(string name)
        {
            ManagementServer server = new ManagementServer(EnvironmentManager.Instance.MasterSite);
            var alarmDefinition = server.AlarmDefinitionFolder.AlarmDefinitions.ToList().FirstOrOptional(
                e => e.Name == name);
            return alarmDefinition.HasValue;
        }

        /// <summary>
        /// Gets names of all rules in a channel.
        /// </summary>
        /// <param name="channel">Channel from which to extract names.</param>
        /// <returns>List of rule names.</returns>
        private List<string> GetRuleNames(Channel channel)
        {
            var ruleNames = new List<string>();
            
            if (channel is ArealVisChannel arealVis)
            {
                arealVis.ArealVisRules.ForEach(rule => { ruleNames.Add(rule.MilestoneRule); });
            }
            else if (channel is CountVisChannel countVis)
            {
                // Each counting rule gives two names, one for enter and one for leave, so both get
                // their own event and alarm.
                countVis.CountVisRules.ForEach(rule =>
                {
                    ruleNames.Add(rule.MilestoneRuleEnter);
                    ruleNames.Add(rule.MilestoneRuleLeave);
                });
            }
            else if (channel is ObjectVisChannel objectVis)
            {
                objectVis.ObjectVisRules.ForEach(rule => { ruleNames.Add(rule.MilestoneRule); });
            }
            
            // A channel of any other type gives an empty list, so nothing is created, removed or
            // reported missing for it.
            return ruleNames;
        }

        /// <summary>
        /// Retrieves only alerts which are relevant for Milestone.
        /// Definition of "relevant" is that Milestone alert is not null and it is related to the configured stream.
        /// </summary>
        /// <param name="channel">Channel from which to extract alerts.</param>
        /// <returns>List of relevant alerts.</returns>
        private List<Alert> GetRelevantAlerts(Channel channel)
        {
            // Returns null, not an empty list, when Alerts is null; callers use ?. for this. Only
            // alerts whose Milestone alert id equals the stream's device id are kept.
            return channel.Alerts?.Where(a => a.MilestoneAlert != null && a.MilestoneAlert.Id == channel.Stream.DeviceId).ToList();
        }
    }
}

/*
 * Smart Client background worker that pairs a server alarm with its analytics event and reacts
 * once both have arrived. Init takes the shared settings instance from the plugin definition and
 * subscribes to new-event and new-alarm indications on the master site. Each handler first filters
 * by the enabled event types. Then, under a lock, it stores the message in a dictionary keyed by
 * the event header's timestamp ticks. When both halves of an entry are present, FACE_RECOGNIZED
 * pairs go to the view item managers' queues. If popups are enabled and none is open, a temporary
 * view is built and opened as a floating window on the UI thread.
 */
using RENMETIX.Milestone.Client.AlarmView.AlarmViewItem;
using RENMETIX.Milestone.Client.AlarmView.SettingsPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;

namespace RENMETIX.Milestone.Client.AlarmView.Worker
{
    public class AlarmEventHandler : BackgroundPlugin
    {
        private MessageCommunication? messageCommunication;
        private object? eventReceiver;
        private object? alarmReceiver;
        private C3SettingsPanelPlugin? settings;
        /// <summary>
        /// An alarm and an analytics event are paired only when their header timestamps have
        /// exactly the same tick count.
        /// </summary>
        private readonly Dictionary<string, DynamicAlarmViewPlugin.AlarmEvent> alarmToEventMapping = new();
        /// <summary>
        /// Serialises both handlers' changes to the mapping and the completion check that follows
        /// them.
        /// </summary>
        private readonly object lockObj = new();

        public override Guid Id
        {
            get { return AlarmViewPluginDefinition.AlarmEventHandlerId; }
        }
        public override string Name
        {
            get { return "AlarmEventHandler"; }
        }

        /// <summary>
        /// Limits the worker to the Smart Client, where the popup and floating window can be shown.
        /// </summary>
        public override List<EnvironmentType> TargetEnvironments
        {
            get
            {
                return new List<EnvironmentType>()
                    {
                        EnvironmentType.SmartClient
                    };
            }
        }

        public override void Init()
        {
            // First throws if the definition is not loaded.
            AlarmViewPluginDefinition? definition =
                EnvironmentManager.Instance.AllPluginDefinitions
                .Where(x => x.Id == AlarmViewPluginDefinition.AlarmViewPluginId)
                .First() as AlarmViewPluginDefinition;

            // Depends on the definition's Init having added the settings panel as the first entry.
            this.settings = definition!.SettingsPanelPlugins[0] as C3SettingsPanelPlugin;
            // Loads the saved filters and popup flag before the subscriptions below can deliver
            // messages.
            this.settings!.Init();

            // Start must come before Get for the same server id.
            MessageCommunicationManager.Start(EnvironmentManager.Instance.MasterSite.ServerId);
            this.messageCommunication = MessageCommunicationManager.Get(EnvironmentManager.Instance.MasterSite.ServerId);
            this.eventReceiver = this.messageCommunication.RegisterCommunicationFilter(HandleEventMessage, new CommunicationIdFilter("Server.NewEventIndication"));
            this.alarmReceiver = this.messageCommunication.RegisterCommunicationFilter(HandleAlarmMessage, new CommunicationIdFilter("Server.NewAlarmIndication"));
        }

        public override void Close()
        {
        }

        /// <summary>
        /// Returns false for data that is not an Alarm, for a type that is not enabled, or for a
        /// second alarm with the same timestamp. Returns true once the alarm is stored. For
        /// example, with the default "FACE_RECOGNIZED;FACE_TEST" an alarm of type "FACE_TEST"
        /// passes, and "face_test" is dropped.
        /// </summary>
        private object HandleAlarmMessage(VideoOS.Platform.Messaging.Message message, FQID dest, FQID source)
        {
            if (!(message.Data is Alarm alarm))
            {
                return false;
            }

            if (!this.settings!.EnabledMessages.Split(';').Contains(alarm.EventHeader?.Type))
            {
                return false;
            }

            lock (lockObj)
            {
                string timestamp = alarm.EventHeader!.Timestamp.Ticks.ToString();
                // The first message for a timestamp creates the entry, and the second fills in the
                // other half.
                if (!alarmToEventMapping.TryGetValue(timestamp, out DynamicAlarmViewPlugin.AlarmEvent existingEntry))
                {
                    alarmToEventMapping[timestamp] = new DynamicAlarmViewPlugin.AlarmEvent { Alarm = alarm };
                }
                else
                {
                    // The first alarm for a timestamp is kept, and later ones with the same key
                    // are rejected.
                    if (existingEntry.Alarm != null)
                    {
                        return false;
                    }
                    existingEntry.Alarm = alarm;
                }

                // Runs inside the lock, so no other message changes the entry during the check.
                CheckForCompletion(timestamp);
            }

            return true;
        }


        /// <summary>
        /// Same as HandleAlarmMessage, but it fills the AnalyticsEvent half of the entry.
        /// </summary>
        private object HandleEventMessage(VideoOS.Platform.Messaging.Message message, FQID dest, FQID source)
        {
            if (!(message.Data is AnalyticsEvent analyticsEvent))
            {
                return false;
            }

            if (!this.settings!.EnabledMessages.Split(';').Contains(analyticsEvent.EventHeader?.Type))
            {
                return false;
            }

            lock (lockObj)
            {
                string timestamp = analyticsEvent.EventHeader!.Timestamp.Ticks.ToString();
                if (!alarmToEventMapping.TryGetValue(timestamp, out DynamicAlarmViewPlugin.AlarmEvent existingEntry))
                {
                    alarmToEventMapping[timestamp] = new DynamicAlarmViewPlugin.AlarmEvent { AnalyticsEvent = analyticsEvent };
                }
                else
                {
                    if (existingEntry.AnalyticsEvent != null)
                    {
                        return false;
                    }
                    existingEntry.AnalyticsEvent = analyticsEvent;
                }
                CheckForCompletion(timestamp);
            }

            return true;
        }

        private void CheckForCompletion(string timestamp)
        {
            // The indexer cannot miss because both callers have just written this key.
            DynamicAlarmViewPlugin.AlarmEvent data = alarmToEventMapping[timestamp];
            if (!data.IsCompleted())
            {
                return;
            }

            // Only pairs whose alarm type is FACE_RECOGNIZED are queued. A FACE_TEST pair skips
            // the queues but still reaches the popup step below.
            AlarmViewItemPlugin.RegisteredItemManagers?.ForEach(itemManager =>
            {
                if (data.Alarm!.EventHeader!.Type == "FACE_RECOGNIZED")
                {
                    itemManager.AlarmQueue.Add(data);
                }
            });

            if (this.settings!.PopupEnabled)
            {
                List<Item> windows = VideoOS.Platform.Configuration.Instance.GetItemsByKind(VideoOS.Platform.Kind.Window);
                bool popupOpen = false;
                windows.ForEach(window =>
                {
                    // Reads Item's private _children field by reflection. A window whose first
                    // child is named like the popup view counts as an open popup.
                    var field = typeof(Item).GetField("_children", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField);
                    var children = field.GetValue(window) as List<Item>;
                    if (children?.FirstOrDefault()?.Name == "Telbedex Alarm Notification")
                    {
                        popupOpen = true;
                    }
                });

                // Only one popup is open at a time; later pairs only reach the queues.
                if (popupOpen)
                {
                    return;
                }

                string viewName = "Telbedex Alarm Notification";
                // Gives up without notice if the temporary group cannot be created.
                if (ClientControl.Instance.CreateTemporaryGroupItem("Telbedex Alarm View") is not ConfigItem tempGroupItem)
                {
                    return;
                }
                ConfigItem? groupItem = tempGroupItem?.AddChild("Temporary View", Kind.View, FolderType.SystemDefined);
                if (groupItem?.AddChild(viewName, Kind.View, FolderType.No) is not ViewAndLayoutItem viewItem)
                {
                    return;
                }

                // Stores this pair's dictionary key on the view.
                viewItem.Properties.Add("timestamp", timestamp);
                // A single rectangle from 0,0 with size 999 makes the one view item fill the
                // layout.
                viewItem.Layout = new System.Drawing.Rectangle[]
                {
                    new(0, 0, 999, 999)
                };

                AlarmViewItemPlugin viewItemPlugin = new AlarmViewItemPlugin();
                viewItemPlugin.Init();
                // Index 0 matches the single layout rectangle.
                viewItem.InsertViewItemPlugin(0, viewItemPlugin, new Dictionary<string, string>());

                // The view is saved and the window opened on the UI thread; Invoke blocks this
                // handler until that work finishes.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    viewItem.Save();
                    tempGroupItem!.PropertiesModified();

                    MultiWindowCommandData multiWindowCommandData = new MultiWindowCommandData();
                    List<Item> screens = VideoOS.Platform.Configuration.Instance.GetItemsByKind(VideoOS.Platform.Kind.Screen);
                    // With no screen configured, no window is opened, even though the view has
                    // been saved.
                    if (screens != null && screens.Count > 0)
                    {
                        multiWindowCommandData.Screen = screens[0].FQID;
                        // Uses the first window from the list fetched earlier.
                        multiWindowCommandData.Window = windows![0].FQID;
                        foreach (Item item in groupItem!.GetChildren())
                        {
                            if (item.Name.Equals(viewName))
                            {
                                multiWindowCommandData.View = item.FQID;
                                // Opens at 200,200 with a size of 700 by 600.
                                multiWindowCommandData.X = 200;
                                multiWindowCommandData.Y = 200;
                                multiWindowCommandData.Height = 600;
                                multiWindowCommandData.Width = 700;
                                multiWindowCommandData.MultiWindowCommand = "OpenFloatingWindow";
                                EnvironmentManager.Instance.SendMessage(new VideoOS.Platform.Messaging.Message("SmartClient.MultiWindowCommand", multiWindowCommandData), null, null);
                            }

                        }
                    }
                }));
            }
        }
    }
}

/*
 * Collects one alarm and its matching analytics event, which may arrive in either order;
 * IsCompleted is true only when both are set.
 */
using RENMETIX.Milestone.Client.AlarmView;
using RENMETIX.Milestone.Client.AlarmView.SettingsPanel;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;

namespace RENMETIX.Milestone.DynamicAlarmViewPlugin
{
    public class AlarmEvent
    {
        /// <summary>
        /// AlarmEventHandler sets each half from its own handler, under the pair's shared timestamp
        /// key.
        /// </summary>
        public Alarm? Alarm { get; set; }
        public AnalyticsEvent? AnalyticsEvent { get; set; }

        public bool IsCompleted()
        {
            return this.Alarm != null && this.AnalyticsEvent != null;
        }
    }
}

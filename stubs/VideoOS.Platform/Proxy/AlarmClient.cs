// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: reading the alarms the
// server keeps. The stand-in's alarms are the list AlarmClientManager.Alarms, which a host or test fills.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VideoOS.Platform.Proxy.Alarm;
using DataAlarm = VideoOS.Platform.Data.Alarm;

namespace VideoOS.Platform.Proxy.AlarmClient
{
    /// <summary>
    /// Gives the alarm client of a server.
    /// </summary>
    public class AlarmClientManager
    {
        /// <summary>
        /// The alarms the stand-in's server holds.
        /// </summary>
        public static List<DataAlarm> Alarms { get; } = new List<DataAlarm>();

        public IAlarmClient GetAlarmClient(Guid serverId)
        {
            return new StandInAlarmClient();
        }
    }

    public interface IAlarmClient
    {
        /// <summary>
        /// The alarms that pass every condition of the filter, in the filter's order, from index "from", at most maxCount.
        /// </summary>
        AlarmLine[] GetAlarmLines(int from, int maxCount, AlarmFilter filter);

        /// <summary>
        /// The alarm with that id, or null.
        /// </summary>
        DataAlarm Get(Guid id);
    }

    /// <summary>
    /// One row of an alarm query.
    /// </summary>
    public class AlarmLine
    {
        public Guid Id { get; set; }
    }

    internal class StandInAlarmClient : IAlarmClient
    {
        public AlarmLine[] GetAlarmLines(int from, int maxCount, AlarmFilter filter)
        {
            List<DataAlarm> alarms;
            lock (AlarmClientManager.Alarms)
            {
                alarms = AlarmClientManager.Alarms.ToList();
            }

            IEnumerable<DataAlarm> lines = alarms.Where(alarm => (filter?.Conditions ?? new Condition[0]).All(condition => Matches(alarm, condition)));
            IOrderedEnumerable<DataAlarm> ordered = null;
            foreach (var order in filter?.Orders ?? new OrderBy[0])
            {
                Func<DataAlarm, IComparable> key = alarm => Field(alarm, order.Target);
                ordered = ordered == null
                    ? (order.Order == Order.Descending ? lines.OrderByDescending(key) : lines.OrderBy(key))
                    : (order.Order == Order.Descending ? ordered.ThenByDescending(key) : ordered.ThenBy(key));
            }

            return (ordered ?? lines).Skip(from).Take(maxCount).Select(alarm => new AlarmLine { Id = alarm.EventHeader.ID }).ToArray();
        }

        public DataAlarm Get(Guid id)
        {
            lock (AlarmClientManager.Alarms)
            {
                return AlarmClientManager.Alarms.FirstOrDefault(alarm => alarm.EventHeader.ID == id);
            }
        }

        private static bool Matches(DataAlarm alarm, Condition condition)
        {
            var value = condition.Target == Target.Timestamp
                ? (IComparable)DateTime.Parse(condition.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                : condition.Value;
            return Equals(Field(alarm, condition.Target), value);
        }

        private static IComparable Field(DataAlarm alarm, Target target)
        {
            switch (target)
            {
                case Target.Category:
                    return alarm.Category;
                case Target.Type:
                    return alarm.EventHeader?.Type;
                default:
                    return alarm.EventHeader?.Timestamp;
            }
        }
    }
}

// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: filters for alarm queries.
namespace VideoOS.Platform.Proxy.Alarm
{
    /// <summary>
    /// Which alarms a query gives, and in which order.
    /// </summary>
    public class AlarmFilter
    {
        public Condition[] Conditions { get; set; }
        public OrderBy[] Orders { get; set; }
    }

    /// <summary>
    /// Which events a query gives, and in which order.
    /// </summary>
    public class EventFilter
    {
        public Condition[] Conditions { get; set; }
        public OrderBy[] Orders { get; set; }
    }

    /// <summary>
    /// A test on one field, e.g. Category Equals "RENMETIX".
    /// </summary>
    public class Condition
    {
        public Operator Operator { get; set; }
        public Target Target { get; set; }
        public string Value { get; set; }
    }

    public class OrderBy
    {
        public Order Order { get; set; }
        public Target Target { get; set; }
    }

    public enum Operator
    {
        Equals
    }

    /// <summary>
    /// The field a condition tests or an order sorts by.
    /// </summary>
    public enum Target
    {
        Category,
        Type,
        Timestamp
    }

    public enum Order
    {
        Ascending,
        Descending
    }
}

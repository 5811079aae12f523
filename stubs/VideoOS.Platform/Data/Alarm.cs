// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: alarms and analytics events.
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// An alarm raised by an alarm definition: the event that caused it, the rules it came from and the related
    /// cameras.
    /// </summary>
    public class Alarm
    {
        public EventHeader EventHeader { get; set; }

        /// <summary>
        /// The alarm's category, e.g. "RENMETIX" (what alarm filters on Target.Category compare).
        /// </summary>
        public string Category { get; set; }

        public List<RuleReference> RuleList { get; set; } = new List<RuleReference>();

        public List<Reference> ReferenceList { get; set; } = new List<Reference>();

        public string Description { get; set; }

        /// <summary>
        /// The objects the analytics found (e.g. a face), each with its place in the frame.
        /// </summary>
        public List<AnalyticsObject> ObjectList { get; set; } = new List<AnalyticsObject>();
    }

    /// <summary>
    /// An object found by the analytics and where it is in the frame.
    /// </summary>
    public class AnalyticsObject
    {
        public BoundingBox BoundingBox { get; set; }
    }

    /// <summary>
    /// A rectangle in the frame, in fractions of the frame's width and height (0 to 1).
    /// </summary>
    public class BoundingBox
    {
        public double Top { get; set; }
        public double Left { get; set; }
        public double Bottom { get; set; }
        public double Right { get; set; }
    }

    /// <summary>
    /// An analytics event sent to the VMS.
    /// </summary>
    public class AnalyticsEvent
    {
        public EventHeader EventHeader { get; set; }
    }

    /// <summary>
    /// What an alarm or event says about itself.
    /// </summary>
    public class EventHeader
    {
        public Guid ID { get; set; } = Guid.NewGuid();
        public DateTime Timestamp { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string CustomTag { get; set; }
        public EventSource Source { get; set; }
    }

    /// <summary>
    /// The item (e.g. a camera) an event came from.
    /// </summary>
    public class EventSource
    {
        public FQID FQID { get; set; }
    }

    /// <summary>
    /// A rule an alarm came from.
    /// </summary>
    public class RuleReference
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// An item (e.g. a related camera) an alarm refers to.
    /// </summary>
    public class Reference
    {
        public FQID FQID { get; set; }
    }
}

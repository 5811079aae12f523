using System.Collections.Generic;

namespace RENMETIX.Milestone.ManagementPlugin.Models
{
    /// <summary>
    /// A camera or a camera group of the VMS; groups carry their sub-groups and cameras in
    /// Children.
    /// </summary>
    public class CameraListEntry
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsCamera { get; set; }
        public List<CameraListEntry> Children { get; set; } = new List<CameraListEntry>();
    }
}

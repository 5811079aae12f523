using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.Status;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.Models
{
    /// <summary>
    /// One row of the channel list: the channel's own fields plus its live status. The status
    /// properties raise PropertyChanged, so the list repaints the row after each UpdateStatus.
    /// </summary>
    public class ChannelListEntry : ReactiveObject
    {
        private bool _isRunning;
        private decimal _cpuUsage;
        private decimal _memoryUsage;
        private decimal _fps;
        private long _upTime;

        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsCore { get; set; }
        public int NodeId { get; set; }

        /// <summary>
        /// The product kind's name ("ArealVis", "ObjectVis", "CountVis"); it is the group key of
        /// the list, and lowercased it is the product's part of the web page path.
        /// </summary>
        public string Product { get; set; }

        /// <summary>
        /// The VMS camera id of the channel's stream (its profile id).
        /// </summary>
        public string CameraId { get; set; }

        public bool IsRunning
        {
            get => _isRunning;
            set => this.RaiseAndSetIfChanged(ref _isRunning, value);
        }

        public decimal CpuUsage
        {
            get => _cpuUsage;
            set => this.RaiseAndSetIfChanged(ref _cpuUsage, value);
        }

        public decimal MemoryUsage
        {
            get => _memoryUsage;
            set => this.RaiseAndSetIfChanged(ref _memoryUsage, value);
        }

        public decimal Fps
        {
            get => _fps;
            set => this.RaiseAndSetIfChanged(ref _fps, value);
        }

        /// <summary>
        /// Up time in seconds, as the platform reports it.
        /// </summary>
        public long UpTime
        {
            get => _upTime;
            set => this.RaiseAndSetIfChanged(ref _upTime, value);
        }

        /// <summary>
        /// Texts of the edit and delete button cells.
        /// </summary>
        public string EditIcon => "Edit";
        public string DeleteIcon => "Del";

        public static ChannelListEntry FromChannel(Channel channel)
        {
            return new ChannelListEntry
            {
                Id = channel.Id,
                Name = channel.Name,
                IsCore = channel.IsCore,
                NodeId = channel.NodeId,
                Product = channel.Product.ToString(),
                CameraId = channel.Stream?.ProfileId?.ToString()
            };
        }

        /// <summary>
        /// Copies the live values of the platform's status report for this channel.
        /// </summary>
        public void UpdateStatus(ChannelStatus status)
        {
            IsRunning = status.IsRunning;
            CpuUsage = status.CpuUsage;
            MemoryUsage = status.MemoryUsage;
            Fps = status.Fps;
            UpTime = status.UpTime;
        }
    }
}

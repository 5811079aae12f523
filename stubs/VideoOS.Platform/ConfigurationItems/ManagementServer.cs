// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the management server's
// configuration (cameras, analytics events, alarm definitions). Cameras come from cameras.json in the stand-in's
// folder (a default file is written when it is missing); analytics events and alarm definitions are kept in
// analyticsEvents.json and alarmDefinitions.json there.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// The configuration of one site. Each folder reads the stand-in's files when it is asked for, so a new
    /// ManagementServer sees the current state.
    /// </summary>
    public class ManagementServer
    {
        /// <summary>
        /// The stand-in has one site, so every site gives the same configuration.
        /// </summary>
        public ManagementServer(FQID site)
        {
        }

        /// <summary>
        /// The top-level camera groups, from cameras.json.
        /// </summary>
        public CameraGroupFolder CameraGroupFolder => new CameraGroupFolder(CameraData.Read());

        public AnalyticsEventFolder AnalyticsEventFolder => new AnalyticsEventFolder();

        public AlarmDefinitionFolder AlarmDefinitionFolder => new AlarmDefinitionFolder();

        /// <summary>
        /// Every camera of every group.
        /// </summary>
        internal IEnumerable<Camera> AllCameras()
        {
            IEnumerable<Camera> Cameras(CameraGroup group) =>
                group.CameraFolder.Cameras.Concat(group.CameraGroupFolder.CameraGroups.SelectMany(Cameras));
            return CameraGroupFolder.CameraGroups.SelectMany(Cameras);
        }
    }

    /// <summary>
    /// Base of the configuration items: an id, and the path that selects the item in server tasks,
    /// e.g. "AnalyticsEvent[3f2c…]".
    /// </summary>
    public abstract class Node
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonIgnore]
        public string Path => GetType().Name + "[" + Id + "]";
    }

    #region Cameras

    public class CameraGroupFolder
    {
        internal CameraGroupFolder(List<CameraGroup> groups)
        {
            CameraGroups = groups ?? new List<CameraGroup>();
        }

        public List<CameraGroup> CameraGroups { get; }
    }

    public class CameraFolder
    {
        internal CameraFolder(List<Camera> cameras)
        {
            Cameras = cameras ?? new List<Camera>();
        }

        public List<Camera> Cameras { get; }
    }

    /// <summary>
    /// A camera group: its sub-groups and its cameras. In cameras.json:
    /// { "id": "…", "name": "…", "groups": [ …groups… ], "cameras": [ { "id": "&lt;guid&gt;", "name": "…" } ] }.
    /// </summary>
    public class CameraGroup : Node
    {
        [JsonProperty("name")]
        public string DisplayName { get; set; }

        [JsonProperty("groups")]
        internal List<CameraGroup> Groups { get; set; }

        [JsonProperty("cameras")]
        internal List<Camera> Cameras { get; set; }

        [JsonIgnore]
        public CameraGroupFolder CameraGroupFolder => new CameraGroupFolder(Groups);

        [JsonIgnore]
        public CameraFolder CameraFolder => new CameraFolder(Cameras);
    }

    /// <summary>
    /// A camera; its Id is a Guid in text form.
    /// </summary>
    public class Camera : Node
    {
        [JsonProperty("name")]
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// Reads cameras.json (a JSON array of top-level groups), writing the default one first when it is missing.
    /// </summary>
    internal static class CameraData
    {
        private const string DefaultFile = @"[
  {
    ""id"": ""6a1d2c40-0b7e-4c51-9a43-2f1e8d7c0a01"", ""name"": ""Building A"",
    ""groups"": [
      {
        ""id"": ""6a1d2c40-0b7e-4c51-9a43-2f1e8d7c0a02"", ""name"": ""Parking"", ""groups"": [],
        ""cameras"": [ { ""id"": ""c0a80101-1111-4a4a-8b8b-000000000003"", ""name"": ""Parking Gate"" } ]
      }
    ],
    ""cameras"": [
      { ""id"": ""c0a80101-1111-4a4a-8b8b-000000000001"", ""name"": ""Entrance"" },
      { ""id"": ""c0a80101-1111-4a4a-8b8b-000000000002"", ""name"": ""Lobby"" }
    ]
  },
  {
    ""id"": ""6a1d2c40-0b7e-4c51-9a43-2f1e8d7c0a03"", ""name"": ""Building B"", ""groups"": [],
    ""cameras"": [
      { ""id"": ""c0a80101-1111-4a4a-8b8b-000000000004"", ""name"": ""Loading Dock"" },
      { ""id"": ""c0a80101-1111-4a4a-8b8b-000000000005"", ""name"": ""Corridor"" }
    ]
  }
]
";

        public static List<CameraGroup> Read()
        {
            var path = StandInFolder.File("cameras.json");
            if (!System.IO.File.Exists(path))
            {
                System.IO.Directory.CreateDirectory(StandInFolder.Location);
                System.IO.File.WriteAllText(path, DefaultFile);
            }
            return StandInFolder.Read<List<CameraGroup>>(path);
        }
    }

    #endregion

    #region Analytics events

    /// <summary>
    /// An analytics event type the server accepts; alarm definitions refer to it by Id.
    /// </summary>
    public class AnalyticsEvent : Node
    {
        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class AnalyticsEventFolder
    {
        internal const string File = "analyticsEvents.json";

        internal AnalyticsEventFolder()
        {
        }

        public List<AnalyticsEvent> AnalyticsEvents => Store.Read<AnalyticsEvent>(File);

        public AddAnalyticsEventServerTask AddAnalyticsEvent()
        {
            return new AddAnalyticsEventServerTask();
        }

        public RemoveAnalyticsEventServerTask RemoveAnalyticsEvent()
        {
            return new RemoveAnalyticsEventServerTask();
        }
    }

    /// <summary>
    /// Adds an analytics event named Name when executed.
    /// </summary>
    public class AddAnalyticsEventServerTask
    {
        public string Name { get; set; }

        public void Execute()
        {
            Store.Change<AnalyticsEvent>(AnalyticsEventFolder.File, events => events.Add(new AnalyticsEvent { Id = Guid.NewGuid().ToString(), Name = Name }));
        }
    }

    /// <summary>
    /// Removes the analytics event whose Path is ItemSelection when executed.
    /// </summary>
    public class RemoveAnalyticsEventServerTask
    {
        public string ItemSelection { get; set; }

        public void Execute()
        {
            Store.Change<AnalyticsEvent>(AnalyticsEventFolder.File, events => events.RemoveAll(e => e.Path == ItemSelection));
        }
    }

    #endregion

    #region Alarm definitions

    /// <summary>
    /// Raises an alarm when an event of EventType comes from one of the sources, e.g. SourceList "Camera[&lt;id&gt;]".
    /// </summary>
    public class AlarmDefinition : Node
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("eventTypeGroup")]
        public string EventTypeGroup { get; set; }

        [JsonProperty("eventType")]
        public string EventType { get; set; }

        [JsonProperty("sourceList")]
        public string SourceList { get; set; }
    }

    public class AlarmDefinitionFolder
    {
        internal const string File = "alarmDefinitions.json";

        internal AlarmDefinitionFolder()
        {
        }

        public List<AlarmDefinition> AlarmDefinitions => Store.Read<AlarmDefinition>(File);

        public AddAlarmDefinitionServerTask AddAlarmDefinition()
        {
            return new AddAlarmDefinitionServerTask();
        }

        public RemoveAlarmDefinitionServerTask RemoveAlarmDefinition()
        {
            return new RemoveAlarmDefinitionServerTask();
        }
    }

    /// <summary>
    /// Adds an alarm definition with these fields when executed.
    /// </summary>
    public class AddAlarmDefinitionServerTask
    {
        public string Name { get; set; }
        public string EventTypeGroup { get; set; }
        public string EventType { get; set; }
        public string SourceList { get; set; }

        public void Execute()
        {
            Store.Change<AlarmDefinition>(AlarmDefinitionFolder.File, definitions => definitions.Add(new AlarmDefinition
            {
                Id = Guid.NewGuid().ToString(),
                Name = Name,
                EventTypeGroup = EventTypeGroup,
                EventType = EventType,
                SourceList = SourceList
            }));
        }
    }

    /// <summary>
    /// Removes the alarm definition whose Path is ItemSelection when executed.
    /// </summary>
    public class RemoveAlarmDefinitionServerTask
    {
        public string ItemSelection { get; set; }

        public void Execute()
        {
            Store.Change<AlarmDefinition>(AlarmDefinitionFolder.File, definitions => definitions.RemoveAll(d => d.Path == ItemSelection));
        }
    }

    #endregion

    /// <summary>
    /// A JSON list file of the stand-in's folder; one change at a time, so tasks run in parallel lose nothing.
    /// </summary>
    internal static class Store
    {
        private static readonly object FileLock = new object();

        public static List<T> Read<T>(string file)
        {
            lock (FileLock)
            {
                return StandInFolder.Read<List<T>>(StandInFolder.File(file)) ?? new List<T>();
            }
        }

        public static void Change<T>(string file, Action<List<T>> change)
        {
            lock (FileLock)
            {
                var items = Read<T>(file);
                change(items);
                StandInFolder.Write(StandInFolder.File(file), items);
            }
        }
    }
}

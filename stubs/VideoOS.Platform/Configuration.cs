// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the item configurations that
// plug-ins save, kept as one JSON file per item in the stand-in's folder (Util.StandInFolder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VideoOS.Platform.Util;

namespace VideoOS.Platform
{
    /// <summary>
    /// Saves, reads and deletes the items of a plug-in. Item files live in &lt;folder&gt;/items/&lt;plug-in id&gt;/&lt;object id&gt;.json,
    /// so another process reading the same folder sees what this one saved.
    /// </summary>
    public class Configuration
    {
        private static readonly object FileLock = new object();

        public static Configuration Instance { get; } = new Configuration();

        /// <summary>
        /// The server the host is logged in to.
        /// </summary>
        public FQID ServerFQID => EnvironmentManager.Instance.MasterSite;

        /// <summary>
        /// The plug-in's items of one kind, by name. With a parent only its children are given.
        /// </summary>
        public List<Item> GetItemConfigurations(Guid pluginId, Item parentItem, Guid kind)
        {
            return ReadAll(pluginId)
                .Where(item => item.FQID.Kind == kind && (parentItem == null || item.FQID.ParentId == parentItem.FQID.ObjectId))
                .OrderBy(item => item.Name)
                .ToList();
        }

        /// <summary>
        /// One item of the plug-in, or null when none is saved under that id and kind.
        /// </summary>
        public Item GetItemConfiguration(Guid pluginId, Guid kind, Guid objectId)
        {
            lock (FileLock)
            {
                var item = StandInFolder.Read<StoredItem>(ItemFile(pluginId, objectId))?.ToItem();
                return item != null && item.FQID.Kind == kind ? item : null;
            }
        }

        /// <summary>
        /// Saves the item (a new one or a change), replacing what was saved under its object id.
        /// </summary>
        public void SaveItemConfiguration(Guid pluginId, Item item)
        {
            lock (FileLock)
            {
                StandInFolder.Write(ItemFile(pluginId, item.FQID.ObjectId), StoredItem.From(item));
            }
        }

        public void DeleteItemConfiguration(Guid pluginId, Item item)
        {
            lock (FileLock)
            {
                File.Delete(ItemFile(pluginId, item.FQID.ObjectId));
            }
        }

        /// <summary>
        /// The saved items of one kind, of any plug-in.
        /// </summary>
        public List<Item> GetItemsByKind(Guid kind)
        {
            var folder = StandInFolder.File("items");
            if (!Directory.Exists(folder))
            {
                return new List<Item>();
            }
            return Directory.GetDirectories(folder)
                .SelectMany(pluginFolder => Guid.TryParse(Path.GetFileName(pluginFolder), out var pluginId) ? ReadAll(pluginId) : new List<Item>())
                .Where(item => item.FQID.Kind == kind)
                .OrderBy(item => item.Name)
                .ToList();
        }

        private static List<Item> ReadAll(Guid pluginId)
        {
            var folder = StandInFolder.File("items", pluginId.ToString());
            lock (FileLock)
            {
                return Directory.Exists(folder)
                    ? Directory.GetFiles(folder, "*.json").Select(file => StandInFolder.Read<StoredItem>(file).ToItem()).ToList()
                    : new List<Item>();
            }
        }

        private static string ItemFile(Guid pluginId, Guid objectId)
        {
            return StandInFolder.File("items", pluginId.ToString(), objectId + ".json");
        }

        /// <summary>
        /// The file form of an item.
        /// </summary>
        private class StoredItem
        {
            public string Name { get; set; }
            public Guid ServerId { get; set; }
            public Guid ParentId { get; set; }
            public Guid ObjectId { get; set; }
            public FolderType FolderType { get; set; }
            public Guid Kind { get; set; }
            public Dictionary<string, string> Properties { get; set; }

            public static StoredItem From(Item item)
            {
                return new StoredItem
                {
                    Name = item.Name,
                    ServerId = item.FQID.ServerId,
                    ParentId = item.FQID.ParentId,
                    ObjectId = item.FQID.ObjectId,
                    FolderType = item.FQID.FolderType,
                    Kind = item.FQID.Kind,
                    Properties = item.Properties
                };
            }

            public Item ToItem()
            {
                var item = new Item(new FQID(ServerId, ParentId, ObjectId, FolderType, Kind), Name);
                foreach (var property in Properties ?? new Dictionary<string, string>())
                {
                    item.Properties[property.Key] = property.Value;
                }
                return item;
            }
        }
    }
}

// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: items, and the temporary
// group/view items of the operator client.
using System;
using System.Collections.Generic;
using System.Drawing;
using VideoOS.Platform.Client;

namespace VideoOS.Platform
{
    /// <summary>
    /// An item of the VMS: a name, an identity and string properties (a plug-in keeps its fields there).
    /// </summary>
    public class Item
    {
        // The alarm plug-in reads this field by reflection, so its name and type must stay.
        private List<Item> _children = new List<Item>();

        public Item(FQID fqid, string name)
        {
            FQID = fqid;
            Name = name;
        }

        public string Name { get; set; }

        public FQID FQID { get; set; }

        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public List<Item> GetChildren()
        {
            return _children;
        }
    }

    /// <summary>
    /// An item of the operator client's own configuration (groups and views) that can hold children.
    /// </summary>
    public class ConfigItem : Item
    {
        public ConfigItem(FQID fqid, string name)
            : base(fqid, name)
        {
        }

        /// <summary>
        /// Adds a child under this item. A view that is not a folder gets a layout (a ViewAndLayoutItem).
        /// </summary>
        public ConfigItem AddChild(string name, Guid kind, FolderType folderType)
        {
            var fqid = new FQID(FQID.ServerId, FQID.ObjectId, Guid.NewGuid(), folderType, kind);
            var child = kind == Kind.View && folderType == FolderType.No ? new ViewAndLayoutItem(fqid, name) : new ConfigItem(fqid, name);
            GetChildren().Add(child);
            return child;
        }

        /// <summary>
        /// Tells the host the item changed. The stand-in keeps these items in memory only, so there is nothing to reload.
        /// </summary>
        public void PropertiesModified()
        {
        }
    }

    /// <summary>
    /// A view: its layout (rectangles on a 1000 x 1000 grid) and the view item plug-in placed in each cell. The
    /// stand-in shows no views, so it keeps only the layout.
    /// </summary>
    public class ViewAndLayoutItem : ConfigItem
    {
        public ViewAndLayoutItem(FQID fqid, string name)
            : base(fqid, name)
        {
        }

        public Rectangle[] Layout { get; set; } = new Rectangle[0];

        public void InsertViewItemPlugin(int index, ViewItemPlugin plugin, Dictionary<string, string> properties)
        {
        }

        /// <summary>
        /// The stand-in keeps views in memory only, so saving writes nothing.
        /// </summary>
        public void Save()
        {
        }
    }
}

// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the administration client's
// item tree (item kinds a plug-in adds, and the manager that edits their items).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Edits the items of one kind for the administration client: the host lists them (GetItems), shows the detail
    /// control of the selected one (GenerateDetailUserControl + FillUserControl), saves (ValidateAndSaveUserControl),
    /// adds (GenerateAddUserControl + CreateItem), renames (SetItemName) and deletes (DeleteItem).
    /// </summary>
    public abstract class ItemManager
    {
        /// <summary>
        /// The item being edited.
        /// </summary>
        public Item CurrentItem { get; set; }

        /// <summary>
        /// Raised when the user changed the detail control's item, so the host offers to save it.
        /// </summary>
        public event EventHandler ConfigurationChangedByUser;

        /// <summary>
        /// The handler a plug-in hands to its detail control; it tells the host of a change.
        /// </summary>
        public void ConfigurationChangedByUserHandler(object sender, EventArgs e)
        {
            ConfigurationChangedByUser?.Invoke(sender, e);
        }

        public abstract UserControl GenerateDetailUserControl();

        public abstract UserControl GenerateAddUserControl(Item parentItem, FQID suggestedFQID);

        public abstract void ReleaseUserControl();

        public abstract void FillUserControl(Item item);

        /// <summary>
        /// Clears the detail control (no item selected).
        /// </summary>
        public abstract void FillUserControl();

        public abstract string GetItemName();

        public abstract void SetItemName(string name);

        public abstract bool ValidateAndSaveUserControl();

        public abstract Item CreateItem(Item parentItem, FQID suggestedFQID, UserControl addUserControl);

        public abstract Item GetItem(FQID fqid);

        public abstract List<Item> GetItems();

        public abstract List<Item> GetItems(Item parentItem);

        public abstract void DeleteItem(Item item);
    }

    /// <summary>
    /// An item kind in the administration client's tree, with the manager that edits its items. The host reads
    /// only its name and manager.
    /// </summary>
    public class ItemNode
    {
        public ItemNode(Guid kind, Guid parentKind, string name, Image image, string namePlural, Image imagePlural,
                        Category category, bool includeInExport, ItemsAllowed itemsAllowed, ItemManager itemManager)
        {
            Name = name;
            ItemManager = itemManager;
        }

        public string Name { get; }
        public ItemManager ItemManager { get; }
    }

    /// <summary>
    /// The tree section an item kind appears in.
    /// </summary>
    public enum Category
    {
        Owners
    }

    /// <summary>
    /// How many items of a kind may exist under one parent.
    /// </summary>
    public enum ItemsAllowed
    {
        Single
    }

    /// <summary>
    /// Where the administration client places a plug-in's node.
    /// </summary>
    public enum AdminPlacementHint
    {
        ServerRoot
    }
}

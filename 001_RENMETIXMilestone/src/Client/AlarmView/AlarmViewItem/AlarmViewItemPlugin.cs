/*
 * Provides a view item plugin that creates alarm view item managers and records each one in a
 * static list shared by all plugin instances; Close disposes and unregisters the most recent one,
 * and Init must run before any manager is generated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VideoOS.Platform.Client;

namespace RENMETIX.Milestone.Client.AlarmView.AlarmViewItem
{
    class AlarmViewItemPlugin: ViewItemPlugin
    {
        /// <summary>
        /// Holds only the manager from the latest GenerateViewItemManager call, while earlier ones
        /// stay in RegisteredItemManagers.
        /// </summary>
        public AlarmViewItemManager itemManager;

        /// <summary>
        /// Static, so every plugin instance adds to and removes from the same list, which stays
        /// null until Init runs.
        /// </summary>
        public static List<AlarmViewItemManager> RegisteredItemManagers { get; private set; }

        public override Guid Id 
        { 
            get { return AlarmViewPluginDefinition.AlarmViewItemPluginId; }
        }

        public override Image Icon
        {
            get { return Properties.Resources.Telbedex_O; }
        }

        public override string Name
        {
            get { return "Telbedex Alarm View"; }
        }

        public override bool IsPrintEnabled
        {
            get { return false; }
        }

        public AlarmViewItemPlugin()
        {
        }

        public override ViewItemManager GenerateViewItemManager()
        {
            itemManager = new AlarmViewItemManager();
            // Relies on Init having created the list.
            RegisteredItemManagers.Add(itemManager);
            return itemManager;
        }

        public override void Init()
        {
            // Creating the list only when it is null keeps managers that were registered by other
            // instances or by earlier Init calls.
            if (RegisteredItemManagers == null)
            {
                RegisteredItemManagers = new List<AlarmViewItemManager>();
            }
        }

        public override void Close()
        {
            // Nothing was generated, so there is nothing to dispose or unregister.
            if (itemManager == null)
            {
                return;
            }
            itemManager.Dispose();
            RegisteredItemManagers.Remove(itemManager);
        }
    }
}

// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: settings pages a plug-in adds
// to the operator client's settings (full build only). Their properties are kept in the stand-in's folder,
// settings/<panel id>.json.
using System;
using System.Collections.Generic;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// A settings page: the host calls Init, shows GenerateUserControl, and on save calls TrySaveChanges.
    /// </summary>
    public abstract class SettingsPanelPlugin
    {
        private Dictionary<string, string> properties = new Dictionary<string, string>();

        public abstract Guid Id { get; }

        public abstract string Title { get; }

        public abstract void Init();

        public abstract void Close();

        public abstract System.Windows.Controls.UserControl GenerateUserControl();

        public abstract void CloseUserControl();

        public abstract bool TrySaveChanges(out string errorMessage);

        /// <summary>
        /// Loads the saved properties. The stand-in keeps one set per panel, so the flag changes nothing.
        /// </summary>
        protected void LoadProperties(bool userSettings)
        {
            properties = StandInFolder.Read<Dictionary<string, string>>(PropertiesFile) ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// A loaded property, or null when it is not set.
        /// </summary>
        protected string GetProperty(string key)
        {
            return properties.TryGetValue(key, out var value) ? value : null;
        }

        protected void SetProperty(string key, string value)
        {
            properties[key] = value;
        }

        protected void SaveProperties(bool userSettings)
        {
            StandInFolder.Write(PropertiesFile, properties);
        }

        private string PropertiesFile => StandInFolder.File("settings", Id + ".json");
    }
}

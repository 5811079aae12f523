/*
 * Holds the per-user popup settings and builds the WPF panel that edits them. The settings are
 * popup on/off, the chosen C3 server name and a semicolon-separated list of event types, all
 * stored as plugin properties. Init loads these values, lists the configured C3 server items, and
 * switches to an error state if there are no servers or the saved server is gone.
 * GenerateUserControl then shows either the editor or an error-only panel. TrySaveChanges writes
 * the panel's values back, saves them and runs Init again. AlarmEventHandler reads PopupEnabled
 * and EnabledMessages from this same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform;
using VideoOS.Platform.Client;

namespace RENMETIX.Milestone.Client.AlarmView.SettingsPanel
{

    public class C3SettingsPanelPlugin : SettingsPanelPlugin
    {

        private SettingsPanel? userControl;

        string enabledPropKey = "c3AlarmView_Enabled";
        string c3ServerPropKey = "c3AlarmView_C3Server";
        string enabledMsgsPropKey = "c3AlarmView_EnabledMsgs";
        /// <summary>
        /// Used when no value has been saved. Entries are split on ';' and matched exactly, case
        /// included, against event header types.
        /// </summary>
        string defaultMessages = "FACE_RECOGNIZED;FACE_TEST";

        public override Guid Id => new Guid("F2F511B1-808D-47D7-98E0-C2580A32B01B");
        public override string Title => "Telbedex Alarm Notifications";

        public bool PopupEnabled { get; set; }
        public List<string>? C3Servers { get; set; }
        public string? SelectedC3ServerName { get; set; }
        public Item? SelectedC3Server { get; set; }

        public string? EnabledMessages { get; set; }
        public bool HasError { get; set; }
        public string? ErrorMessage { get; set; }

        public override void Close() { }

        public override void CloseUserControl()
        {
            this.userControl = null;
        }

        /// <summary>
        /// Both constructors' arguments rely on Init having run first; in the error state only the
        /// message reaches the panel.
        /// </summary>
        public override System.Windows.Controls.UserControl GenerateUserControl()
        {
            if (!this.HasError)
            {
                // The null-forgiving operators depend on Init having set these values on its
                // successful path.
                this.userControl = new SettingsPanel(this.PopupEnabled, this.SelectedC3ServerName!, this.EnabledMessages!, this.C3Servers!);
            }
            else
            {
                this.userControl = new SettingsPanel(this.ErrorMessage!);
            }
            return this.userControl;
        }

        public override void Init()
        {
            LoadProperties(true);
            // Cleared before the checks, so an earlier error goes away once the configuration
            // becomes valid again.
            this.HasError = false;
            // The value is saved with bool.ToString(), so only "True" turns popups on; a missing
            // property gives false.
            this.PopupEnabled = this.GetProperty(enabledPropKey) == "True";
            this.SelectedC3ServerName = this.GetProperty(c3ServerPropKey);
            this.EnabledMessages = this.GetProperty(enabledMsgsPropKey);
            if (this.EnabledMessages == null)
            {
                this.EnabledMessages = this.defaultMessages;
            }

            // The names of the returned server items become the choices shown in the panel.
            List<Item> items = VideoOS.Platform.Configuration.Instance.GetItemConfigurations(new Guid("c15f6643-bf17-4a0e-9cdd-74ed895a73a5"), null, AlarmViewPluginDefinition.C3ServerKind);
            this.C3Servers = items.Select(item => item.Name).ToList();
            // With no servers the method stops here, so SelectedC3Server keeps whatever value it
            // had before.
            if (this.C3Servers.Count == 0)
            {
                SetError("No C3 Server Configuration found");
                return;
            }
            // With no saved choice the first server is used: for servers ["A","B"] and no stored
            // name, "A" is selected.
            if (this.SelectedC3ServerName == null)
            {
                this.SelectedC3ServerName = this.C3Servers[0];
            }

            // The comparison is an exact name match, so a renamed server also leads to this error.
            if (!this.C3Servers.Contains(this.SelectedC3ServerName))
            {
                SetError("Configured C3 Server does not exist anymore.");
                return;
            }

            this.SelectedC3Server = items.Where(x => x.Name == this.SelectedC3ServerName).First();

            if (this.SelectedC3ServerName == null)
            {
                this.SelectedC3ServerName = this.C3Servers[0];
            }
        }

        /// <summary>
        /// Reads from the control built by GenerateUserControl, so it fails if that method has not
        /// run or CloseUserControl has cleared the control.
        /// </summary>
        public override bool TrySaveChanges(out string errorMessage)
        {
            SetProperty(enabledPropKey, this.userControl!.PopupEnabled.ToString());
            SetProperty(c3ServerPropKey, this.userControl.SelectedC3Server);
            SetProperty(enabledMsgsPropKey, this.userControl.EnabledMessages);

            SaveProperties(true);
            // Reloads the saved values into this instance, so readers of the plugin see them now.
            Init();
            errorMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Also turns popups off, so AlarmEventHandler opens no popup while the configuration is
        /// broken.
        /// </summary>
        private void SetError(string message)
        {
            this.HasError = true;
            this.PopupEnabled = false;
            this.ErrorMessage = message;
        }
    }
}

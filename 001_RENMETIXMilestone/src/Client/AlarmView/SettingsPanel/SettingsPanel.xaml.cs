/*
 * WPF settings panel that carries its values in public properties for the XAML to read. The first
 * constructor sets up an editable panel. The second carries only an error message and sets
 * UIEnabled to false.
 */
using RENMETIX.Milestone.Client.AlarmView.WPF;
using System.Collections.Generic;
using System.Windows.Controls;

namespace RENMETIX.Milestone.Client.AlarmView.SettingsPanel
{
    /// <summary>
    /// Interaction logic for SettingsPanel.xaml
    /// </summary>
    public partial class SettingsPanel : UserControl
    {
        public bool PopupEnabled { get; set; }
        public List<string>? C3Servers { get; set; }
        public string? SelectedC3Server { get; set; }
        public string? EnabledMessages { get;  set; }
        public string? ErrorMessage { get; set; }
        /// <summary>
        /// True only when built by the editing constructor; false for the error panel.
        /// </summary>
        public bool UIEnabled { get; set; }

        public SettingsPanel(bool popupEnabled, string selectedC3Server, string enabledMessages, List<string> c3Servers)
        {
            this.PopupEnabled = popupEnabled;
            this.C3Servers = c3Servers;
            this.SelectedC3Server = selectedC3Server;
            this.EnabledMessages = enabledMessages;
            this.UIEnabled = true;
            // The values are assigned before InitializeComponent, and the properties raise no
            // change notification, so later assignments are not signalled to the view.
            InitializeComponent();
        }

        public SettingsPanel(string errorMessage)
        {
            this.ErrorMessage = errorMessage;
            this.UIEnabled = false;
            InitializeComponent();
        }
    }
}

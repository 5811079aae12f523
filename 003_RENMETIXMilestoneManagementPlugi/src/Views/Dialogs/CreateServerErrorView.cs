using System;
using System.Windows.Forms;
using RENMETIX.Milestone.Common.Models;

namespace RENMETIX.Milestone.ManagementPlugin.Views.Dialogs
{
    /// <summary>
    /// Tells why a server configuration could not be checked and asks whether to save it anyway
    /// (RETRY) or not (CANCEL). Closing the dialog counts as CANCEL.
    /// </summary>
    public partial class CreateServerErrorView : Form
    {
        public CreateServerErrorView(string message)
        {
            InitializeComponent();
            tbMessage.Text = message.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            Icon = Properties.Resources.C3IconBlue;
            ActiveControl = btnCancel;
        }

        public ErrorRecoveryOption Result { get; private set; } = ErrorRecoveryOption.CANCEL;

        private void btnRetry_Click(object sender, EventArgs e)
        {
            Result = ErrorRecoveryOption.RETRY;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Result = ErrorRecoveryOption.CANCEL;
            Close();
        }
    }
}

namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class VideoStreamView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.streamPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(778, 50);
            this.topPanel.TabIndex = 1;
            // 
            // streamPanel
            // 
            this.streamPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.streamPanel.Location = new System.Drawing.Point(0, 50);
            this.streamPanel.Name = "streamPanel";
            this.streamPanel.Size = new System.Drawing.Size(778, 608);
            this.streamPanel.TabIndex = 2;
            // 
            // VideoStreamView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.streamPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "VideoStreamView";
            this.Size = new System.Drawing.Size(778, 658);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel topPanel;
        private Panel streamPanel;
    }
}

namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class MainView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pageChannel = new System.Windows.Forms.TabPage();
            this.loadingRing = new System.Windows.Forms.PictureBox();
            this.pageWebClient = new System.Windows.Forms.TabPage();
            this.pageEventLog = new System.Windows.Forms.TabPage();
            this.pageSysLog = new System.Windows.Forms.TabPage();
            this.pageConfig = new System.Windows.Forms.TabPage();
            this.pageLicensing = new System.Windows.Forms.TabPage();
            this.tabIcons = new System.Windows.Forms.ImageList(this.components);
            this.pageFaceLog = new System.Windows.Forms.TabPage();
            this.pageLprLog = new System.Windows.Forms.TabPage();
            this.tabControl.SuspendLayout();
            this.pageChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingRing)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Controls.Add(this.pageChannel);
            this.tabControl.Controls.Add(this.pageWebClient);
            this.tabControl.Controls.Add(this.pageFaceLog);
            this.tabControl.Controls.Add(this.pageLprLog);
            this.tabControl.Controls.Add(this.pageEventLog);
            this.tabControl.Controls.Add(this.pageSysLog);
            this.tabControl.Controls.Add(this.pageConfig);
            this.tabControl.Controls.Add(this.pageLicensing);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.tabIcons;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(948, 456);
            this.tabControl.TabIndex = 0;
            // 
            // pageChannel
            // 
            this.pageChannel.Controls.Add(this.loadingRing);
            this.pageChannel.ImageIndex = 0;
            this.pageChannel.Location = new System.Drawing.Point(4, 4);
            this.pageChannel.Name = "pageChannel";
            this.pageChannel.Padding = new System.Windows.Forms.Padding(3);
            this.pageChannel.Size = new System.Drawing.Size(940, 429);
            this.pageChannel.TabIndex = 0;
            this.pageChannel.Text = "Server";
            this.pageChannel.UseVisualStyleBackColor = true;
            // 
            // loadingRing
            // 
            this.loadingRing.BackColor = System.Drawing.Color.Transparent;
            this.loadingRing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingRing.Image = global::RENMETIX.Milestone.ManagementPlugin.Properties.Resources.ProgressRingLarge;
            this.loadingRing.InitialImage = null;
            this.loadingRing.Location = new System.Drawing.Point(3, 3);
            this.loadingRing.Margin = new System.Windows.Forms.Padding(2);
            this.loadingRing.Name = "loadingRing";
            this.loadingRing.Size = new System.Drawing.Size(934, 423);
            this.loadingRing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingRing.TabIndex = 0;
            this.loadingRing.TabStop = false;
            this.loadingRing.Visible = false;
            // 
            // pageWebClient
            // 
            this.pageWebClient.ImageIndex = 1;
            this.pageWebClient.Location = new System.Drawing.Point(4, 4);
            this.pageWebClient.Name = "pageWebClient";
            this.pageWebClient.Padding = new System.Windows.Forms.Padding(3);
            this.pageWebClient.Size = new System.Drawing.Size(940, 429);
            this.pageWebClient.TabIndex = 1;
            this.pageWebClient.Text = "Web Client";
            this.pageWebClient.UseVisualStyleBackColor = true;
            // 
            // pageEventLog
            // 
            this.pageEventLog.Location = new System.Drawing.Point(4, 4);
            this.pageEventLog.Name = "pageEventLog";
            this.pageEventLog.Size = new System.Drawing.Size(940, 429);
            this.pageEventLog.TabIndex = 4;
            this.pageEventLog.Text = "Event Log";
            this.pageEventLog.UseVisualStyleBackColor = true;
            // 
            // pageSysLog
            // 
            this.pageSysLog.Location = new System.Drawing.Point(4, 4);
            this.pageSysLog.Name = "pageSysLog";
            this.pageSysLog.Padding = new System.Windows.Forms.Padding(3);
            this.pageSysLog.Size = new System.Drawing.Size(940, 429);
            this.pageSysLog.TabIndex = 5;
            this.pageSysLog.Text = "System Log";
            this.pageSysLog.UseVisualStyleBackColor = true;
            // 
            // pageConfig
            // 
            this.pageConfig.Location = new System.Drawing.Point(4, 4);
            this.pageConfig.Margin = new System.Windows.Forms.Padding(2);
            this.pageConfig.Name = "pageConfig";
            this.pageConfig.Size = new System.Drawing.Size(940, 429);
            this.pageConfig.TabIndex = 2;
            this.pageConfig.Text = "Configuration";
            this.pageConfig.UseVisualStyleBackColor = true;
            // 
            // pageLicensing
            // 
            this.pageLicensing.Location = new System.Drawing.Point(4, 4);
            this.pageLicensing.Margin = new System.Windows.Forms.Padding(2);
            this.pageLicensing.Name = "pageLicensing";
            this.pageLicensing.Size = new System.Drawing.Size(940, 429);
            this.pageLicensing.TabIndex = 3;
            this.pageLicensing.Text = "Licensing";
            this.pageLicensing.UseVisualStyleBackColor = true;
            // 
            // tabIcons
            // 
            this.tabIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabIcons.ImageStream")));
            this.tabIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.tabIcons.Images.SetKeyName(0, "c3_blue_server_300dpi.png");
            this.tabIcons.Images.SetKeyName(1, "c3_blue_300dpi.png");
            // 
            // pageFaceLog
            // 
            this.pageFaceLog.Location = new System.Drawing.Point(4, 4);
            this.pageFaceLog.Name = "pageFaceLog";
            this.pageFaceLog.Padding = new System.Windows.Forms.Padding(3);
            this.pageFaceLog.Size = new System.Drawing.Size(940, 429);
            this.pageFaceLog.TabIndex = 6;
            this.pageFaceLog.Text = "Face Log";
            this.pageFaceLog.UseVisualStyleBackColor = true;
            // 
            // pageLprLog
            // 
            this.pageLprLog.Location = new System.Drawing.Point(4, 4);
            this.pageLprLog.Name = "pageLprLog";
            this.pageLprLog.Padding = new System.Windows.Forms.Padding(3);
            this.pageLprLog.Size = new System.Drawing.Size(940, 429);
            this.pageLprLog.TabIndex = 7;
            this.pageLprLog.Text = "LPR Log";
            this.pageLprLog.UseVisualStyleBackColor = true;
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "MainView";
            this.Size = new System.Drawing.Size(948, 456);
            this.tabControl.ResumeLayout(false);
            this.pageChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loadingRing)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TabControl tabControl;
        private TabPage pageChannel;
        private TabPage pageWebClient;
        private ImageList tabIcons;
        private TabPage pageConfig;
        private TabPage pageLicensing;
        private PictureBox loadingRing;
        private TabPage pageEventLog;
        private TabPage pageSysLog;
        private TabPage pageFaceLog;
        private TabPage pageLprLog;
    }
}

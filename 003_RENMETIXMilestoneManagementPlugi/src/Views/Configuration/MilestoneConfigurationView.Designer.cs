namespace RENMETIX.Milestone.ManagementPlugin.Views.Configuration
{
    partial class MilestoneConfigurationView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pbMilestoneLoading = new System.Windows.Forms.PictureBox();
            this.lbTestResultMilestoneTooltip = new System.Windows.Forms.Label();
            this.lbTestResultMilestone = new System.Windows.Forms.Label();
            this.btnTestMilestoneInterface = new System.Windows.Forms.Button();
            this.lbEventPortError = new System.Windows.Forms.Label();
            this.lbMilestoneCredentialsError = new System.Windows.Forms.Label();
            this.lbMilestoneNetworkingError = new System.Windows.Forms.Label();
            this.btnAutoConfig = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbMilestoneUsername = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbMilestoneAnalyticsEventPort = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMilestonePort = new System.Windows.Forms.TextBox();
            this.tbMilestoneHost = new System.Windows.Forms.TextBox();
            this.tbMilestonePassword = new System.Windows.Forms.TextBox();
            this.errorToolTipMilestone = new System.Windows.Forms.ToolTip(this.components);
            this.labelType = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMilestoneLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.pbMilestoneLoading);
            this.mainPanel.Controls.Add(this.lbTestResultMilestoneTooltip);
            this.mainPanel.Controls.Add(this.lbTestResultMilestone);
            this.mainPanel.Controls.Add(this.btnTestMilestoneInterface);
            this.mainPanel.Controls.Add(this.lbEventPortError);
            this.mainPanel.Controls.Add(this.lbMilestoneCredentialsError);
            this.mainPanel.Controls.Add(this.lbMilestoneNetworkingError);
            this.mainPanel.Controls.Add(this.labelType);
            this.mainPanel.Controls.Add(this.btnAutoConfig);
            this.mainPanel.Controls.Add(this.label10);
            this.mainPanel.Controls.Add(this.label9);
            this.mainPanel.Controls.Add(this.tbMilestoneUsername);
            this.mainPanel.Controls.Add(this.label8);
            this.mainPanel.Controls.Add(this.tbMilestoneAnalyticsEventPort);
            this.mainPanel.Controls.Add(this.label7);
            this.mainPanel.Controls.Add(this.label6);
            this.mainPanel.Controls.Add(this.tbMilestonePort);
            this.mainPanel.Controls.Add(this.tbMilestoneHost);
            this.mainPanel.Controls.Add(this.tbMilestonePassword);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(448, 354);
            this.mainPanel.TabIndex = 0;
            // 
            // pbMilestoneLoading
            // 
            this.pbMilestoneLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMilestoneLoading.Image = global::RENMETIX.Milestone.ManagementPlugin.Properties.Resources.ProgressRing;
            this.pbMilestoneLoading.Location = new System.Drawing.Point(415, 319);
            this.pbMilestoneLoading.Margin = new System.Windows.Forms.Padding(2);
            this.pbMilestoneLoading.Name = "pbMilestoneLoading";
            this.pbMilestoneLoading.Size = new System.Drawing.Size(21, 21);
            this.pbMilestoneLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMilestoneLoading.TabIndex = 42;
            this.pbMilestoneLoading.TabStop = false;
            // 
            // lbTestResultMilestoneTooltip
            // 
            this.lbTestResultMilestoneTooltip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTestResultMilestoneTooltip.AutoSize = true;
            this.lbTestResultMilestoneTooltip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTestResultMilestoneTooltip.ForeColor = System.Drawing.Color.Firebrick;
            this.lbTestResultMilestoneTooltip.Location = new System.Drawing.Point(365, 303);
            this.lbTestResultMilestoneTooltip.Name = "lbTestResultMilestoneTooltip";
            this.lbTestResultMilestoneTooltip.Size = new System.Drawing.Size(45, 13);
            this.lbTestResultMilestoneTooltip.TabIndex = 41;
            this.lbTestResultMilestoneTooltip.Text = "(Details)";
            this.lbTestResultMilestoneTooltip.Visible = false;
            // 
            // lbTestResultMilestone
            // 
            this.lbTestResultMilestone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTestResultMilestone.AutoSize = true;
            this.lbTestResultMilestone.Location = new System.Drawing.Point(330, 303);
            this.lbTestResultMilestone.Name = "lbTestResultMilestone";
            this.lbTestResultMilestone.Size = new System.Drawing.Size(0, 13);
            this.lbTestResultMilestone.TabIndex = 31;
            // 
            // btnTestMilestoneInterface
            // 
            this.btnTestMilestoneInterface.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestMilestoneInterface.Location = new System.Drawing.Point(239, 319);
            this.btnTestMilestoneInterface.Name = "btnTestMilestoneInterface";
            this.btnTestMilestoneInterface.Size = new System.Drawing.Size(171, 21);
            this.btnTestMilestoneInterface.TabIndex = 40;
            this.btnTestMilestoneInterface.Text = "Test RENMETIX Milestone Interface";
            this.btnTestMilestoneInterface.UseVisualStyleBackColor = true;
            // 
            // lbEventPortError
            // 
            this.lbEventPortError.AutoSize = true;
            this.lbEventPortError.ForeColor = System.Drawing.Color.Firebrick;
            this.lbEventPortError.Location = new System.Drawing.Point(95, 243);
            this.lbEventPortError.Name = "lbEventPortError";
            this.lbEventPortError.Size = new System.Drawing.Size(0, 13);
            this.lbEventPortError.TabIndex = 39;
            // 
            // lbMilestoneCredentialsError
            // 
            this.lbMilestoneCredentialsError.AutoSize = true;
            this.lbMilestoneCredentialsError.ForeColor = System.Drawing.Color.Firebrick;
            this.lbMilestoneCredentialsError.Location = new System.Drawing.Point(95, 140);
            this.lbMilestoneCredentialsError.Name = "lbMilestoneCredentialsError";
            this.lbMilestoneCredentialsError.Size = new System.Drawing.Size(0, 13);
            this.lbMilestoneCredentialsError.TabIndex = 37;
            // 
            // lbMilestoneNetworkingError
            // 
            this.lbMilestoneNetworkingError.AutoSize = true;
            this.lbMilestoneNetworkingError.ForeColor = System.Drawing.Color.Firebrick;
            this.lbMilestoneNetworkingError.Location = new System.Drawing.Point(97, 55);
            this.lbMilestoneNetworkingError.Name = "lbMilestoneNetworkingError";
            this.lbMilestoneNetworkingError.Size = new System.Drawing.Size(0, 13);
            this.lbMilestoneNetworkingError.TabIndex = 36;
            // 
            // btnAutoConfig
            // 
            this.btnAutoConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoConfig.Location = new System.Drawing.Point(239, 14);
            this.btnAutoConfig.Name = "btnAutoConfig";
            this.btnAutoConfig.Size = new System.Drawing.Size(168, 21);
            this.btnAutoConfig.TabIndex = 27;
            this.btnAutoConfig.Text = "Try Auto-Configuration";
            this.btnAutoConfig.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Port:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Host:";
            // 
            // tbMilestoneUsername
            // 
            this.tbMilestoneUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMilestoneUsername.Location = new System.Drawing.Point(95, 181);
            this.tbMilestoneUsername.Name = "tbMilestoneUsername";
            this.tbMilestoneUsername.Size = new System.Drawing.Size(312, 20);
            this.tbMilestoneUsername.TabIndex = 34;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 263);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Event Port:";
            // 
            // tbMilestoneAnalyticsEventPort
            // 
            this.tbMilestoneAnalyticsEventPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMilestoneAnalyticsEventPort.Location = new System.Drawing.Point(97, 260);
            this.tbMilestoneAnalyticsEventPort.Name = "tbMilestoneAnalyticsEventPort";
            this.tbMilestoneAnalyticsEventPort.Size = new System.Drawing.Size(311, 20);
            this.tbMilestoneAnalyticsEventPort.TabIndex = 38;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Username:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 214);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Password:";
            // 
            // tbMilestonePort
            // 
            this.tbMilestonePort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMilestonePort.Location = new System.Drawing.Point(96, 98);
            this.tbMilestonePort.Name = "tbMilestonePort";
            this.tbMilestonePort.Size = new System.Drawing.Size(311, 20);
            this.tbMilestonePort.TabIndex = 30;
            // 
            // tbMilestoneHost
            // 
            this.tbMilestoneHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMilestoneHost.Location = new System.Drawing.Point(96, 71);
            this.tbMilestoneHost.Name = "tbMilestoneHost";
            this.tbMilestoneHost.Size = new System.Drawing.Size(311, 20);
            this.tbMilestoneHost.TabIndex = 29;
            // 
            // tbMilestonePassword
            // 
            this.tbMilestonePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMilestonePassword.Location = new System.Drawing.Point(95, 211);
            this.tbMilestonePassword.Name = "tbMilestonePassword";
            this.tbMilestonePassword.Size = new System.Drawing.Size(312, 20);
            this.tbMilestonePassword.TabIndex = 35;
            this.tbMilestonePassword.UseSystemPasswordChar = true;
            // 
            // errorToolTipMilestone
            // 
            this.errorToolTipMilestone.AutoPopDelay = 20000;
            this.errorToolTipMilestone.InitialDelay = 100;
            this.errorToolTipMilestone.ReshowDelay = 0;
            this.errorToolTipMilestone.ShowAlways = true;
            this.errorToolTipMilestone.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(18, 153);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(125, 13);
            this.labelType.TabIndex = 32;
            this.labelType.Text = "Windows Authentication:";
            this.labelType.Click += new System.EventHandler(this.labelType_Click);
            // 
            // MilestoneConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.MinimumSize = new System.Drawing.Size(448, 354);
            this.Name = "MilestoneConfigurationView";
            this.Size = new System.Drawing.Size(448, 354);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMilestoneLoading)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.PictureBox pbMilestoneLoading;
        private System.Windows.Forms.Label lbTestResultMilestoneTooltip;
        private System.Windows.Forms.Label lbTestResultMilestone;
        private System.Windows.Forms.Button btnTestMilestoneInterface;
        private System.Windows.Forms.Label lbEventPortError;
        private System.Windows.Forms.Label lbMilestoneCredentialsError;
        private System.Windows.Forms.Label lbMilestoneNetworkingError;
        private System.Windows.Forms.Button btnAutoConfig;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbMilestoneUsername;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbMilestoneAnalyticsEventPort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbMilestonePort;
        private System.Windows.Forms.TextBox tbMilestoneHost;
        private System.Windows.Forms.TextBox tbMilestonePassword;
        private System.Windows.Forms.ToolTip errorToolTipMilestone;
        private System.Windows.Forms.Label labelType;
    }
}

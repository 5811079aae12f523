namespace RENMETIX.Milestone.ManagementPlugin.Views.Configuration
{
    partial class ConfigurationCreateView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbMilestoneConfig;
        private System.Windows.Forms.GroupBox gbC3Config;
        private System.Windows.Forms.GroupBox gbGeneralConfig;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button myBtnOK;
        private System.Windows.Forms.Button myBtnCancel;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.gbMilestoneConfig = new System.Windows.Forms.GroupBox();
            this.gbC3Config = new System.Windows.Forms.GroupBox();
            this.gbGeneralConfig = new System.Windows.Forms.GroupBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.myBtnOK = new System.Windows.Forms.Button();
            this.myBtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // gbMilestoneConfig
            // 
            this.gbMilestoneConfig.Location = new System.Drawing.Point(511, 6);
            this.gbMilestoneConfig.Name = "gbMilestoneConfig";
            this.gbMilestoneConfig.Size = new System.Drawing.Size(500, 389);
            this.gbMilestoneConfig.TabIndex = 3;
            this.gbMilestoneConfig.TabStop = false;
            this.gbMilestoneConfig.Text = "Milestone Interface Configuration";
            // 
            // gbC3Config
            // 
            this.gbC3Config.Location = new System.Drawing.Point(6, 92);
            this.gbC3Config.Margin = new System.Windows.Forms.Padding(2);
            this.gbC3Config.Name = "gbC3Config";
            this.gbC3Config.Padding = new System.Windows.Forms.Padding(2);
            this.gbC3Config.Size = new System.Drawing.Size(500, 303);
            this.gbC3Config.TabIndex = 2;
            this.gbC3Config.TabStop = false;
            this.gbC3Config.Text = "RENMETIX Server Configuration";
            // 
            // gbGeneralConfig
            // 
            this.gbGeneralConfig.Location = new System.Drawing.Point(6, 6);
            this.gbGeneralConfig.Name = "gbGeneralConfig";
            this.gbGeneralConfig.Size = new System.Drawing.Size(500, 84);
            this.gbGeneralConfig.TabIndex = 4;
            this.gbGeneralConfig.TabStop = false;
            this.gbGeneralConfig.Text = "General Settings";
            // 
            // myBtnOK
            // 
            this.myBtnOK.Location = new System.Drawing.Point(855, 401);
            this.myBtnOK.Name = "myBtnOK";
            this.myBtnOK.Size = new System.Drawing.Size(75, 23);
            this.myBtnOK.TabIndex = 5;
            this.myBtnOK.Text = "OK";
            this.myBtnOK.UseVisualStyleBackColor = true;
            // 
            // myBtnCancel
            // 
            this.myBtnCancel.Location = new System.Drawing.Point(936, 401);
            this.myBtnCancel.Name = "myBtnCancel";
            this.myBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.myBtnCancel.TabIndex = 6;
            this.myBtnCancel.Text = "Cancel";
            this.myBtnCancel.UseVisualStyleBackColor = true;
            // 
            // ConfigurationCreateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myBtnCancel);
            this.Controls.Add(this.myBtnOK);
            this.Controls.Add(this.gbGeneralConfig);
            this.Controls.Add(this.gbMilestoneConfig);
            this.Controls.Add(this.gbC3Config);
            this.Name = "ConfigurationCreateView";
            this.Size = new System.Drawing.Size(1019, 424);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

using RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.Views.Configuration
{
    partial class ConfigurationUpdateView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbGeneralConfig;
        private System.Windows.Forms.GroupBox gbC3Config;
        private System.Windows.Forms.GroupBox gbMilestoneConfig;
        private System.Windows.Forms.Button btnApply;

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
            this.gbGeneralConfig = new System.Windows.Forms.GroupBox();
            this.gbC3Config = new System.Windows.Forms.GroupBox();
            this.gbMilestoneConfig = new System.Windows.Forms.GroupBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // gbGeneralConfig
            // 
            this.gbGeneralConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbGeneralConfig.Location = new System.Drawing.Point(0, 0);
            this.gbGeneralConfig.Name = "gbGeneralConfig";
            this.gbGeneralConfig.Size = new System.Drawing.Size(850, 100);
            this.gbGeneralConfig.TabIndex = 0;
            this.gbGeneralConfig.TabStop = false;
            this.gbGeneralConfig.Text = "General Settings";
            // 
            // gbC3Config
            // 
            this.gbC3Config.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbC3Config.Location = new System.Drawing.Point(0, 100);
            this.gbC3Config.Name = "gbC3Config";
            this.gbC3Config.Size = new System.Drawing.Size(850, 300);
            this.gbC3Config.TabIndex = 1;
            this.gbC3Config.TabStop = false;
            this.gbC3Config.Text = "RENMETIX Server Configuration";
            // 
            // gbMilestoneConfig
            // 
            this.gbMilestoneConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMilestoneConfig.Location = new System.Drawing.Point(0, 400);
            this.gbMilestoneConfig.Name = "gbMilestoneConfig";
            this.gbMilestoneConfig.Size = new System.Drawing.Size(850, 400);
            this.gbMilestoneConfig.TabIndex = 2;
            this.gbMilestoneConfig.TabStop = false;
            this.gbMilestoneConfig.Text = "Milestone Interface Configuration";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(674, 806);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(139, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply Changes";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // ConfigurationUpdateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.gbMilestoneConfig);
            this.Controls.Add(this.gbC3Config);
            this.Controls.Add(this.gbGeneralConfig);
            this.Name = "ConfigurationUpdateView";
            this.Size = new System.Drawing.Size(850, 848);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

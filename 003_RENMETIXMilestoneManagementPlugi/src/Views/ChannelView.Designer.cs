namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public sealed partial class ChannelView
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
            this.statusPanel = new System.Windows.Forms.Panel();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.outerSplitContainer = new System.Windows.Forms.SplitContainer();
            this.gbOverview = new System.Windows.Forms.GroupBox();
            this.innerSplitContainer = new System.Windows.Forms.SplitContainer();
            this.listPanel = new System.Windows.Forms.Panel();
            this.btnShowHideStream = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.streamPanel = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.statusPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outerSplitContainer)).BeginInit();
            this.outerSplitContainer.Panel1.SuspendLayout();
            this.outerSplitContainer.SuspendLayout();
            this.gbOverview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.innerSplitContainer)).BeginInit();
            this.innerSplitContainer.Panel1.SuspendLayout();
            this.innerSplitContainer.Panel2.SuspendLayout();
            this.innerSplitContainer.SuspendLayout();
            this.listPanel.SuspendLayout();
            this.streamPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusPanel
            // 
            this.statusPanel.Controls.Add(this.gbStatus);
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusPanel.Location = new System.Drawing.Point(0, 0);
            this.statusPanel.Margin = new System.Windows.Forms.Padding(2);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(1398, 80);
            this.statusPanel.TabIndex = 0;
            // 
            // gbStatus
            // 
            this.gbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStatus.Location = new System.Drawing.Point(0, 0);
            this.gbStatus.Margin = new System.Windows.Forms.Padding(2);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Padding = new System.Windows.Forms.Padding(2);
            this.gbStatus.Size = new System.Drawing.Size(1398, 80);
            this.gbStatus.TabIndex = 0;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Status";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.outerSplitContainer);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 80);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1398, 630);
            this.panel3.TabIndex = 2;
            // 
            // outerSplitContainer
            // 
            this.outerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outerSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.outerSplitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.outerSplitContainer.Name = "outerSplitContainer";
            this.outerSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // outerSplitContainer.Panel1
            // 
            this.outerSplitContainer.Panel1.Controls.Add(this.gbOverview);
            this.outerSplitContainer.Panel2Collapsed = true;
            this.outerSplitContainer.Size = new System.Drawing.Size(1398, 630);
            this.outerSplitContainer.SplitterDistance = 229;
            this.outerSplitContainer.SplitterWidth = 3;
            this.outerSplitContainer.TabIndex = 0;
            // 
            // gbOverview
            // 
            this.gbOverview.Controls.Add(this.innerSplitContainer);
            this.gbOverview.Controls.Add(this.panel1);
            this.gbOverview.Controls.Add(this.panel8);
            this.gbOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOverview.Location = new System.Drawing.Point(0, 0);
            this.gbOverview.Margin = new System.Windows.Forms.Padding(2);
            this.gbOverview.Name = "gbOverview";
            this.gbOverview.Padding = new System.Windows.Forms.Padding(2);
            this.gbOverview.Size = new System.Drawing.Size(1398, 630);
            this.gbOverview.TabIndex = 0;
            this.gbOverview.TabStop = false;
            this.gbOverview.Text = "System Overview";
            // 
            // innerSplitContainer
            // 
            this.innerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.innerSplitContainer.IsSplitterFixed = true;
            this.innerSplitContainer.Location = new System.Drawing.Point(27, 15);
            this.innerSplitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.innerSplitContainer.Name = "innerSplitContainer";
            // 
            // innerSplitContainer.Panel1
            // 
            this.innerSplitContainer.Panel1.Controls.Add(this.listPanel);
            this.innerSplitContainer.Panel1.Controls.Add(this.panel2);
            this.innerSplitContainer.Panel1MinSize = 300;
            // 
            // innerSplitContainer.Panel2
            // 
            this.innerSplitContainer.Panel2.Controls.Add(this.streamPanel);
            this.innerSplitContainer.Panel2.Controls.Add(this.panel4);
            this.innerSplitContainer.Panel2MinSize = 0;
            this.innerSplitContainer.Size = new System.Drawing.Size(1369, 613);
            this.innerSplitContainer.SplitterDistance = 905;
            this.innerSplitContainer.SplitterWidth = 5;
            this.innerSplitContainer.TabIndex = 7;
            // 
            // listPanel
            // 
            this.listPanel.Controls.Add(this.btnShowHideStream);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(0, 0);
            this.listPanel.Margin = new System.Windows.Forms.Padding(2);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(895, 613);
            this.listPanel.TabIndex = 6;
            // 
            // btnShowHideStream
            // 
            this.btnShowHideStream.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowHideStream.Location = new System.Drawing.Point(738, 584);
            this.btnShowHideStream.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowHideStream.Name = "btnShowHideStream";
            this.btnShowHideStream.Size = new System.Drawing.Size(153, 27);
            this.btnShowHideStream.TabIndex = 1;
            this.btnShowHideStream.Text = "<< Show Video Stream";
            this.btnShowHideStream.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(895, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 613);
            this.panel2.TabIndex = 7;
            // 
            // streamPanel
            // 
            this.streamPanel.Controls.Add(this.panel5);
            this.streamPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.streamPanel.Location = new System.Drawing.Point(10, 0);
            this.streamPanel.Name = "streamPanel";
            this.streamPanel.Size = new System.Drawing.Size(449, 613);
            this.streamPanel.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(424, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(25, 613);
            this.panel5.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 613);
            this.panel4.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(27, 15);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1369, 613);
            this.panel1.TabIndex = 6;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(2, 15);
            this.panel8.Margin = new System.Windows.Forms.Padding(2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(25, 613);
            this.panel8.TabIndex = 5;
            // 
            // ChannelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.statusPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ChannelView";
            this.Size = new System.Drawing.Size(1398, 710);
            this.statusPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.outerSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.outerSplitContainer)).EndInit();
            this.outerSplitContainer.ResumeLayout(false);
            this.gbOverview.ResumeLayout(false);
            this.innerSplitContainer.Panel1.ResumeLayout(false);
            this.innerSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.innerSplitContainer)).EndInit();
            this.innerSplitContainer.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            this.streamPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Panel statusPanel;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.SplitContainer outerSplitContainer;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.GroupBox gbOverview;
        private System.Windows.Forms.SplitContainer innerSplitContainer;
        private System.Windows.Forms.Panel listPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnShowHideStream;
        private System.Windows.Forms.Panel streamPanel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
    }
}

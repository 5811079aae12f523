namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    partial class ChannelListView
    {
        private System.ComponentModel.IContainer components;
        private BrightIdeasSoftware.OLVColumn colName;
        private BrightIdeasSoftware.OLVColumn colStatus;
        private BrightIdeasSoftware.OLVColumn colCpuUsage;
        private BrightIdeasSoftware.OLVColumn colMemUsage;
        private BrightIdeasSoftware.OLVColumn colFps;
        private BrightIdeasSoftware.OLVColumn colUpTime;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.Button btnAdd;
        private BrightIdeasSoftware.ObjectListView channelOlv;
        private BrightIdeasSoftware.OLVColumn colProduct;
        private System.Windows.Forms.ImageList productIcons;
        private BrightIdeasSoftware.OLVColumn colEdit;
        private BrightIdeasSoftware.OLVColumn colDelete;
        private System.Windows.Forms.ImageList buttonIcons;
        private System.Windows.Forms.Panel mainPanel;
        private BrightIdeasSoftware.OLVColumn colCore;
        private BrightIdeasSoftware.OLVColumn colNode;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelListView));
            this.channelOlv = new BrightIdeasSoftware.ObjectListView();
            this.colName = new BrightIdeasSoftware.OLVColumn();
            this.colProduct = new BrightIdeasSoftware.OLVColumn();
            this.colStatus = new BrightIdeasSoftware.OLVColumn();
            this.colCpuUsage = new BrightIdeasSoftware.OLVColumn();
            this.colMemUsage = new BrightIdeasSoftware.OLVColumn();
            this.colFps = new BrightIdeasSoftware.OLVColumn();
            this.colUpTime = new BrightIdeasSoftware.OLVColumn();
            this.colEdit = new BrightIdeasSoftware.OLVColumn();
            this.colDelete = new BrightIdeasSoftware.OLVColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.buttonIcons = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.productIcons = new System.Windows.Forms.ImageList(this.components);
            this.mainPanel = new System.Windows.Forms.Panel();
            this.colNode = new BrightIdeasSoftware.OLVColumn();
            this.colCore = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.channelOlv)).BeginInit();
            this.topPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // channelOlv
            // 
            this.channelOlv.AllColumns.Add(this.colName);
            this.channelOlv.AllColumns.Add(this.colProduct);
            this.channelOlv.AllColumns.Add(this.colCore);
            this.channelOlv.AllColumns.Add(this.colNode);
            this.channelOlv.AllColumns.Add(this.colStatus);
            this.channelOlv.AllColumns.Add(this.colCpuUsage);
            this.channelOlv.AllColumns.Add(this.colMemUsage);
            this.channelOlv.AllColumns.Add(this.colFps);
            this.channelOlv.AllColumns.Add(this.colUpTime);
            this.channelOlv.AllColumns.Add(this.colEdit);
            this.channelOlv.AllColumns.Add(this.colDelete);
            this.channelOlv.CellEditUseWholeCell = false;
            this.channelOlv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colProduct,
            this.colCore,
            this.colNode,
            this.colStatus,
            this.colCpuUsage,
            this.colMemUsage,
            this.colFps,
            this.colUpTime,
            this.colEdit,
            this.colDelete});
            this.channelOlv.Cursor = System.Windows.Forms.Cursors.Default;
            this.channelOlv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.channelOlv.Location = new System.Drawing.Point(0, 33);
            this.channelOlv.Margin = new System.Windows.Forms.Padding(2);
            this.channelOlv.Name = "channelOlv";
            this.channelOlv.ShowGroups = false;
            this.channelOlv.Size = new System.Drawing.Size(811, 471);
            this.channelOlv.TabIndex = 0;
            this.channelOlv.UseCompatibleStateImageBehavior = false;
            this.channelOlv.View = System.Windows.Forms.View.Details;
            this.channelOlv.VirtualMode = true;
            // 
            // colName
            // 
            this.colName.AspectName = "Name";
            this.colName.FillsFreeSpace = true;
            this.colName.Groupable = false;
            this.colName.MinimumWidth = 100;
            this.colName.Text = "Name";
            this.colName.Width = 100;
            // 
            // colProduct
            // 
            this.colProduct.AspectName = "Product";
            this.colProduct.FillsFreeSpace = true;
            this.colProduct.MinimumWidth = 100;
            this.colProduct.Text = "Product";
            this.colProduct.Width = 100;
            // 
            // colStatus
            // 
            this.colStatus.AspectName = "IsRunning";
            this.colStatus.FillsFreeSpace = true;
            this.colStatus.Groupable = false;
            this.colStatus.MinimumWidth = 50;
            this.colStatus.Text = "Status";
            this.colStatus.Width = 50;
            // 
            // colCpuUsage
            // 
            this.colCpuUsage.AspectName = "CpuUsage";
            this.colCpuUsage.FillsFreeSpace = true;
            this.colCpuUsage.Groupable = false;
            this.colCpuUsage.MinimumWidth = 50;
            this.colCpuUsage.Text = "CPU Usage";
            this.colCpuUsage.UseFiltering = false;
            this.colCpuUsage.Width = 100;
            // 
            // colMemUsage
            // 
            this.colMemUsage.AspectName = "MemoryUsage";
            this.colMemUsage.FillsFreeSpace = true;
            this.colMemUsage.Groupable = false;
            this.colMemUsage.MinimumWidth = 50;
            this.colMemUsage.Text = "Memory Usage";
            this.colMemUsage.UseFiltering = false;
            this.colMemUsage.Width = 100;
            // 
            // colFps
            // 
            this.colFps.AspectName = "Fps";
            this.colFps.FillsFreeSpace = true;
            this.colFps.Groupable = false;
            this.colFps.MinimumWidth = 50;
            this.colFps.Text = "FPS";
            this.colFps.UseFiltering = false;
            this.colFps.Width = 100;
            // 
            // colUpTime
            // 
            this.colUpTime.AspectName = "UpTime";
            this.colUpTime.FillsFreeSpace = true;
            this.colUpTime.Groupable = false;
            this.colUpTime.MinimumWidth = 100;
            this.colUpTime.Text = "UpTime";
            this.colUpTime.UseFiltering = false;
            this.colUpTime.Width = 100;
            // 
            // colEdit
            // 
            this.colEdit.AspectName = "EditIcon";
            this.colEdit.ButtonSizing = BrightIdeasSoftware.OLVColumn.ButtonSizingMode.CellBounds;
            this.colEdit.Groupable = false;
            this.colEdit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colEdit.IsButton = true;
            this.colEdit.MaximumWidth = 40;
            this.colEdit.MinimumWidth = 40;
            this.colEdit.Text = "";
            this.colEdit.UseFiltering = false;
            this.colEdit.Width = 40;
            // 
            // colDelete
            // 
            this.colDelete.AspectName = "DeleteIcon";
            this.colDelete.ButtonSizing = BrightIdeasSoftware.OLVColumn.ButtonSizingMode.CellBounds;
            this.colDelete.Groupable = false;
            this.colDelete.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDelete.IsButton = true;
            this.colDelete.MaximumWidth = 40;
            this.colDelete.MinimumWidth = 40;
            this.colDelete.Text = "";
            this.colDelete.UseFiltering = false;
            this.colDelete.Width = 40;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.AutoSize = true;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.ImageIndex = 5;
            this.btnAdd.ImageList = this.buttonIcons;
            this.btnAdd.Location = new System.Drawing.Point(708, 2);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(101, 29);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Add Channel";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // buttonIcons
            // 
            this.buttonIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonIcons.ImageStream")));
            this.buttonIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonIcons.Images.SetKeyName(0, "Add");
            this.buttonIcons.Images.SetKeyName(1, "Delete");
            this.buttonIcons.Images.SetKeyName(2, "Filter");
            this.buttonIcons.Images.SetKeyName(3, "Refresh");
            this.buttonIcons.Images.SetKeyName(4, "Settings");
            this.buttonIcons.Images.SetKeyName(5, "appbar.add.png");
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(811, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(0, 504);
            this.panel3.TabIndex = 2;
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.btnAdd);
            this.topPanel.Controls.Add(this.panel2);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(2);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(811, 33);
            this.topPanel.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.tbFilter);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Location = new System.Drawing.Point(0, 5);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(248, 20);
            this.panel2.TabIndex = 5;
            // 
            // tbFilter
            // 
            this.tbFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFilter.Location = new System.Drawing.Point(0, 0);
            this.tbFilter.Margin = new System.Windows.Forms.Padding(2);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(228, 20);
            this.tbFilter.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(228, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // productIcons
            // 
            this.productIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("productIcons.ImageStream")));
            this.productIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.productIcons.Images.SetKeyName(0, "ArealVis");
            this.productIcons.Images.SetKeyName(1, "Count");
            this.productIcons.Images.SetKeyName(2, "ObjectVis");
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.channelOlv);
            this.mainPanel.Controls.Add(this.topPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(811, 504);
            this.mainPanel.TabIndex = 3;
            // 
            // colNode
            // 
            this.colNode.AspectName = "NodeId";
            this.colNode.FillsFreeSpace = true;
            this.colNode.Groupable = false;
            this.colNode.MinimumWidth = 50;
            this.colNode.Text = "Node";
            this.colNode.Width = 50;
            // 
            // colCore
            // 
            this.colCore.AspectName = "IsCore";
            this.colCore.FillsFreeSpace = true;
            this.colCore.Groupable = false;
            this.colCore.Text = "Core";
            // 
            // ChannelListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.panel3);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ChannelListView";
            this.Size = new System.Drawing.Size(811, 504);
            ((System.ComponentModel.ISupportInitialize)(this.channelOlv)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    partial class StatusView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbLogin;
        private System.Windows.Forms.Label lbNode;
        private System.Windows.Forms.Label lbInterface;
        private System.Windows.Forms.Label lbMessages;
        private System.Windows.Forms.Button btnCheck;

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
            this.lbLogin = new System.Windows.Forms.Label();
            this.lbNode = new System.Windows.Forms.Label();
            this.lbInterface = new System.Windows.Forms.Label();
            this.lbMessages = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbLogin
            // 
            this.lbLogin.AutoSize = true;
            this.lbLogin.Location = new System.Drawing.Point(6, 4);
            this.lbLogin.Name = "lbLogin";
            this.lbLogin.Size = new System.Drawing.Size(36, 13);
            this.lbLogin.TabIndex = 0;
            this.lbLogin.Text = "Login:";
            // 
            // lbNode
            // 
            this.lbNode.AutoSize = true;
            this.lbNode.Location = new System.Drawing.Point(200, 4);
            this.lbNode.Name = "lbNode";
            this.lbNode.Size = new System.Drawing.Size(36, 13);
            this.lbNode.TabIndex = 1;
            this.lbNode.Text = "Node:";
            // 
            // lbInterface
            // 
            this.lbInterface.AutoSize = true;
            this.lbInterface.Location = new System.Drawing.Point(394, 4);
            this.lbInterface.Name = "lbInterface";
            this.lbInterface.Size = new System.Drawing.Size(80, 13);
            this.lbInterface.TabIndex = 2;
            this.lbInterface.Text = "VMS Interface:";
            // 
            // lbMessages
            // 
            this.lbMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMessages.AutoEllipsis = true;
            this.lbMessages.ForeColor = System.Drawing.Color.Firebrick;
            this.lbMessages.Location = new System.Drawing.Point(6, 21);
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.Size = new System.Drawing.Size(680, 36);
            this.lbMessages.TabIndex = 3;
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheck.Location = new System.Drawing.Point(692, 0);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(100, 23);
            this.btnCheck.TabIndex = 4;
            this.btnCheck.Text = "Check Again";
            this.btnCheck.UseVisualStyleBackColor = true;
            // 
            // StatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lbMessages);
            this.Controls.Add(this.lbInterface);
            this.Controls.Add(this.lbNode);
            this.Controls.Add(this.lbLogin);
            this.Name = "StatusView";
            this.Size = new System.Drawing.Size(795, 60);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

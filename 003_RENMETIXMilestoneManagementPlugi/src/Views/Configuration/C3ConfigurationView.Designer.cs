namespace RENMETIX.Milestone.ManagementPlugin.Views.Configuration
{
    partial class C3ConfigurationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.cbNode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbLoginResult = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lbC3CredentialsError = new System.Windows.Forms.Label();
            this.tbC3Password = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbC3Username = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbC3NetworkingError = new System.Windows.Forms.Label();
            this.tbC3Port = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbC3Host = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.cbNode);
            this.mainPanel.Controls.Add(this.label5);
            this.mainPanel.Controls.Add(this.lbLoginResult);
            this.mainPanel.Controls.Add(this.btnLogin);
            this.mainPanel.Controls.Add(this.lbC3CredentialsError);
            this.mainPanel.Controls.Add(this.tbC3Password);
            this.mainPanel.Controls.Add(this.label4);
            this.mainPanel.Controls.Add(this.tbC3Username);
            this.mainPanel.Controls.Add(this.label3);
            this.mainPanel.Controls.Add(this.lbC3NetworkingError);
            this.mainPanel.Controls.Add(this.tbC3Port);
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.tbC3Host);
            this.mainPanel.Controls.Add(this.label1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(448, 270);
            this.mainPanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Host:";
            // 
            // tbC3Host
            // 
            this.tbC3Host.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbC3Host.Location = new System.Drawing.Point(95, 14);
            this.tbC3Host.Name = "tbC3Host";
            this.tbC3Host.Size = new System.Drawing.Size(312, 20);
            this.tbC3Host.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Port:";
            // 
            // tbC3Port
            // 
            this.tbC3Port.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbC3Port.Location = new System.Drawing.Point(95, 40);
            this.tbC3Port.Name = "tbC3Port";
            this.tbC3Port.Size = new System.Drawing.Size(312, 20);
            this.tbC3Port.TabIndex = 3;
            // 
            // lbC3NetworkingError
            // 
            this.lbC3NetworkingError.AutoSize = true;
            this.lbC3NetworkingError.ForeColor = System.Drawing.Color.Firebrick;
            this.lbC3NetworkingError.Location = new System.Drawing.Point(95, 63);
            this.lbC3NetworkingError.Name = "lbC3NetworkingError";
            this.lbC3NetworkingError.Size = new System.Drawing.Size(0, 13);
            this.lbC3NetworkingError.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Username:";
            // 
            // tbC3Username
            // 
            this.tbC3Username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbC3Username.Location = new System.Drawing.Point(95, 84);
            this.tbC3Username.Name = "tbC3Username";
            this.tbC3Username.Size = new System.Drawing.Size(312, 20);
            this.tbC3Username.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Password:";
            // 
            // tbC3Password
            // 
            this.tbC3Password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbC3Password.Location = new System.Drawing.Point(95, 110);
            this.tbC3Password.Name = "tbC3Password";
            this.tbC3Password.Size = new System.Drawing.Size(312, 20);
            this.tbC3Password.TabIndex = 8;
            this.tbC3Password.UseSystemPasswordChar = true;
            // 
            // lbC3CredentialsError
            // 
            this.lbC3CredentialsError.AutoSize = true;
            this.lbC3CredentialsError.ForeColor = System.Drawing.Color.Firebrick;
            this.lbC3CredentialsError.Location = new System.Drawing.Point(95, 133);
            this.lbC3CredentialsError.Name = "lbC3CredentialsError";
            this.lbC3CredentialsError.Size = new System.Drawing.Size(0, 13);
            this.lbC3CredentialsError.TabIndex = 9;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(95, 152);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(100, 23);
            this.btnLogin.TabIndex = 10;
            this.btnLogin.Text = "Log In";
            this.btnLogin.UseVisualStyleBackColor = true;
            // 
            // lbLoginResult
            // 
            this.lbLoginResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLoginResult.AutoEllipsis = true;
            this.lbLoginResult.Location = new System.Drawing.Point(95, 180);
            this.lbLoginResult.Name = "lbLoginResult";
            this.lbLoginResult.Size = new System.Drawing.Size(312, 40);
            this.lbLoginResult.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Node:";
            // 
            // cbNode
            // 
            this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNode.DisplayMember = "Name";
            this.cbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNode.Location = new System.Drawing.Point(95, 228);
            this.cbNode.Name = "cbNode";
            this.cbNode.Size = new System.Drawing.Size(312, 21);
            this.cbNode.TabIndex = 13;
            // 
            // C3ConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.MinimumSize = new System.Drawing.Size(448, 270);
            this.Name = "C3ConfigurationView";
            this.Size = new System.Drawing.Size(448, 270);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbC3Host;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbC3Port;
        private System.Windows.Forms.Label lbC3NetworkingError;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbC3Username;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbC3Password;
        private System.Windows.Forms.Label lbC3CredentialsError;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lbLoginResult;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbNode;
    }
}

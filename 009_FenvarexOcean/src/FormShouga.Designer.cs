namespace Fenvarex.Ocean {
    partial class FormShouga {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShouga));
            this.button_certification = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSerialID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textLog = new System.Windows.Forms.RichTextBox();
            this.buttonDeactivate = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMLS = new System.Windows.Forms.TabPage();
            this.textBoxMLSMailAddress = new System.Windows.Forms.TextBox();
            this.tabPageFLS = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxFLSIPAddress = new System.Windows.Forms.TextBox();
            this.textBoxFLSPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageProxy = new System.Windows.Forms.TabPage();
            this.textBoxProxyPort = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxProxyPasswd = new PasswordTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxProxyUser = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxProxyAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxUseProxyAuth = new System.Windows.Forms.CheckBox();
            this.checkBoxUseProxy = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxMLSPassword = new PasswordTextBox();
            this.tabControl1.SuspendLayout();
            this.tabPageMLS.SuspendLayout();
            this.tabPageFLS.SuspendLayout();
            this.tabPageProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_certification
            // 
            this.button_certification.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_certification, "button_certification");
            this.button_certification.ForeColor = System.Drawing.Color.Black;
            this.button_certification.Name = "button_certification";
            this.button_certification.UseVisualStyleBackColor = false;
            this.button_certification.Click += new System.EventHandler(this.buttonCertification);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxSerialID
            // 
            this.textBoxSerialID.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxSerialID, "textBoxSerialID");
            this.textBoxSerialID.Name = "textBoxSerialID";
            this.textBoxSerialID.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // textLog
            // 
            this.textLog.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textLog, "textLog");
            this.textLog.Name = "textLog";
            this.textLog.ReadOnly = true;
            this.textLog.TabStop = false;
            // 
            // buttonDeactivate
            // 
            this.buttonDeactivate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.buttonDeactivate, "buttonDeactivate");
            this.buttonDeactivate.Name = "buttonDeactivate";
            this.buttonDeactivate.UseVisualStyleBackColor = false;
            this.buttonDeactivate.Click += new System.EventHandler(this.buttonDeactivate_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageMLS);
            this.tabControl1.Controls.Add(this.tabPageFLS);
            this.tabControl1.Controls.Add(this.tabPageProxy);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // tabPageMLS
            // 
            this.tabPageMLS.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMLS.Controls.Add(this.label4);
            this.tabPageMLS.Controls.Add(this.textBoxMLSMailAddress);
            this.tabPageMLS.Controls.Add(this.textBoxMLSPassword);
            this.tabPageMLS.Controls.Add(this.label1);
            this.tabPageMLS.Controls.Add(this.label2);
            this.tabPageMLS.Controls.Add(this.textBoxSerialID);
            this.tabPageMLS.Controls.Add(this.label3);
            resources.ApplyResources(this.tabPageMLS, "tabPageMLS");
            this.tabPageMLS.Name = "tabPageMLS";
            // 
            // textBoxMLSMailAddress
            // 
            this.textBoxMLSMailAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxMLSMailAddress, "textBoxMLSMailAddress");
            this.textBoxMLSMailAddress.Name = "textBoxMLSMailAddress";
            this.textBoxMLSMailAddress.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // tabPageFLS
            // 
            this.tabPageFLS.Controls.Add(this.label5);
            this.tabPageFLS.Controls.Add(this.textBoxFLSIPAddress);
            this.tabPageFLS.Controls.Add(this.textBoxFLSPort);
            this.tabPageFLS.Controls.Add(this.label6);
            this.tabPageFLS.Controls.Add(this.label7);
            resources.ApplyResources(this.tabPageFLS, "tabPageFLS");
            this.tabPageFLS.Name = "tabPageFLS";
            this.tabPageFLS.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // textBoxFLSIPAddress
            // 
            this.textBoxFLSIPAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxFLSIPAddress, "textBoxFLSIPAddress");
            this.textBoxFLSIPAddress.Name = "textBoxFLSIPAddress";
            // 
            // textBoxFLSPort
            // 
            this.textBoxFLSPort.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxFLSPort, "textBoxFLSPort");
            this.textBoxFLSPort.Name = "textBoxFLSPort";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPageProxy
            // 
            this.tabPageProxy.Controls.Add(this.textBoxProxyPort);
            this.tabPageProxy.Controls.Add(this.label12);
            this.tabPageProxy.Controls.Add(this.label8);
            this.tabPageProxy.Controls.Add(this.textBoxProxyPasswd);
            this.tabPageProxy.Controls.Add(this.label11);
            this.tabPageProxy.Controls.Add(this.textBoxProxyUser);
            this.tabPageProxy.Controls.Add(this.label10);
            this.tabPageProxy.Controls.Add(this.textBoxProxyAddress);
            this.tabPageProxy.Controls.Add(this.label9);
            this.tabPageProxy.Controls.Add(this.checkBoxUseProxyAuth);
            this.tabPageProxy.Controls.Add(this.checkBoxUseProxy);
            resources.ApplyResources(this.tabPageProxy, "tabPageProxy");
            this.tabPageProxy.Name = "tabPageProxy";
            this.tabPageProxy.UseVisualStyleBackColor = true;
            // 
            // textBoxProxyPort
            // 
            resources.ApplyResources(this.textBoxProxyPort, "textBoxProxyPort");
            this.textBoxProxyPort.Name = "textBoxProxyPort";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxProxyPasswd
            // 
            resources.ApplyResources(this.textBoxProxyPasswd, "textBoxProxyPasswd");
            this.textBoxProxyPasswd.Name = "textBoxProxyPasswd";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBoxProxyUser
            // 
            resources.ApplyResources(this.textBoxProxyUser, "textBoxProxyUser");
            this.textBoxProxyUser.Name = "textBoxProxyUser";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBoxProxyAddress
            // 
            resources.ApplyResources(this.textBoxProxyAddress, "textBoxProxyAddress");
            this.textBoxProxyAddress.Name = "textBoxProxyAddress";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // checkBoxUseProxyAuth
            // 
            resources.ApplyResources(this.checkBoxUseProxyAuth, "checkBoxUseProxyAuth");
            this.checkBoxUseProxyAuth.Name = "checkBoxUseProxyAuth";
            this.checkBoxUseProxyAuth.UseVisualStyleBackColor = true;
            this.checkBoxUseProxyAuth.CheckedChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // checkBoxUseProxy
            // 
            resources.ApplyResources(this.checkBoxUseProxy, "checkBoxUseProxy");
            this.checkBoxUseProxy.Name = "checkBoxUseProxy";
            this.checkBoxUseProxy.UseVisualStyleBackColor = true;
            this.checkBoxUseProxy.CheckedChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::Fenvarex.Ocean.Properties.Resources.aboutscreen;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // textBoxMLSPassword
            // 
            resources.ApplyResources(this.textBoxMLSPassword, "textBoxMLSPassword");
            this.textBoxMLSPassword.Name = "textBoxMLSPassword";
            this.textBoxMLSPassword.TextBoxBackColor = System.Drawing.SystemColors.Window;
            this.textBoxMLSPassword.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // FormShouga
            // 
            this.AcceptButton = this.button_certification;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.buttonDeactivate);
            this.Controls.Add(this.textLog);
            this.Controls.Add(this.button_certification);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShouga";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormWasabi_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPageMLS.ResumeLayout(false);
            this.tabPageMLS.PerformLayout();
            this.tabPageFLS.ResumeLayout(false);
            this.tabPageFLS.PerformLayout();
            this.tabPageProxy.ResumeLayout(false);
            this.tabPageProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_certification;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private PasswordTextBox textBoxMLSPassword;
        private System.Windows.Forms.TextBox textBoxSerialID;
        private System.Windows.Forms.RichTextBox textLog;
        private System.Windows.Forms.Button buttonDeactivate;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageMLS;
        private System.Windows.Forms.TabPage tabPageFLS;
        private System.Windows.Forms.TabPage tabPageProxy;
        private System.Windows.Forms.TextBox textBoxMLSMailAddress;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxFLSIPAddress;
        private System.Windows.Forms.TextBox textBoxFLSPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private PasswordTextBox textBoxProxyPasswd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxProxyUser;
        public System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxProxyAddress;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxUseProxyAuth;
        public System.Windows.Forms.CheckBox checkBoxUseProxy;
        private System.Windows.Forms.TextBox textBoxProxyPort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}

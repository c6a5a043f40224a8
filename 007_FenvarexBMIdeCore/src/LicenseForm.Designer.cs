namespace Fenvarex.BM.IdeCore
{
    partial class LicenseForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナ生成のコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            this.BISHAMON_logo = new System.Windows.Forms.PictureBox();
            this.NumberOfDaysRemaining = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonStore = new System.Windows.Forms.Button();
            this.labelLicenseTerm = new System.Windows.Forms.Label();
            this.labelUserID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonRegulation = new System.Windows.Forms.Button();
            this.labelSerialID = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textLog = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.BISHAMON_logo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BISHAMON_logo
            // 
            this.BISHAMON_logo.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.aboutscreen;
            resources.ApplyResources(this.BISHAMON_logo, "BISHAMON_logo");
            this.BISHAMON_logo.Name = "BISHAMON_logo";
            this.BISHAMON_logo.TabStop = false;
            this.BISHAMON_logo.Click += new System.EventHandler(this.BISHAMON_logo_Click);
            // 
            // NumberOfDaysRemaining
            // 
            resources.ApplyResources(this.NumberOfDaysRemaining, "NumberOfDaysRemaining");
            this.NumberOfDaysRemaining.Name = "NumberOfDaysRemaining";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonStore
            // 
            resources.ApplyResources(this.buttonStore, "buttonStore");
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.UseVisualStyleBackColor = true;
            this.buttonStore.Click += new System.EventHandler(this.buttonStore_Click);
            // 
            // labelLicenseTerm
            // 
            this.labelLicenseTerm.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.labelLicenseTerm, "labelLicenseTerm");
            this.labelLicenseTerm.Name = "labelLicenseTerm";
            // 
            // labelUserID
            // 
            this.labelUserID.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.labelUserID, "labelUserID");
            this.labelUserID.Name = "labelUserID";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonRegulation
            // 
            this.buttonRegulation.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.buttonRegulation, "buttonRegulation");
            this.buttonRegulation.Name = "buttonRegulation";
            this.buttonRegulation.UseVisualStyleBackColor = false;
            this.buttonRegulation.Click += new System.EventHandler(this.buttonRegulation_Click);
            // 
            // labelSerialID
            // 
            this.labelSerialID.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.labelSerialID, "labelSerialID");
            this.labelSerialID.Name = "labelSerialID";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.BISHAMON_logo);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textLog
            // 
            this.textLog.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textLog, "textLog");
            this.textLog.Name = "textLog";
            this.textLog.ReadOnly = true;
            this.textLog.TabStop = false;
            // 
            // LicenseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textLog);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelSerialID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonRegulation);
            this.Controls.Add(this.labelUserID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelLicenseTerm);
            this.Controls.Add(this.buttonStore);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.NumberOfDaysRemaining);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.BISHAMON_logo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.PictureBox BISHAMON_logo;
        private System.Windows.Forms.Label NumberOfDaysRemaining;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonStore;
        private System.Windows.Forms.Label labelLicenseTerm;
        private System.Windows.Forms.Label labelUserID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonRegulation;
        private System.Windows.Forms.Label labelSerialID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox textLog;
    }
}

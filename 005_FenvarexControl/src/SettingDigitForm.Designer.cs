namespace Fenvarex.Control
{
    partial class SettingDigitForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDigitForm));
			this.label1 = new System.Windows.Forms.Label();
			this.labelDigit = new System.Windows.Forms.Label();
			this.buttonMinus = new System.Windows.Forms.Button();
			this.buttonPlus = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// labelDigit
			// 
			this.labelDigit.BackColor = System.Drawing.SystemColors.ControlLight;
			this.labelDigit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labelDigit, "labelDigit");
			this.labelDigit.Name = "labelDigit";
			// 
			// buttonMinus
			// 
			resources.ApplyResources(this.buttonMinus, "buttonMinus");
			this.buttonMinus.Name = "buttonMinus";
			this.buttonMinus.UseVisualStyleBackColor = true;
			this.buttonMinus.Click += new System.EventHandler(this.buttonMinus_Click);
			// 
			// buttonPlus
			// 
			resources.ApplyResources(this.buttonPlus, "buttonPlus");
			this.buttonPlus.Name = "buttonPlus";
			this.buttonPlus.UseVisualStyleBackColor = true;
			this.buttonPlus.Click += new System.EventHandler(this.buttonPlus_Click);
			// 
			// SettingDigitForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ControlBox = false;
			this.Controls.Add(this.buttonPlus);
			this.Controls.Add(this.buttonMinus);
			this.Controls.Add(this.labelDigit);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingDigitForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Deactivate += new System.EventHandler(this.SettingDigitForm_Deactivate);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;	//! Label
        private System.Windows.Forms.Label labelDigit;	//! Label
        private System.Windows.Forms.Button buttonMinus;	//! Button
        private System.Windows.Forms.Button buttonPlus;	//! Button
    }
}

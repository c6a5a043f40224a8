namespace Fenvarex.BM.IdeCore
{
    partial class AboutForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.PictureBox = new System.Windows.Forms.PictureBox();
            this.InfoTextBox = new System.Windows.Forms.TextBox();
            this.CopyClipboardButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictureBox
            // 
            this.PictureBox.AccessibleDescription = null;
            this.PictureBox.AccessibleName = null;
            resources.ApplyResources(this.PictureBox, "PictureBox");
            this.PictureBox.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox.BackgroundImage = null;
            this.PictureBox.Font = null;
            this.PictureBox.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.aboutscreen;
            this.PictureBox.ImageLocation = null;
            this.PictureBox.Name = "PictureBox";
            this.PictureBox.TabStop = false;
            // 
            // InfoTextBox
            // 
            this.InfoTextBox.AccessibleDescription = null;
            this.InfoTextBox.AccessibleName = null;
            resources.ApplyResources(this.InfoTextBox, "InfoTextBox");
            this.InfoTextBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.InfoTextBox.BackgroundImage = null;
            this.InfoTextBox.Name = "InfoTextBox";
            this.InfoTextBox.ReadOnly = true;
            // 
            // CopyClipboardButton
            // 
            this.CopyClipboardButton.AccessibleDescription = null;
            this.CopyClipboardButton.AccessibleName = null;
            resources.ApplyResources(this.CopyClipboardButton, "CopyClipboardButton");
            this.CopyClipboardButton.BackgroundImage = null;
            this.CopyClipboardButton.Font = null;
            this.CopyClipboardButton.Name = "CopyClipboardButton";
            this.CopyClipboardButton.UseVisualStyleBackColor = true;
            this.CopyClipboardButton.Click += new System.EventHandler(this.CopyClipboardButton_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.CopyClipboardButton);
            this.panel1.Controls.Add(this.InfoTextBox);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // AboutForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PictureBox);
            this.DoubleBuffered = true;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HideOnClose = true;
            this.Name = "AboutForm";
            this.ToolTipText = null;
            this.VisibleChanged += new System.EventHandler(this.AboutForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox PictureBox;
        private System.Windows.Forms.TextBox InfoTextBox;
        private System.Windows.Forms.Button CopyClipboardButton;
        private System.Windows.Forms.Panel panel1;
    }
}

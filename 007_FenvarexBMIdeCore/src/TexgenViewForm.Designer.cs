namespace Fenvarex.BM.IdeCore
{
    using System;
    using System.ComponentModel;

    public partial class TexgenViewForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TexgenViewForm));
            this.SuspendLayout();
            // 
            // TexgenViewForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "TexgenViewForm";
            this.Shown += new System.EventHandler(this.TexgenViewForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TexgenViewForm_FormClosing);
            this.ToolTipText = null;
            this.ResumeLayout(false);

        }
    }
}

namespace Fenvarex.BM.IdeCore
{
    partial class InspectorViewForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectorViewForm));
            this.SuspendLayout();
            // 
            // InspectorViewForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "InspectorViewForm";
            this.Shown += new System.EventHandler(this.InspectorViewForm_Shown);
            this.Enter += new System.EventHandler(this.InspectorViewForm_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InspectorViewForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}

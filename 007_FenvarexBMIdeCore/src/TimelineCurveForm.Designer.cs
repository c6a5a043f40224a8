namespace Fenvarex.BM.IdeCore
{
    partial class TimelineCurveForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimelineCurveForm));
            this.TimelineCurveFormStatusBar = new System.Windows.Forms.StatusStrip();
            this.TimelineEditStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TimelineCurveFormStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // TimelineCurveFormStatusBar
            // 
            this.TimelineCurveFormStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TimelineEditStatusLabel});
            this.TimelineCurveFormStatusBar.Location = new System.Drawing.Point(0, 251);
            this.TimelineCurveFormStatusBar.Name = "TimelineCurveFormStatusBar";
            this.TimelineCurveFormStatusBar.Size = new System.Drawing.Size(292, 22);
            this.TimelineCurveFormStatusBar.SizingGrip = false;
            this.TimelineCurveFormStatusBar.TabIndex = 0;
            this.TimelineCurveFormStatusBar.Text = global::Fenvarex.BM.IdeCore.Resources.TimelineString.Stadusbar;
            // 
            // TimelineEditStatusLabel
            // 
            this.TimelineEditStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.TimelineEditStatusLabel.Name = "TimelineEditStatusLabel";
            this.TimelineEditStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // TimelineCurveForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.TimelineCurveFormStatusBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimelineCurveForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.TimelineCurveForm_Load);
            this.Shown += new System.EventHandler(this.TimelineCurveForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TimelineCurveForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimelineCurveForm_FormClosing);
            this.TimelineCurveFormStatusBar.ResumeLayout(false);
            this.TimelineCurveFormStatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip TimelineCurveFormStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel TimelineEditStatusLabel;
    }
}

namespace Fenvarex.BM.IdeCore
{
    partial class InspectorUserDataEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectorUserDataEditForm));
            this.FormOkButton = new System.Windows.Forms.Button();
            this.FormCancelButton = new System.Windows.Forms.Button();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.RootPanel = new System.Windows.Forms.Panel();
            this.DataPanel = new System.Windows.Forms.Panel();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.FileButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.ImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddElementStripButton = new System.Windows.Forms.ToolStripButton();
            this.ControlElementStripButton = new System.Windows.Forms.ToolStripButton();
            this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ExportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.StatusStrip.SuspendLayout();
            this.RootPanel.SuspendLayout();
            this.ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormOkButton
            // 
            this.FormOkButton.AccessibleDescription = null;
            this.FormOkButton.AccessibleName = null;
            resources.ApplyResources(this.FormOkButton, "FormOkButton");
            this.FormOkButton.BackgroundImage = null;
            this.FormOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.FormOkButton.Font = null;
            this.FormOkButton.Name = "FormOkButton";
            this.FormOkButton.UseVisualStyleBackColor = true;
            // 
            // FormCancelButton
            // 
            this.FormCancelButton.AccessibleDescription = null;
            this.FormCancelButton.AccessibleName = null;
            resources.ApplyResources(this.FormCancelButton, "FormCancelButton");
            this.FormCancelButton.BackgroundImage = null;
            this.FormCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.FormCancelButton.Font = null;
            this.FormCancelButton.Name = "FormCancelButton";
            this.FormCancelButton.UseVisualStyleBackColor = true;
            // 
            // StatusStrip
            // 
            this.StatusStrip.AccessibleDescription = null;
            this.StatusStrip.AccessibleName = null;
            resources.ApplyResources(this.StatusStrip, "StatusStrip");
            this.StatusStrip.BackgroundImage = null;
            this.StatusStrip.Font = null;
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            this.StatusStrip.Name = "StatusStrip";
            // 
            // StatusLabel
            // 
            this.StatusLabel.AccessibleDescription = null;
            this.StatusLabel.AccessibleName = null;
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            this.StatusLabel.BackgroundImage = null;
            this.StatusLabel.Name = "StatusLabel";
            // 
            // RootPanel
            // 
            this.RootPanel.AccessibleDescription = null;
            this.RootPanel.AccessibleName = null;
            resources.ApplyResources(this.RootPanel, "RootPanel");
            this.RootPanel.BackgroundImage = null;
            this.RootPanel.Controls.Add(this.FormOkButton);
            this.RootPanel.Controls.Add(this.FormCancelButton);
            this.RootPanel.Font = null;
            this.RootPanel.Name = "RootPanel";
            // 
            // DataPanel
            // 
            this.DataPanel.AccessibleDescription = null;
            this.DataPanel.AccessibleName = null;
            resources.ApplyResources(this.DataPanel, "DataPanel");
            this.DataPanel.BackgroundImage = null;
            this.DataPanel.Font = null;
            this.DataPanel.Name = "DataPanel";
            // 
            // ToolStrip
            // 
            this.ToolStrip.AccessibleDescription = null;
            this.ToolStrip.AccessibleName = null;
            resources.ApplyResources(this.ToolStrip, "ToolStrip");
            this.ToolStrip.BackgroundImage = null;
            this.ToolStrip.Font = null;
            this.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileButton,
            this.AddElementStripButton,
            this.ControlElementStripButton});
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // FileButton
            // 
            this.FileButton.AccessibleDescription = null;
            this.FileButton.AccessibleName = null;
            resources.ApplyResources(this.FileButton, "FileButton");
            this.FileButton.BackgroundImage = null;
            this.FileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FileButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImportToolStripMenuItem,
            this.ExportToolStripMenuItem});
            this.FileButton.Name = "FileButton";
            // 
            // ImportToolStripMenuItem
            // 
            this.ImportToolStripMenuItem.AccessibleDescription = null;
            this.ImportToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ImportToolStripMenuItem, "ImportToolStripMenuItem");
            this.ImportToolStripMenuItem.BackgroundImage = null;
            this.ImportToolStripMenuItem.Name = "ImportToolStripMenuItem";
            this.ImportToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ImportToolStripMenuItem.Click += new System.EventHandler(this.ImportToolStripMenuItem_Click);
            // 
            // ExportToolStripMenuItem
            // 
            this.ExportToolStripMenuItem.AccessibleDescription = null;
            this.ExportToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ExportToolStripMenuItem, "ExportToolStripMenuItem");
            this.ExportToolStripMenuItem.BackgroundImage = null;
            this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            this.ExportToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ExportToolStripMenuItem.Click += new System.EventHandler(this.ExportToolStripMenuItem_Click);
            // 
            // AddElementStripButton
            // 
            this.AddElementStripButton.AccessibleDescription = null;
            this.AddElementStripButton.AccessibleName = null;
            resources.ApplyResources(this.AddElementStripButton, "AddElementStripButton");
            this.AddElementStripButton.BackgroundImage = null;
            this.AddElementStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddElementStripButton.Name = "AddElementStripButton";
            this.AddElementStripButton.Click += new System.EventHandler(this.ElementAddStripButton_Click);
            // 
            // ControlElementStripButton
            // 
            this.ControlElementStripButton.AccessibleDescription = null;
            this.ControlElementStripButton.AccessibleName = null;
            this.ControlElementStripButton.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.ControlElementStripButton, "ControlElementStripButton");
            this.ControlElementStripButton.BackgroundImage = null;
            this.ControlElementStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ControlElementStripButton.Name = "ControlElementStripButton";
            this.ControlElementStripButton.Click += new System.EventHandler(this.ElementControlStripButton_Click);
            // 
            // ImportFileDialog
            // 
            resources.ApplyResources(this.ImportFileDialog, "ImportFileDialog");
            // 
            // ExportFileDialog
            // 
            resources.ApplyResources(this.ExportFileDialog, "ExportFileDialog");
            // 
            // InspectorUserDataEditForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.DataPanel);
            this.Controls.Add(this.ToolStrip);
            this.Controls.Add(this.RootPanel);
            this.Controls.Add(this.StatusStrip);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InspectorUserDataEditForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.RootPanel.ResumeLayout(false);
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button FormOkButton;
        private System.Windows.Forms.Button FormCancelButton;
        private System.Windows.Forms.StatusStrip StatusStrip;
        private System.Windows.Forms.Panel RootPanel;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.Panel DataPanel;
        private System.Windows.Forms.ToolStrip ToolStrip;
        private System.Windows.Forms.ToolStripButton AddElementStripButton;
        private System.Windows.Forms.ToolStripButton ControlElementStripButton;
        private System.Windows.Forms.OpenFileDialog ImportFileDialog;
        private System.Windows.Forms.SaveFileDialog ExportFileDialog;
        private System.Windows.Forms.ToolStripDropDownButton FileButton;
        private System.Windows.Forms.ToolStripMenuItem ImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
    }
}

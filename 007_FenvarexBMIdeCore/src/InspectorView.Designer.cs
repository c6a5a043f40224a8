namespace Fenvarex.BM.IdeCore
{
    partial class InspectorView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectorView));
            this.TopToolStrip = new System.Windows.Forms.ToolStrip();
            this.AllOpenButton = new System.Windows.Forms.ToolStripButton();
            this.AllCloseButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.AutoExpandButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.HorizonLayoutButton = new System.Windows.Forms.ToolStripButton();
            this.NodeSelectMessagePanel = new System.Windows.Forms.Panel();
            this.BorderLabel = new System.Windows.Forms.Label();
            this.NodeSelectMessageLabel = new System.Windows.Forms.Label();
            this.ContainerPanel = new Fenvarex.Control.ColumnLayoutPanel();
            this.TopToolStrip.SuspendLayout();
            this.NodeSelectMessagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopToolStrip
            // 
            this.TopToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TopToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AllOpenButton,
            this.AllCloseButton,
            this.toolStripSeparator2,
            this.AutoExpandButton,
            this.toolStripSeparator1,
            this.HorizonLayoutButton});
            this.TopToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.TopToolStrip, "TopToolStrip");
            this.TopToolStrip.Name = "TopToolStrip";
            this.TopToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // AllOpenButton
            // 
            this.AllOpenButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.inspector_all_open;
            resources.ApplyResources(this.AllOpenButton, "AllOpenButton");
            this.AllOpenButton.Name = "AllOpenButton";
            this.AllOpenButton.Click += new System.EventHandler(this.AllOpenButton_Click);
            // 
            // AllCloseButton
            // 
            this.AllCloseButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.inspector_all_close;
            resources.ApplyResources(this.AllCloseButton, "AllCloseButton");
            this.AllCloseButton.Name = "AllCloseButton";
            this.AllCloseButton.Click += new System.EventHandler(this.AllCloseButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // AutoExpandButton
            // 
            this.AutoExpandButton.CheckOnClick = true;
            this.AutoExpandButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.inspector_auto_expand;
            resources.ApplyResources(this.AutoExpandButton, "AutoExpandButton");
            this.AutoExpandButton.Name = "AutoExpandButton";
            this.AutoExpandButton.CheckedChanged += new System.EventHandler(this.toolStripButton1_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // HorizonLayoutButton
            // 
            this.HorizonLayoutButton.CheckOnClick = true;
            this.HorizonLayoutButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.net_forward;
            resources.ApplyResources(this.HorizonLayoutButton, "HorizonLayoutButton");
            this.HorizonLayoutButton.Name = "HorizonLayoutButton";
            this.HorizonLayoutButton.CheckedChanged += new System.EventHandler(this.HorizonLayoutButton_CheckedChanged);
            // 
            // NodeSelectMessagePanel
            // 
            this.NodeSelectMessagePanel.Controls.Add(this.BorderLabel);
            this.NodeSelectMessagePanel.Controls.Add(this.NodeSelectMessageLabel);
            resources.ApplyResources(this.NodeSelectMessagePanel, "NodeSelectMessagePanel");
            this.NodeSelectMessagePanel.Name = "NodeSelectMessagePanel";
            // 
            // BorderLabel
            // 
            this.BorderLabel.BackColor = System.Drawing.Color.Black;
            this.BorderLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.BorderLabel, "BorderLabel");
            this.BorderLabel.Name = "BorderLabel";
            // 
            // NodeSelectMessageLabel
            // 
            resources.ApplyResources(this.NodeSelectMessageLabel, "NodeSelectMessageLabel");
            this.NodeSelectMessageLabel.Name = "NodeSelectMessageLabel";
            // 
            // ContainerPanel
            // 
            resources.ApplyResources(this.ContainerPanel, "ContainerPanel");
            this.ContainerPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ContainerPanel.ColumnBorderWidth = 200;
            this.ContainerPanel.HScrollValue = 0;
            this.ContainerPanel.IsHorizonLayout = false;
            this.ContainerPanel.IsShowAllGroups = false;
            this.ContainerPanel.LayoutType = Fenvarex.Control.LayoutType.ToRight;
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.VScrollValue = 0;
            // 
            // InspectorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.ContainerPanel);
            this.Controls.Add(this.NodeSelectMessagePanel);
            this.Controls.Add(this.TopToolStrip);
            this.Name = "InspectorView";
            this.TopToolStrip.ResumeLayout(false);
            this.TopToolStrip.PerformLayout();
            this.NodeSelectMessagePanel.ResumeLayout(false);
            this.NodeSelectMessagePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Fenvarex.Control.ColumnLayoutPanel ContainerPanel;
        private System.Windows.Forms.ToolStrip TopToolStrip;
        private System.Windows.Forms.ToolStripButton AllOpenButton;
        private System.Windows.Forms.ToolStripButton AllCloseButton;
        private System.Windows.Forms.ToolStripButton AutoExpandButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Panel NodeSelectMessagePanel;
        private System.Windows.Forms.Label NodeSelectMessageLabel;
        private System.Windows.Forms.Label BorderLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton HorizonLayoutButton;
    }
}

namespace Fenvarex.BM.IdeCore
{
    using Fenvarex.Control;
    using Fenvarex.BM.IdeCore.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TexgenView
    {
        private IContainer components = null;
        private ToolStrip MenuStrip;
        private ToolStripButton LoadFile;
        private ToolStripButton SaveFile;
        private PaintPanel BasePanel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TexgenView));
            this.MenuStrip = new System.Windows.Forms.ToolStrip();
            this.LoadFile = new System.Windows.Forms.ToolStripButton();
            this.SaveFile = new System.Windows.Forms.ToolStripButton();
            this.BasePanel = new Fenvarex.Control.PaintPanel();
            this.MenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip
            // 
            this.MenuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadFile,
            this.SaveFile});
            resources.ApplyResources(this.MenuStrip, "MenuStrip");
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // LoadFile
            // 
            this.LoadFile.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.texgen_open;
            resources.ApplyResources(this.LoadFile, "LoadFile");
            this.LoadFile.Name = "LoadFile";
            this.LoadFile.Click += new System.EventHandler(this.LoadFile_Click);
            // 
            // SaveFile
            // 
            this.SaveFile.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.texgen_save;
            resources.ApplyResources(this.SaveFile, "SaveFile");
            this.SaveFile.Name = "SaveFile";
            this.SaveFile.Click += new System.EventHandler(this.SaveFile_Click);
            // 
            // BasePanel
            // 
            resources.ApplyResources(this.BasePanel, "BasePanel");
            this.BasePanel.DoubleBuffered = false;
            this.BasePanel.FillBackground = false;
            this.BasePanel.Name = "BasePanel";
            // 
            // TexgenView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BasePanel);
            this.Controls.Add(this.MenuStrip);
            this.DoubleBuffered = true;
            this.Name = "TexgenView";
            this.MenuStrip.ResumeLayout(false);
            this.MenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

namespace Fenvarex.Control {
    partial class RollupControlGridPanel {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RollupControlGridPanel));
            this.PopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MItemReset = new System.Windows.Forms.ToolStripMenuItem();
            this.MItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PopupMenu
            // 
            this.PopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MItemReset,
            this.MItemCopy,
            this.MItemPaste,
            this.MItemImport,
            this.MItemExport});
            this.PopupMenu.Name = "EditPopupMenu";
            resources.ApplyResources(this.PopupMenu, "PopupMenu");
            this.PopupMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.PopupMenu_Closed);
            this.PopupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.PopupMenu_Opening);
            // 
            // MItemCopy
            // 
            this.MItemCopy.Image = global::Fenvarex.Control.Properties.Resources.CopyHS;
            this.MItemCopy.Name = "MItemCopy";
            resources.ApplyResources(this.MItemCopy, "MItemCopy");
            this.MItemCopy.Click += new System.EventHandler(this.MItemCopy_Click);
            // 
            // MItemPaste
            // 
            this.MItemPaste.Image = global::Fenvarex.Control.Properties.Resources.PasteHS;
            this.MItemPaste.Name = "MItemPaste";
            resources.ApplyResources(this.MItemPaste, "MItemPaste");
            this.MItemPaste.Click += new System.EventHandler(this.MItemPaste_Click);
            // 
            // MItemImport
            // 
            this.MItemImport.Image = global::Fenvarex.Control.Properties.Resources.openHS;
            this.MItemImport.Name = "MItemImport";
            resources.ApplyResources(this.MItemImport, "MItemImport");
            this.MItemImport.Click += new System.EventHandler(this.MItemImport_Click);
            // 
            // MItemExport
            // 
            this.MItemExport.Image = global::Fenvarex.Control.Properties.Resources.saveHS;
            this.MItemExport.Name = "MItemExport";
            resources.ApplyResources(this.MItemExport, "MItemExport");
            this.MItemExport.Click += new System.EventHandler(this.MItemExport_Click);
            // 
            // MItemReset
            // 
            this.MItemReset.Name = "MItemReset";
            resources.ApplyResources(this.MItemReset, "MItemReset");
            this.MItemReset.Click += new System.EventHandler(this.MItemReset_Click);
            // 
            // RollupControlGridPanel
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.PopupMenu;
            this.EditPopupMenu = this.PopupMenu;
            this.Name = "RollupControlGridPanel";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.RollupControlGridPanel_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.RollupControlGridPanel_DragEnter);
            this.PopupMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem MItemReset;
        private System.Windows.Forms.ContextMenuStrip PopupMenu;
        private System.Windows.Forms.ToolStripMenuItem MItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MItemPaste;
        private System.Windows.Forms.ToolStripMenuItem MItemImport;
        private System.Windows.Forms.ToolStripMenuItem MItemExport;
    }
}

namespace Fenvarex.BM.IdeCore
{
  partial class CommandHistoryForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandHistoryForm));
      this.CommandListBox = new System.Windows.Forms.ListBox();
      this.TopToolStrip = new System.Windows.Forms.ToolStrip();
      this.UndoButton = new System.Windows.Forms.ToolStripButton();
      this.RedoButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.BufferClearButton = new System.Windows.Forms.ToolStripButton();
      this.TopToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // CommandListBox
      // 
      this.CommandListBox.AccessibleDescription = null;
      this.CommandListBox.AccessibleName = null;
      resources.ApplyResources(this.CommandListBox, "CommandListBox");
      this.CommandListBox.BackgroundImage = null;
      this.CommandListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.CommandListBox.Font = null;
      this.CommandListBox.FormattingEnabled = true;
      this.CommandListBox.Name = "CommandListBox";
      this.CommandListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.UndoListBox_DrawItem);
      this.CommandListBox.SelectedIndexChanged += new System.EventHandler(this.CommandListBox_SelectedIndexChanged);
      // 
      // TopToolStrip
      // 
      this.TopToolStrip.AccessibleDescription = null;
      this.TopToolStrip.AccessibleName = null;
      resources.ApplyResources(this.TopToolStrip, "TopToolStrip");
      this.TopToolStrip.BackColor = System.Drawing.SystemColors.Control;
      this.TopToolStrip.BackgroundImage = null;
      this.TopToolStrip.Font = null;
      this.TopToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.TopToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.UndoButton,
        this.RedoButton,
        this.toolStripSeparator1,
        this.BufferClearButton});
      this.TopToolStrip.Name = "TopToolStrip";
      this.TopToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // UndoButton
      // 
      this.UndoButton.AccessibleDescription = null;
      this.UndoButton.AccessibleName = null;
      resources.ApplyResources(this.UndoButton, "UndoButton");
      this.UndoButton.BackColor = System.Drawing.SystemColors.Control;
      this.UndoButton.BackgroundImage = null;
      this.UndoButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.commandhistory_undo;
      this.UndoButton.Name = "UndoButton";
      this.UndoButton.Click += new System.EventHandler(this.UndoButton_Click);
      // 
      // RedoButton
      // 
      this.RedoButton.AccessibleDescription = null;
      this.RedoButton.AccessibleName = null;
      resources.ApplyResources(this.RedoButton, "RedoButton");
      this.RedoButton.BackColor = System.Drawing.SystemColors.Control;
      this.RedoButton.BackgroundImage = null;
      this.RedoButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.commandhistory_redo;
      this.RedoButton.Name = "RedoButton";
      this.RedoButton.Click += new System.EventHandler(this.RedoButton_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.AccessibleDescription = null;
      this.toolStripSeparator1.AccessibleName = null;
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      this.toolStripSeparator1.BackColor = System.Drawing.SystemColors.Control;
      this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      // 
      // BufferClearButton
      // 
      this.BufferClearButton.AccessibleDescription = null;
      this.BufferClearButton.AccessibleName = null;
      resources.ApplyResources(this.BufferClearButton, "BufferClearButton");
      this.BufferClearButton.BackColor = System.Drawing.SystemColors.Control;
      this.BufferClearButton.BackgroundImage = null;
      this.BufferClearButton.DoubleClickEnabled = true;
      this.BufferClearButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.commandhistory_bufferclear;
      this.BufferClearButton.Name = "BufferClearButton";
      this.BufferClearButton.Click += new System.EventHandler(this.BufferClearButton_Click);
      // 
      // CommandHistoryForm
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.CommandListBox);
      this.Controls.Add(this.TopToolStrip);
      this.Font = null;
      this.HideOnClose = true;
      this.Name = "CommandHistoryForm";
      this.ToolTipText = null;
      this.TopToolStrip.ResumeLayout(false);
      this.TopToolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ListBox CommandListBox;
    private System.Windows.Forms.ToolStrip TopToolStrip;
    private System.Windows.Forms.ToolStripButton BufferClearButton;
    private System.Windows.Forms.ToolStripButton UndoButton;
    private System.Windows.Forms.ToolStripButton RedoButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
  }
}

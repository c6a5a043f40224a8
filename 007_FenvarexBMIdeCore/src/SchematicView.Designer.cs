namespace Fenvarex.BM.IdeCore
{
	partial class SchematicView
	{
		private System.ComponentModel.IContainer components;
		private Fenvarex.Control.PaintPanel ViewPanel;
		private Fenvarex.BM.IdeCore.control.ContextMenuStripEx RootPopupMenu;
		private System.Windows.Forms.ToolStripMenuItem EffectAdd_MenuItem;
		private System.Windows.Forms.ToolStrip TopToolStrip;
		private System.Windows.Forms.ToolStripButton FrameAllButton;
		private System.Windows.Forms.ToolStripButton FrameSelectButton;
		private System.Windows.Forms.ToolStripButton ToLargeButton;
		private System.Windows.Forms.ToolStripButton ToSmallButton;
		private System.Windows.Forms.ToolStripMenuItem FrameAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FrameSelectMenuItem;
		private System.Windows.Forms.ToolStripButton DispositionButton;
		private System.Windows.Forms.ToolStripMenuItem DispositionMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolTip NodeToolTip;
		private System.Windows.Forms.ToolStripMenuItem BmslnAdd_MenuItem;
		private System.Windows.Forms.OpenFileDialog SolutionOpenFileDialog;
		private System.Windows.Forms.ToolStripButton ExpandButton;
		private System.Windows.Forms.ToolStripButton VisibleButton;
		private System.Windows.Forms.ToolStripMenuItem ImageAdd_MenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SchematicView ) );
			this.RootPopupMenu = new Fenvarex.BM.IdeCore.control.ContextMenuStripEx( this.components );
			this.EffectAdd_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ImageAdd_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BmslnAdd_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.FrameAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FrameSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DispositionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TopToolStrip = new System.Windows.Forms.ToolStrip();
			this.FrameAllButton = new System.Windows.Forms.ToolStripButton();
			this.FrameSelectButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToSmallButton = new System.Windows.Forms.ToolStripButton();
			this.ToLargeButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.DispositionButton = new System.Windows.Forms.ToolStripButton();
			this.ExpandButton = new System.Windows.Forms.ToolStripButton();
			this.VisibleButton = new System.Windows.Forms.ToolStripButton();
			this.NodeToolTip = new System.Windows.Forms.ToolTip( this.components );
			this.ViewPanel = new Fenvarex.Control.PaintPanel();
			this.SolutionOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.RootPopupMenu.SuspendLayout();
			this.TopToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// RootPopupMenu
			// 
			resources.ApplyResources( this.RootPopupMenu, "RootPopupMenu" );
			this.RootPopupMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.EffectAdd_MenuItem,
				this.ImageAdd_MenuItem,
				this.BmslnAdd_MenuItem,
				this.toolStripSeparator3,
				this.FrameAllMenuItem,
				this.FrameSelectMenuItem,
				this.DispositionMenuItem} );
			this.RootPopupMenu.Name = "PopupMenu";
			this.NodeToolTip.SetToolTip( this.RootPopupMenu, resources.GetString( "RootPopupMenu.ToolTip" ) );
			// 
			// EffectAdd_MenuItem
			// 
			resources.ApplyResources( this.EffectAdd_MenuItem, "EffectAdd_MenuItem" );
			this.EffectAdd_MenuItem.Image = Fenvarex.BM.IdeCore.Properties.Resources.effect_effectproject;
			this.EffectAdd_MenuItem.Name = "EffectAdd_MenuItem";
			this.EffectAdd_MenuItem.Click += new System.EventHandler( this.EffectAdd_Click );
			// 
			// ImageAdd_MenuItem
			// 
			resources.ApplyResources( this.ImageAdd_MenuItem, "ImageAdd_MenuItem" );
			this.ImageAdd_MenuItem.Image = Fenvarex.BM.IdeCore.Properties.Resources.image2d_imageproject;
			this.ImageAdd_MenuItem.Name = "ImageAdd_MenuItem";
			this.ImageAdd_MenuItem.Click += new System.EventHandler( this.ImageAdd_Click );
			// 
			// BmslnAdd_MenuItem
			// 
			resources.ApplyResources( this.BmslnAdd_MenuItem, "BmslnAdd_MenuItem" );
			this.BmslnAdd_MenuItem.Image = Fenvarex.BM.IdeCore.Properties.Resources.effect_effectbmsln;
			this.BmslnAdd_MenuItem.Name = "BmslnAdd_MenuItem";
			this.BmslnAdd_MenuItem.Click += new System.EventHandler( this.BmslnAdd_Click );
			// 
			// toolStripSeparator3
			// 
			resources.ApplyResources( this.toolStripSeparator3, "toolStripSeparator3" );
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// FrameAllMenuItem
			// 
			resources.ApplyResources( this.FrameAllMenuItem, "FrameAllMenuItem" );
			this.FrameAllMenuItem.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_frameall;
			this.FrameAllMenuItem.Name = "FrameAllMenuItem";
			this.FrameAllMenuItem.Click += new System.EventHandler( this.FrameAllButton_Click );
			// 
			// FrameSelectMenuItem
			// 
			resources.ApplyResources( this.FrameSelectMenuItem, "FrameSelectMenuItem" );
			this.FrameSelectMenuItem.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_frameselect;
			this.FrameSelectMenuItem.Name = "FrameSelectMenuItem";
			this.FrameSelectMenuItem.Click += new System.EventHandler( this.FrameSelectButton_Click );
			// 
			// DispositionMenuItem
			// 
			resources.ApplyResources( this.DispositionMenuItem, "DispositionMenuItem" );
			this.DispositionMenuItem.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_disposition;
			this.DispositionMenuItem.Name = "DispositionMenuItem";
			this.DispositionMenuItem.Click += new System.EventHandler( this.DispositionButton_Click );
			// 
			// TopToolStrip
			// 
			resources.ApplyResources( this.TopToolStrip, "TopToolStrip" );
			this.TopToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.TopToolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.FrameAllButton,
				this.FrameSelectButton,
				this.toolStripSeparator1,
				this.ToSmallButton,
				this.ToLargeButton,
				this.toolStripSeparator2,
				this.DispositionButton,
				this.ExpandButton,
				this.VisibleButton} );
			this.TopToolStrip.Name = "TopToolStrip";
			this.TopToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.NodeToolTip.SetToolTip( this.TopToolStrip, resources.GetString( "TopToolStrip.ToolTip" ) );
			// 
			// FrameAllButton
			// 
			resources.ApplyResources( this.FrameAllButton, "FrameAllButton" );
			this.FrameAllButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FrameAllButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_frameall;
			this.FrameAllButton.Name = "FrameAllButton";
			this.FrameAllButton.Click += new System.EventHandler( this.FrameAllButton_Click );
			// 
			// FrameSelectButton
			// 
			resources.ApplyResources( this.FrameSelectButton, "FrameSelectButton" );
			this.FrameSelectButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FrameSelectButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_frameselect;
			this.FrameSelectButton.Name = "FrameSelectButton";
			this.FrameSelectButton.Click += new System.EventHandler( this.FrameSelectButton_Click );
			// 
			// toolStripSeparator1
			// 
			resources.ApplyResources( this.toolStripSeparator1, "toolStripSeparator1" );
			this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// ToSmallButton
			// 
			resources.ApplyResources( this.ToSmallButton, "ToSmallButton" );
			this.ToSmallButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ToSmallButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_down;
			this.ToSmallButton.Name = "ToSmallButton";
			this.ToSmallButton.Click += new System.EventHandler( this.ToSmallButton_Click );
			// 
			// ToLargeButton
			// 
			resources.ApplyResources( this.ToLargeButton, "ToLargeButton" );
			this.ToLargeButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ToLargeButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_up;
			this.ToLargeButton.Name = "ToLargeButton";
			this.ToLargeButton.Click += new System.EventHandler( this.ToLargeButton_Click );
			// 
			// toolStripSeparator2
			// 
			resources.ApplyResources( this.toolStripSeparator2, "toolStripSeparator2" );
			this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// DispositionButton
			// 
			resources.ApplyResources( this.DispositionButton, "DispositionButton" );
			this.DispositionButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.DispositionButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_disposition;
			this.DispositionButton.Name = "DispositionButton";
			this.DispositionButton.Click += new System.EventHandler( this.DispositionButton_Click );
			// 
			// ExpandButton
			// 
			resources.ApplyResources( this.ExpandButton, "ExpandButton" );
			this.ExpandButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ExpandButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_expand;
			this.ExpandButton.Name = "ExpandButton";
			this.ExpandButton.Click += new System.EventHandler( this.ExpandButton_Click );
			// 
			// VisibleButton
			// 
			resources.ApplyResources( this.VisibleButton, "VisibleButton" );
			this.VisibleButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.VisibleButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.schematic_visible;
			this.VisibleButton.Name = "VisibleButton";
			this.VisibleButton.Click += new System.EventHandler( this.VisibleButton_Click );
			// 
			// NodeToolTip
			// 
			this.NodeToolTip.AutoPopDelay = 500000000;
			this.NodeToolTip.InitialDelay = 1;
			this.NodeToolTip.OwnerDraw = true;
			this.NodeToolTip.ReshowDelay = 1;
			this.NodeToolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler( this.NodeToolTip_Draw );
			this.NodeToolTip.Popup += new System.Windows.Forms.PopupEventHandler( this.NodeToolTip_Popup );
			// 
			// ViewPanel
			// 
			resources.ApplyResources( this.ViewPanel, "ViewPanel" );
			this.ViewPanel.DoubleBuffered = false;
			this.ViewPanel.FillBackground = false;
			this.ViewPanel.Name = "ViewPanel";
			this.NodeToolTip.SetToolTip( this.ViewPanel, resources.GetString( "ViewPanel.ToolTip" ) );
			this.ViewPanel.MouseMove += new System.Windows.Forms.MouseEventHandler( this.ViewPanel_MouseMove );
			// 
			// SolutionOpenFileDialog
			// 
			resources.ApplyResources( this.SolutionOpenFileDialog, "SolutionOpenFileDialog" );
			// 
			// SchematicView
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.ViewPanel );
			this.Controls.Add( this.TopToolStrip );
			this.Name = "SchematicView";
			this.NodeToolTip.SetToolTip( this, resources.GetString( "$this.ToolTip" ) );
			this.RootPopupMenu.ResumeLayout( false );
			this.TopToolStrip.ResumeLayout( false );
			this.TopToolStrip.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}

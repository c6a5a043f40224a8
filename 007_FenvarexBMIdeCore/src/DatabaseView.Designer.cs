using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvarex.Control;
using Fenvarex.BM.IdeCore.control;

namespace Fenvarex.BM.IdeCore
{
	public partial class DatabaseView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.ToolStrip ToolStrip;

		private System.Windows.Forms.ToolStripComboBox UrlTextBox;
		private System.Windows.Forms.ToolStripButton ReloadButton;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageBmsln;
		private System.Windows.Forms.TabPage tabPageTexture;
		private System.Windows.Forms.TabPage tabPageModel;
		private Fenvarex.Control.WebBrowser browserBmsln;
		private System.Windows.Forms.SplitContainer splitTexture;
		private Fenvarex.Control.TreeView treeViewTexture;
		private System.Windows.Forms.SplitContainer splitModel;
		private Fenvarex.Control.TreeView treeViewModel;
		private System.Windows.Forms.ImageList imageList;
		private AssetBrowserControl assetBrowser_Model;
		private AssetBrowserControl assetBrowser_Texture;

		/// <summary>
		/// Disposes of the resources (other than memory) used by the Form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseView));
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.UrlTextBox = new System.Windows.Forms.ToolStripComboBox();
            this.ReloadButton = new System.Windows.Forms.ToolStripButton();
            this.browserBmsln = new Fenvarex.Control.WebBrowser();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageBmsln = new System.Windows.Forms.TabPage();
            this.tabPageTexture = new System.Windows.Forms.TabPage();
            this.splitTexture = new System.Windows.Forms.SplitContainer();
            this.treeViewTexture = new Fenvarex.Control.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tabPageModel = new System.Windows.Forms.TabPage();
            this.splitModel = new System.Windows.Forms.SplitContainer();
            this.treeViewModel = new Fenvarex.Control.TreeView();
            this.assetBrowser_Model = new Fenvarex.BM.IdeCore.control.AssetBrowserControl();
            this.assetBrowser_Texture = new Fenvarex.BM.IdeCore.control.AssetBrowserControl();
            this.ToolStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageBmsln.SuspendLayout();
            this.tabPageTexture.SuspendLayout();
            this.splitTexture.Panel1.SuspendLayout();
            this.splitTexture.Panel2.SuspendLayout();
            this.splitTexture.SuspendLayout();
            this.tabPageModel.SuspendLayout();
            this.splitModel.Panel1.SuspendLayout();
            this.splitModel.Panel2.SuspendLayout();
            this.splitModel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStrip
            // 
            this.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UrlTextBox,
            this.ReloadButton});
            resources.ApplyResources(this.ToolStrip, "ToolStrip");
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ToolStrip.Resize += new System.EventHandler(this.ToolStrip_Resize);
            // 
            // UrlTextBox
            // 
            this.UrlTextBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.UrlTextBox, "UrlTextBox");
            this.UrlTextBox.Name = "UrlTextBox";
            this.UrlTextBox.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.UrlTextBox.SelectedIndexChanged += new System.EventHandler(this.UrlTextBox_SelectedIndexChanged);
            // 
            // ReloadButton
            // 
            this.ReloadButton.BackColor = System.Drawing.SystemColors.Control;
            this.ReloadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ReloadButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ReloadButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.commandhistory_redo;
            resources.ApplyResources(this.ReloadButton, "ReloadButton");
            this.ReloadButton.Name = "ReloadButton";
            this.ReloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
            // 
            // browserBmsln
            // 
            resources.ApplyResources(this.browserBmsln, "browserBmsln");
            this.browserBmsln.MinimumSize = new System.Drawing.Size(20, 20);
            this.browserBmsln.Name = "browserBmsln";
            this.browserBmsln.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageBmsln);
            this.tabControl.Controls.Add(this.tabPageTexture);
            this.tabControl.Controls.Add(this.tabPageModel);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageBmsln
            // 
            this.tabPageBmsln.Controls.Add(this.browserBmsln);
            resources.ApplyResources(this.tabPageBmsln, "tabPageBmsln");
            this.tabPageBmsln.Name = "tabPageBmsln";
            this.tabPageBmsln.UseVisualStyleBackColor = true;
            // 
            // tabPageTexture
            // 
            this.tabPageTexture.Controls.Add(this.splitTexture);
            resources.ApplyResources(this.tabPageTexture, "tabPageTexture");
            this.tabPageTexture.Name = "tabPageTexture";
            this.tabPageTexture.UseVisualStyleBackColor = true;
            // 
            // splitTexture
            // 
            resources.ApplyResources(this.splitTexture, "splitTexture");
            this.splitTexture.ForeColor = System.Drawing.Color.Gray;
            this.splitTexture.Name = "splitTexture";
            this.splitTexture.Panel1.Controls.Add(this.treeViewTexture);
            this.splitTexture.Panel2.Controls.Add(this.assetBrowser_Texture);
            // 
            // treeViewTexture
            // 
            resources.ApplyResources(this.treeViewTexture, "treeViewTexture");
            this.treeViewTexture.ImageList = this.imageList;
            this.treeViewTexture.Name = "treeViewTexture";
            this.treeViewTexture.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTexture_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "texgen_open.png");
            // 
            // tabPageModel
            // 
            this.tabPageModel.Controls.Add(this.splitModel);
            resources.ApplyResources(this.tabPageModel, "tabPageModel");
            this.tabPageModel.Name = "tabPageModel";
            this.tabPageModel.UseVisualStyleBackColor = true;
            // 
            // splitModel
            // 
            resources.ApplyResources(this.splitModel, "splitModel");
            this.splitModel.ForeColor = System.Drawing.Color.Gray;
            this.splitModel.Name = "splitModel";
            this.splitModel.Panel1.Controls.Add(this.treeViewModel);
            this.splitModel.Panel2.Controls.Add(this.assetBrowser_Model);
            // 
            // treeViewModel
            // 
            resources.ApplyResources(this.treeViewModel, "treeViewModel");
            this.treeViewModel.ImageList = this.imageList;
            this.treeViewModel.Name = "treeViewModel";
            this.treeViewModel.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewModel_AfterSelect);
            // 
            // assetBrowser_Model
            // 
            this.assetBrowser_Model.AssetPath = null;
            resources.ApplyResources(this.assetBrowser_Model, "assetBrowser_Model");
            this.assetBrowser_Model.Name = "assetBrowser_Model";
            // 
            // assetBrowser_Texture
            // 
            this.assetBrowser_Texture.AssetPath = null;
            resources.ApplyResources(this.assetBrowser_Texture, "assetBrowser_Texture");
            this.assetBrowser_Texture.Name = "assetBrowser_Texture";
            // 
            // DatabaseView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.ToolStrip);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "DatabaseView";
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageBmsln.ResumeLayout(false);
            this.tabPageTexture.ResumeLayout(false);
            this.splitTexture.Panel1.ResumeLayout(false);
            this.splitTexture.Panel2.ResumeLayout(false);
            this.splitTexture.ResumeLayout(false);
            this.tabPageModel.ResumeLayout(false);
            this.splitModel.Panel1.ResumeLayout(false);
            this.splitModel.Panel2.ResumeLayout(false);
            this.splitModel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
	
	
}

namespace Fenvarex.BM.IdeCore {
	partial class SceneView {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneView));
			this.TopToolStrip = new System.Windows.Forms.ToolStrip();
			this.DrawModeList = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.GridButton = new System.Windows.Forms.ToolStripButton();
			this.DepthObjectButton = new System.Windows.Forms.ToolStripButton();
			this.FogButton = new System.Windows.Forms.ToolStripButton();
			this.ProfileButton = new System.Windows.Forms.ToolStripButton();
			this.LightDiffuseColorSelectButton = new Fenvarex.BM.IdeCore.SceneViewColorButton();
			this.LightAmbientColorSelectButton = new Fenvarex.BM.IdeCore.SceneViewColorButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.CameraResetButton = new System.Windows.Forms.ToolStripButton();
			this.CameraProfileButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.FitButton = new System.Windows.Forms.ToolStripButton();
			this.BackColorSelectButton = new Fenvarex.BM.IdeCore.SceneViewColorButton();
			this.CameraComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.CaptureImageButton = new System.Windows.Forms.ToolStripButton();
			this.CaptureImagesButton = new System.Windows.Forms.ToolStripButton();
			this.CaptureVideoButton = new System.Windows.Forms.ToolStripButton();
			this.ImageSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.VideoSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.ViewPanelBase = new System.Windows.Forms.Panel();
			this.ViewPanel = new Fenvarex.Control.PaintPanel();
			this.TopToolStrip.SuspendLayout();
			this.ViewPanelBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// TopToolStrip
			// 
			this.TopToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.TopToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.DrawModeList,
				this.toolStripSeparator5,
				this.GridButton,
				this.DepthObjectButton,
				this.FogButton,
				this.ProfileButton,
				this.LightDiffuseColorSelectButton,
				this.LightAmbientColorSelectButton,
				this.toolStripSeparator3,
				this.CameraResetButton,
				this.CameraProfileButton,
				this.toolStripSeparator4,
				this.FitButton,
				this.BackColorSelectButton,
				this.CameraComboBox,
				this.toolStripSeparator6,
				this.CaptureImageButton,
				this.CaptureImagesButton,
				this.CaptureVideoButton});
			resources.ApplyResources(this.TopToolStrip, "TopToolStrip");
			this.TopToolStrip.Name = "TopToolStrip";
			this.TopToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// CaptureImageButton, CaptureImagesButton, CaptureVideoButton: one image, a numbered
			// image sequence, or a GIF/AVI movie of the view.
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.CaptureImageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CaptureImageButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.scene_capture;
			this.CaptureImageButton.Name = "CaptureImageButton";
			this.CaptureImageButton.ToolTipText = "Capture image";
			this.CaptureImageButton.Click += new System.EventHandler(this.CaptureImageButton_Click);
			this.CaptureImagesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.CaptureImagesButton.Name = "CaptureImagesButton";
			this.CaptureImagesButton.Text = "Images";
			this.CaptureImagesButton.ToolTipText = "Capture numbered images";
			this.CaptureImagesButton.Click += new System.EventHandler(this.CaptureImagesButton_Click);
			this.CaptureVideoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.CaptureVideoButton.Name = "CaptureVideoButton";
			this.CaptureVideoButton.Text = "Video";
			this.CaptureVideoButton.ToolTipText = "Capture GIF or AVI";
			this.CaptureVideoButton.Click += new System.EventHandler(this.CaptureVideoButton_Click);
			// 
			// DrawModeList
			// 
			this.DrawModeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DrawModeList.Items.AddRange(new object[] {
				resources.GetString("DrawModeList.Items"),
				resources.GetString("DrawModeList.Items1")});
			this.DrawModeList.Name = "DrawModeList";
			resources.ApplyResources(this.DrawModeList, "DrawModeList");
			this.DrawModeList.SelectedIndexChanged += new System.EventHandler(this.DrawModeList_SelectedIndexChanged);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// GridButton
			// 
			this.GridButton.Checked = true;
			this.GridButton.CheckOnClick = true;
			this.GridButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.GridButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.GridButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.scene_grid;
			resources.ApplyResources(this.GridButton, "GridButton");
			this.GridButton.Name = "GridButton";
			this.GridButton.CheckedChanged += new System.EventHandler(this.GridButton_CheckedChanged);
			// 
			// DepthObjectButton
			// 
			this.DepthObjectButton.CheckOnClick = true;
			this.DepthObjectButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.DepthObjectButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.scene_depthobject;
			resources.ApplyResources(this.DepthObjectButton, "DepthObjectButton");
			this.DepthObjectButton.Name = "DepthObjectButton";
			this.DepthObjectButton.CheckedChanged += new System.EventHandler(this.DepthObjectButton_CheckedChanged);
			// 
			// FogButton
			// 
			this.FogButton.Checked = true;
			this.FogButton.CheckOnClick = true;
			this.FogButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FogButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FogButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.scene_fog;
			resources.ApplyResources(this.FogButton, "FogButton");
			this.FogButton.Name = "FogButton";
			this.FogButton.CheckedChanged += new System.EventHandler(this.FogButton_CheckedChanged);
			// 
			// ProfileButton
			// 
			this.ProfileButton.Checked = true;
			this.ProfileButton.CheckOnClick = true;
			this.ProfileButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ProfileButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ProfileButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.scene_profile;
			resources.ApplyResources(this.ProfileButton, "ProfileButton");
			this.ProfileButton.Name = "ProfileButton";
			this.ProfileButton.CheckedChanged += new System.EventHandler(this.ProfileButton_CheckedChanged);
			// 
			// LightDiffuseColorSelectButton
			// 
			this.LightDiffuseColorSelectButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.LightDiffuseColorSelectButton, "LightDiffuseColorSelectButton");
			this.LightDiffuseColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
			this.LightDiffuseColorSelectButton.DifferentValueDraw = false;
			this.LightDiffuseColorSelectButton.DisableDifferentValueBackColor = false;
			this.LightDiffuseColorSelectButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LightDiffuseColorSelectButton.Name = "LightDiffuseColorSelectButton";
			this.LightDiffuseColorSelectButton.ColorChange += new System.EventHandler(this.DiffuseColorButton_ColorChange);
			// 
			// LightAmbientColorSelectButton
			// 
			this.LightAmbientColorSelectButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.LightAmbientColorSelectButton, "LightAmbientColorSelectButton");
			this.LightAmbientColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
			this.LightAmbientColorSelectButton.DifferentValueDraw = false;
			this.LightAmbientColorSelectButton.DisableDifferentValueBackColor = false;
			this.LightAmbientColorSelectButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LightAmbientColorSelectButton.Name = "LightAmbientColorSelectButton";
			this.LightAmbientColorSelectButton.ColorChange += new System.EventHandler(this.AmbientLightColorSelectButton_ColorChange);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// CameraResetButton
			// 
			this.CameraResetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CameraResetButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CameraResetButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.scene_camerareset;
			resources.ApplyResources(this.CameraResetButton, "CameraResetButton");
			this.CameraResetButton.Name = "CameraResetButton";
			this.CameraResetButton.Click += new System.EventHandler(this.CameraResetButton_Click);
			// 
			// CameraProfileButton
			// 
			this.CameraProfileButton.CheckOnClick = true;
			this.CameraProfileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CameraProfileButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.scene_profile;
			resources.ApplyResources(this.CameraProfileButton, "CameraProfileButton");
			this.CameraProfileButton.Name = "CameraProfileButton";
			this.CameraProfileButton.Click += new System.EventHandler(this.CameraProfileButton_CheckedChanged);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// FitButton
			// 
			this.FitButton.Checked = true;
			this.FitButton.CheckOnClick = true;
			this.FitButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.FitButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.scene_fit_off;
			resources.ApplyResources(this.FitButton, "FitButton");
			this.FitButton.Name = "FitButton";
			this.FitButton.CheckedChanged += new System.EventHandler(this.FitButton_CheckedChanged);
			// 
			// BackColorSelectButton
			// 
			this.BackColorSelectButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.BackColorSelectButton, "BackColorSelectButton");
			this.BackColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
			this.BackColorSelectButton.DifferentValueDraw = false;
			this.BackColorSelectButton.DisableDifferentValueBackColor = false;
			this.BackColorSelectButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BackColorSelectButton.Name = "BackColorSelectButton";
			this.BackColorSelectButton.ColorChange += new System.EventHandler(this.BackColorSelectButton_ColorChange);
			// 
			// CameraComboBox
			// 
			this.CameraComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.CameraComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CameraComboBox.Name = "CameraComboBox";
			resources.ApplyResources(this.CameraComboBox, "CameraComboBox");
			this.CameraComboBox.SelectedIndexChanged += new System.EventHandler(this.CameraComboBox_SelectedIndexChanged);
			this.CameraComboBox.Click += new System.EventHandler(this.CameraComboBox_Click);
			// 
			// ImageSaveFileDialog
			// 
			this.ImageSaveFileDialog.ShowHelp = true;
			// 
			// VideoSaveFileDialog
			// 
			resources.ApplyResources(this.VideoSaveFileDialog, "VideoSaveFileDialog");
			// 
			// ViewPanelBase
			// 
			resources.ApplyResources(this.ViewPanelBase, "ViewPanelBase");
			this.ViewPanelBase.BackColor = System.Drawing.SystemColors.ControlDark;
			this.ViewPanelBase.Controls.Add(this.ViewPanel);
			this.ViewPanelBase.Name = "ViewPanelBase";
			// 
			// ViewPanel
			// 
			this.ViewPanel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.ViewPanel, "ViewPanel");
			this.ViewPanel.DoubleBuffered = false;
			this.ViewPanel.FillBackground = false;
			this.ViewPanel.Name = "ViewPanel";
			// 
			// SceneView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Controls.Add(this.ViewPanelBase);
			this.Controls.Add(this.TopToolStrip);
			this.Name = "SceneView";
			this.TopToolStrip.ResumeLayout(false);
			this.TopToolStrip.PerformLayout();
			this.ViewPanelBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip TopToolStrip;
		private System.Windows.Forms.ToolStripButton GridButton;
		private SceneViewColorButton BackColorSelectButton;
		private System.Windows.Forms.SaveFileDialog ImageSaveFileDialog;
		private System.Windows.Forms.SaveFileDialog VideoSaveFileDialog;
		private System.Windows.Forms.ToolStripButton ProfileButton;
		private System.Windows.Forms.ToolStripButton DepthObjectButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripComboBox DrawModeList;
		private System.Windows.Forms.ToolStripButton CameraResetButton;
		private System.Windows.Forms.ToolStripButton FogButton;
		private System.Windows.Forms.ToolStripButton CameraProfileButton;
		private System.Windows.Forms.Panel ViewPanelBase;
		private System.Windows.Forms.ToolStripButton FitButton;
		private System.Windows.Forms.ToolStripComboBox CameraComboBox;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton CaptureImageButton;
		private System.Windows.Forms.ToolStripButton CaptureImagesButton;
		private System.Windows.Forms.ToolStripButton CaptureVideoButton;
		private SceneViewColorButton LightAmbientColorSelectButton;
		private SceneViewColorButton LightDiffuseColorSelectButton;
		public Fenvarex.Control.PaintPanel ViewPanel;
	}
}

/*
 * Embedded browser panel with back, forward, reload and stop buttons and an editable address box.
 * It opens on the online manual address and updates the address box after each completed
 * navigation. Pages that would open a new window load in this panel instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvarex.Control;

namespace Fenvarex.BM.IdeCore
{
	public class NetView : System.Windows.Forms.UserControl
	{
		public NetView()
		{
			this.InitializeComponent();
			// The application-level address wins when it is set; otherwise the address for the
			// current language is used.
			this.WebBrowser.Url = new System.Uri(
				!string.IsNullOrEmpty(ApplicationManager.Instance.OnlinemanualUrlString)
				? ApplicationManager.Instance.OnlinemanualUrlString
				: LocalizationManager.Instance.CurrentOnlinemanualUrlString 
			);
		}

		#region property

		public string Url
		{
			get
			{
				if(WebBrowser.Url != null) {
					return this.WebBrowser.Url.ToString();
				}
				// Returned when no page is set, so callers such as NetViewForm's persistence
				// always get a string.
				return "about:blank";
			}
			set
			{
				this.WebBrowser.Navigate(value);
			}
		}

		#endregion property

		private void WebBrowser_BeforeNewWindow(object sender, System.EventArgs e)
		{
			var args = (Fenvarex.Control.WebBrowserNavigatingEventArgs)e;
			// Cancelling the new window and navigating here keeps links inside this panel.
			args.Cancel = true;
			this.WebBrowser.Navigate(args.Url);
		}

		private void WebBrowser_Navigated( object sender, WebBrowserNavigatedEventArgs e)
		{
			this.UrlTextBox.Text = e.Url.ToString();
		}

		private void ForwardButton_Click(object sender, EventArgs e)
		{
			this.WebBrowser.GoForward();
		}

		private void BackButton_Click(object sender, EventArgs e)
		{
			this.WebBrowser.GoBack();
		}

		private void ToolStrip_Resize(object sender, System.EventArgs e)
		{
			this.RefreshUrlTextBox();
		}

		private void UrlTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter) {
				this.WebBrowser.Navigate(this.UrlTextBox.Text);
			}
		}

		private void ReloadButton_Click(object sender, EventArgs e)
		{
			this.WebBrowser.Navigate(this.Url);
		}

		private void StopButton_Click(object sender, EventArgs e)
		{
			this.WebBrowser.Stop();
		}

		// UrlTextBoxのリサイズ
		// TextBoxのリサイズ機能は正常に機能しないので、自作でリサイズする。
		private void RefreshUrlTextBox()
		{
			// Leaves room for four button widths plus 8 pixels: a 400-pixel strip with 23-pixel
			// buttons gives 400 - (92 + 8) = 300.
			this.UrlTextBox.Size = new System.Drawing.Size(
				this.ToolStrip.Size.Width - (this.BackButton.Size.Width * 4 + 8),
				this.UrlTextBox.Size.Height);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetView));
			this.ToolStrip = new System.Windows.Forms.ToolStrip();
			this.BackButton = new System.Windows.Forms.ToolStripButton();
			this.ForwardButton = new System.Windows.Forms.ToolStripButton();
			this.UrlTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.ReloadButton = new System.Windows.Forms.ToolStripButton();
			this.StopButton = new System.Windows.Forms.ToolStripButton();
			this.WebBrowser = new Fenvarex.Control.WebBrowser();
			this.ToolStrip.SuspendLayout();
			this.SuspendLayout();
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
			this.BackButton,
			this.ForwardButton,
			this.UrlTextBox,
			this.ReloadButton,
			this.StopButton});
			this.ToolStrip.Name = "ToolStrip";
			this.ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ToolStrip.Resize += new System.EventHandler(this.ToolStrip_Resize);
			//
			// BackButton
			//
			this.BackButton.AccessibleDescription = null;
			this.BackButton.AccessibleName = null;
			resources.ApplyResources(this.BackButton, "BackButton");
			this.BackButton.BackColor = System.Drawing.SystemColors.Control;
			this.BackButton.BackgroundImage = null;
			this.BackButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BackButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BackButton.Name = "BackButton";
			this.BackButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.net_back;
			this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
			//
			// ForwardButton
			//
			this.ForwardButton.AccessibleDescription = null;
			this.ForwardButton.AccessibleName = null;
			resources.ApplyResources(this.ForwardButton, "ForwardButton");
			this.ForwardButton.BackColor = System.Drawing.SystemColors.Control;
			this.ForwardButton.BackgroundImage = null;
			this.ForwardButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ForwardButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ForwardButton.Name = "ForwardButton";
			this.ForwardButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.net_forward;
			this.ForwardButton.Click += new System.EventHandler(this.ForwardButton_Click);
			//
			// UrlTextBox
			//
			this.UrlTextBox.AccessibleDescription = null;
			this.UrlTextBox.AccessibleName = null;
			resources.ApplyResources(this.UrlTextBox, "UrlTextBox");
			this.UrlTextBox.Name = "UrlTextBox";
			this.UrlTextBox.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.UrlTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UrlTextBox_KeyDown);
			//
			// ReloadButton
			//
			this.ReloadButton.AccessibleDescription = null;
			this.ReloadButton.AccessibleName = null;
			resources.ApplyResources(this.ReloadButton, "ReloadButton");
			this.ReloadButton.BackColor = System.Drawing.SystemColors.Control;
			this.ReloadButton.BackgroundImage = null;
			this.ReloadButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ReloadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ReloadButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.commandhistory_redo;
			this.ReloadButton.Name = "ReloadButton";
			this.ReloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
			//
			// StopButton
			//
			this.StopButton.AccessibleDescription = null;
			this.StopButton.AccessibleName = null;
			resources.ApplyResources(this.StopButton, "StopButton");
			this.StopButton.BackColor = System.Drawing.SystemColors.Control;
			this.StopButton.BackgroundImage = null;
			this.StopButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.StopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.StopButton.Image = Fenvarex.BM.IdeCore.Properties.Resources.net_stop;
			this.StopButton.Name = "StopButton";
			this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
			//
			// WebBrowser
			//
			this.WebBrowser.AccessibleDescription = null;
			this.WebBrowser.AccessibleName = null;
			resources.ApplyResources(this.WebBrowser, "WebBrowser");
			this.WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.WebBrowser.Name = "WebBrowser";
			this.WebBrowser.Url = new System.Uri("", System.UriKind.Relative);
			this.WebBrowser.BeforeNewWindow += this.WebBrowser_BeforeNewWindow;
			this.WebBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.WebBrowser_Navigated);
			//
			// NetView
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.BackgroundImage = null;
			this.DoubleBuffered = true;
			this.Font = null;
			this.ForeColor = System.Drawing.Color.White;
			this.Controls.Add(this.WebBrowser);
			this.Controls.Add(this.ToolStrip);
			this.Name = "NetView";
			this.ToolStrip.ResumeLayout(false);
			this.ToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private Fenvarex.Control.WebBrowser WebBrowser;
		private System.Windows.Forms.ToolStrip ToolStrip;
		private System.Windows.Forms.ToolStripTextBox UrlTextBox;
		private System.Windows.Forms.ToolStripButton ForwardButton;
		private System.Windows.Forms.ToolStripButton BackButton;
		private System.Windows.Forms.ToolStripButton StopButton;
		private System.Windows.Forms.ToolStripButton ReloadButton;
	}
}

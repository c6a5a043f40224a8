/*
 * A borderless splash window with no taskbar entry, sized after initialization to exactly fit its
 * embedded splash image.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
	public class SplashScreenForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private PictureBox PictureBox;

		public SplashScreenForm()
		{
			InitializeComponent();
			// The size is set after InitializeComponent because the image is only assigned there.
			PictureBox.Size = PictureBox.Image.Size;
			this.Size = PictureBox.Size;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreenForm));
			this.PictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
			this.SuspendLayout();
			//
			// PictureBox
			//
			this.PictureBox.AccessibleDescription = null;
			this.PictureBox.AccessibleName = null;
			resources.ApplyResources(this.PictureBox, "PictureBox");
			this.PictureBox.BackgroundImage = null;
			this.PictureBox.Font = null;
			this.PictureBox.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.splashscreen;
			this.PictureBox.ImageLocation = null;
			this.PictureBox.Name = "PictureBox";
			this.PictureBox.TabStop = false;
			//
			// SplashScreenForm
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.PictureBox);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SplashScreenForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

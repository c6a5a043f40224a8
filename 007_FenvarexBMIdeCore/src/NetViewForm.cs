/*
 * Docking window that holds a NetView filling its whole area. It saves the page address into the
 * docking layout's persist string and restores it from there.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Fenvarex.BM.IdeCore
{
	public class NetViewForm : DockingFormBase
	{
		public NetViewForm() : base()
		{
			this.InitializeComponent();
			this.view_ = new NetView();
			this.view_.Dock = DockStyle.Fill;
			this.Controls.Add(this.view_);
		}

		#region custom

		/// <summary>
		/// Chains to the default constructor so the view exists before a saved Url, if one is
		/// present, is navigated to.
		/// </summary>
		public NetViewForm(Dictionary<string, string> param_dict) : this()
		{
			string url_string;
			if(param_dict.TryGetValue("Url", out url_string))
			{
				this.view_.Url = url_string;
			}
		}
		
		protected override string GetPersistString()
		{
			var dic = new Dictionary<string, string> {
				{"Url", this.view_.Url},
			};
			// Appends the current address, or about:blank when none is set, under the same Url key
			// that the dictionary constructor looks for.
			return base.GetPersistString() + DockingFormManager.MakeParamString(dic);
		}

		#endregion custom

		#region Dispose
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager res = new ComponentResourceManager(typeof(NetViewForm));
			this.SuspendLayout();
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			res.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.Name = "NetViewForm";
			this.ToolTipText = null;
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private NetView view_;
		#endregion
	}
}

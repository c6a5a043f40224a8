/*
 * Shows a start-up window with license status, a news page in an embedded browser, and buttons
 * that open web pages or the install folder. Callers configure it through set_form_text, which
 * also sets bishamon_version, and then set_message_limit, set_button_close and set_uri. Both
 * set_uri and the store login button choose their pages from bishamon_version, so set_form_text
 * must run first. Closing through button_close returns DialogResult.OK.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace Fenvarex.BM.IdeCore
{
	public class WelcomeBishamon : System.Windows.Forms.Form
	{
		//バージョン情報
		public int bishamon_version;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox BISHAMON_logo;
        private System.Windows.Forms.Button button_welcome_bishamon;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label NumberOfDaysRemaining;
        private System.Windows.Forms.Button button_login_store;
        private System.Windows.Forms.Button button_open_dir;
        private System.Windows.Forms.ToolTip toolTip_OpenDir;
        private System.Windows.Forms.ToolTip toolTip_LoginStore;
        private System.Windows.Forms.Label label_information;
        private Fenvarex.Control.WebBrowser WebBrowser;

		public WelcomeBishamon()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// WebBrowserに格納された現在のページの URL を取得または設定します。
		/// </summary>
		public string Url {
			// Returns "about:blank" while the browser has no URL; the setter navigates instead of
			// assigning Url.
			get { return (WebBrowser.Url != null ? WebBrowser.Url.ToString() : "about:blank"); }
			set { WebBrowser.Navigate(value); }
		}

		/// <summary>
		/// BISHAMONストアを開く
		/// </summary>
        private void button_welcome_bishamon_Click(object sender, System.EventArgs e)
		{
            Process.Start("https://store.vendor.example/");
			// Clears TopMost after launching the browser, so the form no longer stays above other
			// windows; the other link buttons do the same.
			TopMost = false;
		}

        /// <summary>
        /// メーカーのHPを開く
        /// </summary>
        private void BISHAMON_logo_Click(object sender, System.EventArgs e)
        {
            Process.Start("http://www.vendor.example/");
            TopMost = false;
        }

        /// <summary>
        /// ログイン（マイページからのインストール用）
        /// </summary>
        private void button_store_login_Click(object sender, System.EventArgs e)
        {
            // Version 1, which set_form_text sets for a named licensee, gets the member page; 0, 2
            // and 3 get the other page.
            if (bishamon_version == 1)
            {
                Process.Start("http://www.vendor.example/member/member.php");
            }
            else
            {
                Process.Start("http://store.vendor.example/index.php/downloadable/customer/products/");
            }
            TopMost = false;
        }

        /// <summary>
        /// BISHAMONのインストールファイルが保管されているフォルダを開く
        /// </summary>
        private void button_open_dir_Click(object sender, System.EventArgs e)
        {
            // Opens the folder holding the running assembly in the shell, then shows a modal
            // message asking the user to overwrite the license file there.
            Process.Start(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            MessageBox.Show(this, "新しいライセンスファイルをこのフォルダに上書き保存してください。", "ライセンス更新");
			TopMost = false;
        }

        /// <summary>
        /// メインフォーム起動
        /// </summary>
        private void button_close_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close lets a ShowDialog caller read OK; this button is
            // also the AcceptButton, so Enter triggers it.
            DialogResult = DialogResult.OK;
            Close();
        }

		/// <summary>
		/// 制限内容の表示
		/// </summary>
		public void set_message_limit(int day) {
			// Negative codes select fixed messages: -4 is a missing license file and -3 unreadable
			// license data, and both disable the login button. -2 means expired and -1 shows a
			// thank-you message. Any other value, including 0 or -5, is shown as days remaining,
			// so 30 gives a text saying 30 days are left.
			if (day == -4) {
				NumberOfDaysRemaining.Text = "ライセンスファイル(bm.lic)が見つかりません。";
				button_login_store.Enabled = false;
				return;
			}
			if (day == -3) {
				NumberOfDaysRemaining.Text = "ライセンス情報が読込めません。";
				button_login_store.Enabled = false;
				return;
			}
			if (day == -2) {
				NumberOfDaysRemaining.Text = "ライセンスの有効期限が過ぎています。";
				return;
			}
			if (day == -1) {
				NumberOfDaysRemaining.Text = "BISHAMON Personalをご利用頂きありがとうございます。";
				return;
			}
			NumberOfDaysRemaining.Text = "BISHAMON有効期間は残り " + day + " 日です。";
			return;
		}

		/// <summary>
		/// タイトルの記述を設定する
		/// </summary>
		public void set_form_text(string str) {
			// PERSONAL sets version 2 and TRIAL sets 3. MAINFORM changes only the title, and ERROR
			// the title and image, so both leave bishamon_version as it was. Any other string is
			// taken as the licensee name, with version 1.
			if(str == "PERSONAL") {
				BISHAMON_logo.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.BMpersonal_image;
				this.Text = "BISHAMON Personal";
				bishamon_version = 2;
				return;
			}
			if(str == "TRIAL") {
				BISHAMON_logo.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.BMpersonal_image;
				this.Text = "BISHAMON Personal Trial";
				bishamon_version = 3;
				return;
			}
			if(str == "MAINFORM") {
				this.Text = "ライセンス情報";
				return;
			}
			if (str == "ERROR") {
				BISHAMON_logo.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.BM_image;
				this.Text = "ライセンスエラー";
				return;
			}
			BISHAMON_logo.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.BM_image;
			this.Text = "BISHAMON   " + str + "様";
			bishamon_version = 1;
			return;
		}

		/// <summary>
		/// メインフォーム起動ボタンの表示切り替え
		/// </summary>
		public void set_button_close(bool flg) {
			// True labels the button as launching the main application; false labels it as a plain
			// close.
			if(flg == true) {
				button_close.Text = "BISHAMONを起動";
			}
			else {
				button_close.Text = "閉じる";
			}
			return;
		}

		/// <summary>
		/// お知らせページの URL を設定する
		/// </summary>
		public void set_uri() {
			//通常版のとき
			if(bishamon_version == 1) {
				// Only version 1 gets the first news page; every other value, including 0 when
				// set_form_text was never called, gets the second. If creating or loading the Uri
				// throws, the browser falls back to about:blank.
				try {
					WebBrowser.Url = new Uri("http://203.0.113.10/news/top.html");
				}
				catch {
					WebBrowser.Url = new Uri("about:blank");
				}
			}
			//ペルソナのとき
			else {
				try {
					WebBrowser.Url = new Uri("http://203.0.113.10/bishamonpersonal_news/top.html");
				}
				catch {
					WebBrowser.Url = new Uri("about:blank");
				}
			}
		}

		private void check_Review_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, so the designer container is
			// released then and not during finalization.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeBishamon));
            this.BISHAMON_logo = new System.Windows.Forms.PictureBox();
            this.button_welcome_bishamon = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.NumberOfDaysRemaining = new System.Windows.Forms.Label();
            this.button_login_store = new System.Windows.Forms.Button();
            this.button_open_dir = new System.Windows.Forms.Button();
            this.toolTip_OpenDir = new System.Windows.Forms.ToolTip(this.components);
            this.WebBrowser = new Fenvarex.Control.WebBrowser();
            this.label_information = new System.Windows.Forms.Label();
            this.toolTip_LoginStore = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BISHAMON_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // BISHAMON_logo
            // 
            this.BISHAMON_logo.AccessibleDescription = null;
            this.BISHAMON_logo.AccessibleName = null;
            resources.ApplyResources(this.BISHAMON_logo, "BISHAMON_logo");
            this.BISHAMON_logo.BackgroundImage = null;
            this.BISHAMON_logo.Font = null;
            this.BISHAMON_logo.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.BMpersonal_image;
            this.BISHAMON_logo.ImageLocation = null;
            this.BISHAMON_logo.Name = "BISHAMON_logo";
            this.BISHAMON_logo.TabStop = false;
            this.toolTip_OpenDir.SetToolTip(this.BISHAMON_logo, resources.GetString("BISHAMON_logo.ToolTip"));
            this.toolTip_LoginStore.SetToolTip(this.BISHAMON_logo, resources.GetString("BISHAMON_logo.ToolTip1"));
            // 
            // button_welcome_bishamon
            // 
            this.button_welcome_bishamon.AccessibleDescription = null;
            this.button_welcome_bishamon.AccessibleName = null;
            resources.ApplyResources(this.button_welcome_bishamon, "button_welcome_bishamon");
            this.button_welcome_bishamon.BackgroundImage = null;
            this.button_welcome_bishamon.Font = null;
            this.button_welcome_bishamon.Name = "button_welcome_bishamon";
            this.toolTip_OpenDir.SetToolTip(this.button_welcome_bishamon, resources.GetString("button_welcome_bishamon.ToolTip"));
            this.toolTip_LoginStore.SetToolTip(this.button_welcome_bishamon, resources.GetString("button_welcome_bishamon.ToolTip1"));
            this.button_welcome_bishamon.UseVisualStyleBackColor = true;
            this.button_welcome_bishamon.Click += new System.EventHandler(this.button_welcome_bishamon_Click);
            // 
            // button_close
            // 
            this.button_close.AccessibleDescription = null;
            this.button_close.AccessibleName = null;
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.BackColor = System.Drawing.Color.Silver;
            this.button_close.BackgroundImage = null;
            this.button_close.ForeColor = System.Drawing.Color.Black;
            this.button_close.Name = "button_close";
            this.toolTip_OpenDir.SetToolTip(this.button_close, resources.GetString("button_close.ToolTip"));
            this.toolTip_LoginStore.SetToolTip(this.button_close, resources.GetString("button_close.ToolTip1"));
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // NumberOfDaysRemaining
            // 
            this.NumberOfDaysRemaining.AccessibleDescription = null;
            this.NumberOfDaysRemaining.AccessibleName = null;
            resources.ApplyResources(this.NumberOfDaysRemaining, "NumberOfDaysRemaining");
            this.NumberOfDaysRemaining.Name = "NumberOfDaysRemaining";
            this.toolTip_OpenDir.SetToolTip(this.NumberOfDaysRemaining, resources.GetString("NumberOfDaysRemaining.ToolTip"));
            this.toolTip_LoginStore.SetToolTip(this.NumberOfDaysRemaining, resources.GetString("NumberOfDaysRemaining.ToolTip1"));
            // 
            // button_login_store
            // 
            this.button_login_store.AccessibleDescription = null;
            this.button_login_store.AccessibleName = null;
            resources.ApplyResources(this.button_login_store, "button_login_store");
            this.button_login_store.BackgroundImage = null;
            this.button_login_store.Font = null;
            this.button_login_store.Name = "button_login_store";
            this.toolTip_OpenDir.SetToolTip(this.button_login_store, resources.GetString("button_login_store.ToolTip"));
            this.toolTip_LoginStore.SetToolTip(this.button_login_store, resources.GetString("button_login_store.ToolTip1"));
            this.button_login_store.UseVisualStyleBackColor = true;
            this.button_login_store.Click += new System.EventHandler(this.button_store_login_Click);
            // 
            // button_open_dir
            // 
            this.button_open_dir.AccessibleDescription = null;
            this.button_open_dir.AccessibleName = null;
            resources.ApplyResources(this.button_open_dir, "button_open_dir");
            this.button_open_dir.BackgroundImage = null;
            this.button_open_dir.Font = null;
            this.button_open_dir.Name = "button_open_dir";
            this.toolTip_OpenDir.SetToolTip(this.button_open_dir, resources.GetString("button_open_dir.ToolTip"));
            this.toolTip_LoginStore.SetToolTip(this.button_open_dir, resources.GetString("button_open_dir.ToolTip1"));
            this.button_open_dir.UseVisualStyleBackColor = true;
            this.button_open_dir.Click += new System.EventHandler(this.button_open_dir_Click);
            // 
            // WebBrowser
            // 
            this.WebBrowser.AccessibleDescription = null;
            this.WebBrowser.AccessibleName = null;
            resources.ApplyResources(this.WebBrowser, "WebBrowser");
            this.WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowser.Name = "WebBrowser";
            this.WebBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.toolTip_LoginStore.SetToolTip(this.WebBrowser, resources.GetString("WebBrowser.ToolTip"));
            this.toolTip_OpenDir.SetToolTip(this.WebBrowser, resources.GetString("WebBrowser.ToolTip1"));
            // 
            // label_information
            // 
            this.label_information.AccessibleDescription = null;
            this.label_information.AccessibleName = null;
            resources.ApplyResources(this.label_information, "label_information");
            this.label_information.Name = "label_information";
            this.toolTip_OpenDir.SetToolTip(this.label_information, resources.GetString("label_information.ToolTip"));
            this.toolTip_LoginStore.SetToolTip(this.label_information, resources.GetString("label_information.ToolTip1"));
            // 
            // WelcomeBishamon
            // 
            this.AcceptButton = this.button_close;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label_information);
            this.Controls.Add(this.WebBrowser);
            this.Controls.Add(this.button_open_dir);
            this.Controls.Add(this.button_login_store);
            this.Controls.Add(this.NumberOfDaysRemaining);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_welcome_bishamon);
            this.Controls.Add(this.BISHAMON_logo);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WelcomeBishamon";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.toolTip_LoginStore.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTip_OpenDir.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            ((System.ComponentModel.ISupportInitialize)(this.BISHAMON_logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}

/*
 * Shows a database folder in three tabs: a browser on its bmsln subfolder, and a folder tree
 * beside an asset browser for each of its texture and model subfolders. RefreshDatabase reads the
 * current directory and its history from DatabaseManager. It then rebuilds the three URIs, the
 * history combo box and both trees. RefreshDabaseTreeView does the same and then points the
 * browser and both asset browsers at the new folders. Picking a history entry makes it the current
 * directory, moves it to the front of the history, refreshes the view, saves settings and rebuilds
 * the effect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore.control;

namespace Fenvarex.BM.IdeCore
{
/// <summary>
    /// データベースビューコントロール
    /// </summary>
	/// <remarks>
	/// 使用しているリソースは参照渡し、DisposeでRemoveされる可能性
	/// を示すため、ダウンキャストしない
	/// </remarks>
	public partial class DatabaseView : UserControl
	{
		#region menber
		/// <summary>
		/// Subfolder names joined to the database directory to build the three URIs.
		/// </summary>
		private const string STR_BMSLN = "bmsln";
		private const string STR_TEXTURE = "texture";
		private const string STR_MODEL = "model";
		
		string databasePath;
		Uri uriBmsln;
		Uri uriTexture;
		Uri uriModel;
		/// <summary>
		/// True only while RefreshDatabase runs, so the SelectedIndex it sets on the combo box is
		/// not taken as the user's choice by UrlTextBox_SelectedIndexChanged.
		/// </summary>
		bool updateHistory;
		#endregion
		#region constructor
		
		public DatabaseView()
		{
			// デザイナのコントロール
			this.InitializeComponent();
		}
		
		
		#endregion
		
		public void RefreshDatabase()
		{
			// A directory string of length 0 or 1 counts as no database: nothing is rebuilt and
			// the URIs keep their earlier values, which are null before the first successful
			// refresh.
			if (1 >= DatabaseManager.Instance.DatabaseDir.Length)
			{
				return;
			}
			
			this.updateHistory = true;
			
			// bstreeとURIをリフレッシュ
			this.databasePath = DatabaseManager.Instance.DatabaseDir;
			// For a directory C:\db these are file URIs for C:\db\bmsln, C:\db\texture and
			// C:\db\model; LocalPath turns them back into those paths below.
			this.uriBmsln = new Uri(System.IO.Path.Combine(this.databasePath, STR_BMSLN));
			this.uriTexture = new Uri(System.IO.Path.Combine(this.databasePath, STR_TEXTURE));
			this.uriModel = new Uri(System.IO.Path.Combine(this.databasePath, STR_MODEL));
			
			// ブラウザ
			this.browserBmsln.Url = this.uriBmsln ;
			
			// コンボボックスの更新
			this.UrlTextBox.BeginUpdate();
			// Only history entries whose directory still exists are listed, in history order, and
			// the first is selected; index 0 is where UrlTextBox_SelectedIndexChanged puts a
			// chosen directory.
			this.UrlTextBox.Items.Clear();
			foreach(string dir in DatabaseManager.Instance.DatabaseDirHistory)
			{
				if(System.IO.Directory.Exists(dir) == true)
				{
					this.UrlTextBox.Items.Add(dir);
				}
			}
			if (0 < this.UrlTextBox.Items.Count)
			{
				this.UrlTextBox.SelectedIndex = 0;
			}
			this.UrlTextBox.EndUpdate();
			
			
			// TextureTreeView
			this.treeViewTexture.BeginUpdate();
			// Each tree is cleared and rebuilt from disk under a single root node for its
			// subfolder.
			this.treeViewTexture.Nodes.Clear();
			this.CreateTreeNode(this.treeViewTexture.Nodes, this.uriTexture.LocalPath);
			this.treeViewTexture.EndUpdate();
			
			// ModelTreeView
			this.treeViewModel.BeginUpdate();
			this.treeViewModel.Nodes.Clear();
			this.CreateTreeNode(this.treeViewModel.Nodes, this.uriModel.LocalPath);
			this.treeViewModel.EndUpdate();
			
			this.updateHistory = false;
		}
		
		/// <summary>
		/// データベースビューのクローズ時にオブジェクトの破棄をしなければならない場合に呼ぶこと
		/// </summary>
		public void OnClosing()
		{
			// Both asset browsers release their controls; the owner has to call this before the
			// view goes away.
			this.assetBrowser_Texture.ReleaseControls();
			this.assetBrowser_Model.ReleaseControls();
		}
		
		/// <summary>
		/// Adds a node for path and recurses into each subdirectory, so the tree mirrors the whole
		/// folder hierarchy below the root. Each node keeps its full path in Tag for SetNavigate. A
		/// folder that cannot be listed still gets its node, but no children, because the exception
		/// is swallowed.
		/// </summary>
		private void CreateTreeNode(TreeNodeCollection nodes, string path)
		{
			string text = System.IO.Path.GetFileName(path);
			TreeNode node = new TreeNode(text);
			node.ImageIndex = 0;
			node.Expand();
			node.Tag = path;
			nodes.Add(node);
			try{
				string[] dirs = System.IO.Directory.GetDirectories(path);
				foreach(string dir in dirs){
					this.CreateTreeNode(node.Nodes, dir);
				}
			}catch(Exception){
			}
		}

		void ReloadButton_Click(object sender, EventArgs e)
		{
			// Reload rereads the database from DatabaseManager and also renavigates the browser
			// and both asset browsers.
			this.RefreshDabaseTreeView();
		}
		
		void UrlTextBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Acts only on a user choice: not while RefreshDatabase fills the list, and only with
			// a real selection.
			if (false == this.updateHistory && -1 < this.UrlTextBox.SelectedIndex &&
				0 < this.UrlTextBox.Items.Count)
			{
				// 再生コントロールを停止
				ApplicationManager.Instance.ResetPlay();

				// キャッシュのクリア
				if (ApplicationManager.Instance.CacheClearOnSwitchDatabase)
				{
					SolutionManager.Instance.DeleteTempfileFromDir(DatabaseManager.Instance.IdeWorkModelDatabaseDir, 0, true);
				}

				// カレントデータベースの設定
				string dir = this.UrlTextBox.SelectedItem.ToString();
				DatabaseManager.Instance.DatabaseDir = dir;

				// ワークのデータベース履歴追加
				List<string> dh = 	DatabaseManager.Instance.DatabaseDirHistory;
				// Remove then Insert(0) moves the chosen directory to the front without a
				// duplicate; history [A, B, C] with C chosen becomes [C, A, B].
				dh.Remove(dir);
				dh.Insert(0, dir);
				DatabaseManager.Instance.DatabaseDirHistory = dh;

				// ビューの更新
				this.RefreshDabaseTreeView();
				
				// 設定保存（Workspace設定）
				ApplicationSetting.Save();

				// エフェクトエンジン更新
				ApplicationManager.Instance.RebuildEffect();
			}
		}

		/// <summary>
		/// If RefreshDatabase returned early before any URI was ever set, the null check stops
		/// here; after an earlier success it navigates to the previous URIs again.
		/// </summary>
		private void RefreshDabaseTreeView()
		{
			this.RefreshDatabase();
			if (this.uriBmsln == null || this.uriTexture == null || this.uriModel == null)
			{
				return;
			}
			this.browserBmsln.Navigate(this.uriBmsln);
			this.assetBrowser_Texture.AssetPath = uriTexture.LocalPath;
			this.assetBrowser_Model.AssetPath = uriModel.LocalPath;
		}
		
		
		#region リサイズ関連
		#region toolstrip
		void ToolStrip_Resize(object sender, EventArgs e)
		{
			this.RefreshUrlTextBox();
		}

		void RefreshUrlTextBox()
		{
			// The combo box fills the toolbar width less the reload button and 8 pixels; a
			// 400-pixel strip with a 24-pixel button gives a 368-pixel box.
			this.UrlTextBox.Size = new Size(this.ToolStrip.Size.Width - (this.ReloadButton.Size.Width + 8), this.UrlTextBox.Size.Height);
		}
		#endregion
		#endregion

		#region TreeView
		void treeViewTexture_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.SetNavigate(this.assetBrowser_Texture, e.Node);
		}


		void treeViewModel_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.SetNavigate(this.assetBrowser_Model, e.Node);
		}

		/// <summary>
		/// Switches the asset browser to the folder kept in the node's Tag, skipping nodes whose
		/// folder no longer exists on disk.
		/// </summary>
		private void SetNavigate(control.AssetBrowserControl browser, TreeNode node)
		{
			string path = node.Tag as string;
			if (false == string.IsNullOrEmpty(path) && System.IO.Directory.Exists(path))
			{
				browser.AssetPath = path;
			}
		}
		#endregion
		
		#region タブ
		/// <summary>
		/// Selecting the texture or model tab resets its asset browser to the subfolder root,
		/// replacing any folder picked in the tree; before the first refresh the null URIs leave it
		/// untouched.
		/// </summary>
		void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(this.tabControl.SelectedIndex)
			{
				case 0:		// BMSLN ブラウザ
					break;
				case 1:		// テクスチャ アセットブラウザー
					if(this.uriTexture != null)
				{
					this.assetBrowser_Texture.AssetPath = this.uriTexture.LocalPath;
					
				}
					break;
				case 2:		// モデル　アセットブラウザー
					if(this.uriModel != null)
				{
					this.assetBrowser_Model.AssetPath = this.uriModel.LocalPath;
				}
					break;
				default:
					break;
			}
		}
		#endregion
	}
}

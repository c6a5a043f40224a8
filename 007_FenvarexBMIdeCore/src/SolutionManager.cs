/*
 * Holds the one open solution behind a static singleton and routes the IDE's solution work through
 * it: creating a fresh solution, loading and saving files, reporting dirty state to the window
 * title, and walking the node tree. Node queries and bulk parameter edits all go through
 * ForwardTraverseNode, which forwards to whatever Solution is current. Saving over an existing
 * file first copies the old file into a timestamped backup folder, which is then pruned by name
 * order; shutdown autosaves and prunes the same way. Export clones the solution, gathers
 * referenced textures and models into a dictionary keyed by resolved path, copies them, and writes
 * the clone beside them.
 */
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.IdeCore.cmd;
using Fenvarex.BM.IdeCore.cmd.run;
using Fenvarex.Math;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Fenvarex.BM.IdeCore
{
	/// <summary>
	///   ソリューションに纏わる処理をここに納める
	/// </summary>
	public sealed class SolutionManager
	{
		/// <summary>
		///   唯一のインスタンス取得
		/// </summary>
		public static SolutionManager Instance { get { return instance_; } }
		/// <summary>
		///   唯一のインスタンス
		/// </summary>
		private static	SolutionManager	instance_	= new SolutionManager();

		/// <summary>
		/// 既定のフレームレートとして使用する値
		/// </summary>
		private const float ERR_DEFAULT_FPS = 30f;

		/// <summary>
		///   ソリューション
		/// </summary>
		private Solution	Solution_;

		/// <summary>
		///   コンストラクタ
		/// </summary>
		private SolutionManager()
		{
			// Runs while the static instance_ field is initialized, so the first touch of
			// SolutionManager already reloads database resources and refreshes the form title; an
			// exception there surfaces as a type initialization failure.
			CreateSolution();
		}

		/// <summary>
		///   ソリューション
		/// </summary>
		public Solution Solution
		{
			get { return Solution_; }
			// Replacing the solution here does not refresh the title or touch IsDirty;
			// CreateSolution and LoadFromFile do their own refreshes after assigning.
			set { Solution_ = value; }
		}

		/// <summary>
		///   ソリューション拡張子
		/// </summary>
		public string SolusionFileExt { get { return ".bmsln"; } }

		/// <summary>
		///   指定されたファイル名がソリューション拡張子か
		/// </summary>
		public bool IsSolutionFilename( string filename )
		{
			// Case is folded before comparing, so "Fx.BMSLN" matches and "fx.bmsln.bak" does not
			// (its extension is ".bak"); a null name makes GetExtension return null and ToLower
			// throw.
			var	extension	= Path.GetExtension( filename ).ToLower();
			return	extension == SolusionFileExt;
		}
		/// <summary>
		///   編集中のファイル名
		/// </summary>
		public string Filename
		{
			get { return Solution.Filename; }
			// Unlike writing Solution.Filename directly, as SaveToFile and LoadFromFile do, this
			// setter also refreshes the title bar.
			set { Solution.Filename = value; ApplicationManager.Instance.UpdateFormTitle(); }
		}

		/// <summary>
		///   編集中のファイルが新規保存ファイルか
		/// </summary>
		public bool IsNewFile { get { return string.IsNullOrEmpty( Filename ); } }

		/// <summary>
		///   編集中のファイルが編集中か
		/// </summary>
		public bool IsDirty
		{
			get { return IsDirty_; }
			set
			{
				// The title is only refreshed on a real change, so setting the same value
				// repeatedly costs nothing.
				if( value != IsDirty_ )
				{
					IsDirty_ = value;
					ApplicationManager.Instance.UpdateFormTitle();
				}
			}
		}
		/// <summary>
		/// Starts false; in the code here only the IsDirty setter changes it.
		/// </summary>
		private bool	IsDirty_;

		/// <summary>
		/// 現在のソリューションディレクトリ
		/// </summary>
		public string CurrentSolutionDirectory { get; set; }


		/// <summary>
		/// A solution that already has a file keeps its directory; only an unsaved new one follows
		/// the database's bmsln directory.
		/// </summary>
		public void DatabaseDirChanged()
		{
			//現在のソリューションが新規の場合、参照先に合わせる
			if( IsNewFile )
				CurrentSolutionDirectory	= DatabaseManager.Instance.BmslnDatabaseDir;
		}

		/// <summary>
		///   タイトルバーにそのまま使用する文字列
		/// </summary>
		public string TitleCaption
		{
			get
			{
				// With Filename "fx.bmsln" and IsDirty true, the result is "fx.bmsln" followed by
				// the modify marker; an empty name shows the new-file caption instead.
				var	title	= Filename.Length == 0 ? Resources.MainFormString.TitlebarNewMessage : Filename;
				if( IsDirty )
					title	+= Resources.MainFormString.TitlebarModifyMessage;
				return	title;
			}
		}

		/// <summary>
		///   最近使ったファイルのリスト
		/// </summary>
		public Control.MruList MruList { get; set; }

		/// <summary>
		///   最近使ったファイルのリストを作成する
		/// </summary>
		public void InitializeMruList( string id, ToolStripMenuItem parent, ToolStripItem insert_pos )
		{
			MruList = new Control.MruList( id, parent, insert_pos );
			MruList.Text = Resources.MainFormString.RecentSolutionFileMessage;
			MruList.ItemClick += ( sender, e ) =>
			{
				// A false result (Cancel, or a save that failed) abandons the load so unsaved
				// edits are not lost.
				if( !CheckAndSaveSolution( null ) )
					return;
				// Qualified because inside this namespace the bare name SolutionManager would
				// resolve to this class, not the command-layer loader.
				cmd.run.SolutionManager.Load( e.Filename );
				// After a successful load the playhead is rewound to the start of the play range.
				PlayManager.Instance.CurrentFrame = PlayManager.Instance.StartFrame;
			};
		}

		/// <summary>
		///   ソリューションに未保存の変更があれば尋ねて保存する。
		/// </summary>
		/// <returns>
		///   現在の処理を継続する場合はtrue。<br/>
		///   処理を中断させたい場合はfalse。
		/// </returns>
		public bool CheckAndSaveSolution( Func<bool> funcSave, MessageBoxButtons message_box_buttons=MessageBoxButtons.YesNoCancel )
		{
			// When nothing is dirty the method returns true without asking; the prompt also
			// appears only when File.Exists finds no file at the TitleCaption string.
			if( IsDirty && !File.Exists(TitleCaption) )
			{
				var	result	= MessageBox.Show( Resources.MainFormString.SaveConfirmationMessage, "WARNING", message_box_buttons );
				// Yes and OK both mean save, so the method works with YesNoCancel, YesNo or
				// OKCancel buttons; the save's own result decides whether the caller continues.
				if( result == DialogResult.Yes || result == DialogResult.OK )
				{
					if( funcSave != null )
					{
						// A caller-supplied save, such as a save-as path, replaces the main form's
						// default save.
						return	funcSave();
					}
					else
					{
						return ApplicationManager.Instance.MainForm.SaveSolution();
					}
				}
				else if( result == DialogResult.Cancel )
				{
					return false;
				}
			}
			// Reached on No or any other non-cancel answer: the caller continues and the changes
			// are discarded.
			return	true;
		}

		/// <summary>
		///   ダイアグラム描画
		/// </summary>
		public void DrawSchematic( SchematicViewNodeDrawContext ndc )
		{
			SchematicViewNodeRenderer.Draw( Solution, ndc );
		}

		/// <summary>
		///   指定された3次元位置のノードを返す
		/// </summary>
		public NodeBase GetNode( Vector3 position )
		{
			return Solution.GetNode( position );
		}

		/// <summary>
		///   全ノードを前進走査する
		/// </summary>
		public void ForwardTraverseNode( NodeBase.PredicateDelegate predicate )
		{
			// SelectedNode, AllNode and both SetValue overloads rely on this one-argument form.
			ForwardTraverseNode( predicate, null, null, null, null );
		}

		/// <summary>
		///   ソリューションを新規ソリューションに設定
		/// </summary>
		public void CreateSolution()
		{
			// Steps run in order: fresh solution, version stamp, resource reload, directory reset,
			// then the title refresh that the Solution setter itself does not do.
			Solution	= new Solution();
			Solution.SetCurrentVersion();
			DatabaseManager.Instance.ReloadResource();
			CurrentSolutionDirectory	= DatabaseManager.Instance.BmslnDatabaseDir;
			ApplicationManager.Instance.UpdateFormTitle();
		}

		/// <summary>
		///   ソリューションのファイルをロード完了時の整合性調整
		/// </summary>
		public void UpdateAfterLoading()
		{
			// Copies the saved play range into the player before the frame rate is settled.
			var	start	= Solution.PlayControlStartFrame;
			var	end		= Solution.PlayControlEndFrame;
			PlayManager.Instance.StartFrame		= start;
			PlayManager.Instance.EndFrame		= end;
			// FPS above 10 is used as is; a value in (0, 10] is replaced by 30 in the player only,
			// leaving the solution's value unchanged; zero or negative makes the solution adopt
			// the player's current rate. Examples: 60 gives 60, 5 gives 30, 0 copies the player's
			// rate into the solution.
			if( Solution.PlayConctrolFPS > 0.0m )
			{
				PlayManager.Instance.FramePerSecond	= Solution.PlayConctrolFPS > 10 ? Solution.PlayConctrolFPS : (decimal)ERR_DEFAULT_FPS;
			}
			else
			{
				Solution.PlayConctrolFPS			= PlayManager.Instance.FramePerSecond;
			}
		}

		/// <summary>
		///   全ノードを前進走査する
		/// </summary>
		/// <param name="predicate">ノードを処理する関数オブジェクト</param>
		/// <param name="is_traverse_child_node">子ノードを走査するかどうか判定する関数オブジェクト</param>
		/// <param name="timing_a">最上位グループノード開始のタイミングでコールされる関数オブジェクト</param>
		/// <param name="timing_b">Traverseノード開始のタイミングでコールされる関数オブジェクト</param>
		/// <param name="timing_c">グループノード開始のタイミングでコールされる関数オブジェクト</param>
		public void ForwardTraverseNode
		( 
			NodeBase.PredicateDelegate				predicate,
			NodeBase.IsTraverseChildNodeDelegate	is_traverse_child_node,
			NodeBase.PredicateDelegate				timing_a,
			NodeBase.PredicateDelegate				timing_b,
			NodeBase.PredicateDelegate				timing_c
		)
		{
			Solution.ForwardTraverseNode( predicate, is_traverse_child_node, timing_a, timing_b, timing_c );
		}

		/// <summary>
		/// 指定されたディレクトリから、指定ファイル数を残して削除する
		/// </summary>
		/// <param name="dir_name">探索するディレクトリ</param>
		/// <param name="max_file_count">残すファイル数</param>
		/// <param name="look_in_subfolder">サブフォルダを探すか</param>
		public void DeleteTempfileFromDir( string dir_name, int max_file_count, bool look_in_subfolder = false )
		{
			// A missing directory is a silent no-op, and its subfolders are then not visited
			// either.
			if( !Directory.Exists(dir_name) ) { return; }	//無ければ何もしない

			// GetFiles here lists only the top level; subfolders are handled by the recursion
			// below.
			FileInfo[] files = new DirectoryInfo( dir_name ).GetFiles( "*.*" );	//ディレクトリのファイルを全部取る

			if( 0 < files.Length )
			{
				List<string> file_list	= new List<string>();
				foreach( var file in files ) { file_list.Add( file.FullName ); }	//ファイル名リストにする
				// Backup names begin with a "yyyyMMdd_HHmmss" timestamp, so sorting puts the
				// oldest first and those are the ones deleted.
				file_list.Sort();	//リストを並び替え

				// With 103 files and a limit of 100, delete_num is 3 and the first three names go;
				// a limit of zero or less deletes every file.
				var delete_num	= file_list.Count - max_file_count;	//削除するファイル数
				if 		( 0 < delete_num )
				foreach( var name in file_list )
				{
					File.Delete( name );	//名前順に先頭のファイルから削除していく

					// Decrementing after each delete stops the loop exactly after delete_num
					// deletions.
					if( --delete_num == 0 ) { break; }
				}
			}
			
			if( look_in_subfolder )	//サブフォルダを探す
			foreach( var dir in Directory.GetDirectories( dir_name ) )
			{
				// Each subfolder is counted and pruned on its own, keeping up to max_file_count
				// files per folder.
				DeleteTempfileFromDir( dir, max_file_count, look_in_subfolder );
			}
		}

		/// <summary>
		/// 終了時の処理
		/// </summary>
		public void OnTerminateApplication()
		{
			// The directory setting is concatenated directly, so it needs a trailing separator for
			// the file to land inside it; going through SaveToFile also changes Solution.Filename
			// to this autosave path.
			SaveToFile( ApplicationSetting.OnTerminateSolutionDir + DateTime.Now.ToString( "yyyyMMdd_HHmmss" ) + SolusionFileExt );

			// Keeps the newest 100 autosaves by name order.
			DeleteTempfileFromDir( ApplicationSetting.OnTerminateSolutionDir, 100, false );	//不要なファイルを削除
		}

		/// <summary>
		/// 上書き保存した際に作成されていたファイルをバックアップしておく
		/// </summary>
		public void OnOverwriteSaveToFile( string src_filename )
		{
			// The old file is copied as "yyyyMMdd_HHmmss__name.bmsln"; overwrite is true, so two
			// saves within the same second keep only the later backup.
			File.Copy( src_filename, ApplicationSetting.OverwriteSolutionDir + DateTime.Now.ToString( "yyyyMMdd_HHmmss" ) + "__" + Path.GetFileName(src_filename) , true );

			DeleteTempfileFromDir( ApplicationSetting.OverwriteSolutionDir, 100, false );	//不要なファイルを削除
		}

		/// <summary>
		///   指定されたファイルに保存する
		/// </summary>
		public void SaveToFile( string filename )
		{
			// The backup must happen before Solution.SaveToFile, which would otherwise replace the
			// old contents first.
			if( File.Exists(filename) )
				OnOverwriteSaveToFile(filename);

			Solution.SaveToFile( filename, DatabaseManager.Instance.DatabaseDir );
			// Set on Solution directly, so neither the title nor IsDirty is updated here.
			Solution.Filename	= filename;
		}
		/// <summary>
		///   指定されたファイルが読み取り専用なら解除を尋ね、読み込めるかを返す
		/// </summary>
		public bool IsEnableAttributeFile( string filename )
		{
			// GetAttributes throws if the file does not exist, so callers need an existing path.
			var	attr	= File.GetAttributes( filename );
			
			if( (attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly )
			{
				if( MessageBox.Show( Resources.MainFormString.ReadingOnlyQuestionMessage,
									 Resources.MainFormString.ConfirmationMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
				{
					// Only the ReadOnly bit is cleared; for example ReadOnly|Archive becomes
					// Archive.
					File.SetAttributes( filename, attr & ~FileAttributes.ReadOnly );
				}
				else
				{
					// Declining leaves the file read-only and makes LoadFromFile skip the load.
					return false;
				}
			}
			
			return	true;
		}

		/// <summary>
		///   指定されたファイルから読み込む
		/// </summary>
		public void LoadFromFile( string filename )
		{
			if( IsEnableAttributeFile(filename) )
			{
				// The as-cast yields null when the loader returns nothing or another type, which
				// leads to the error box and leaves the current solution in place.
				var	solution	= NodeBase.LoadFromFile<Solution>( filename, null ) as Solution;
				if( solution != null )
				{
					// Order matters: the new solution and its filename are set, the directory
					// follows the file's folder, and only then are resources reloaded, effects
					// rebuilt and views repainted.
					Solution		= solution;
					Solution.Filename	= filename;

					this.CurrentSolutionDirectory	= Path.GetDirectoryName( filename );
					DatabaseManager.Instance.ReloadResource();
					ApplicationManager.Instance.RebuildEffect();
					ApplicationManager.Instance.RepaintAll();
				}
				else
				{
					MessageBox.Show( ApplicationManager.Instance.MainForm, "Can not load solution file!!\n" + filename, "BISHAMON File Load Error" );
				}
			}
		}

		/// <summary>
		///   選択されたノードを返す
		/// </summary>
		public List<NodeBase> SelectedNode
		{
			get
			{
				// A new list is built by a full tree walk on every access, so IsMultiSelectNode
				// and SelectedEffectProjectNode each walk the tree again.
				var	node_list	= new List<NodeBase>();
				ForwardTraverseNode( n =>
				{
					if( n.Selected )
					{
						node_list.Add( n );
					}
				} );
				return node_list;
			}
		}

		/// <summary>
		///   すべてのノードを返す
		/// </summary>
		public List<NodeBase> AllNode
		{
			get
			{
				var node_list	= new List<NodeBase>();
				ForwardTraverseNode( n =>
				{
					node_list.Add( n );
				} );
				return node_list;
			}
		}
		/// <summary>
		///   エフェクトプロジェクトだけを返す
		/// </summary>
		public List<EffectProject> SelectedEffectProjectNode
		{
			get
			{
				var	project_list	= new List<EffectProject>();
				foreach( var node in SelectedNode )
				{
					// An exact type test, so subclasses of EffectProject are not included.
					if( node.GetType() == typeof(EffectProject) )
						project_list.Add( (EffectProject)node );
				}
				return project_list;
			}
		}
		/// <summary>
		///   複数ノードが選択されているか
		/// </summary>
		public bool IsMultiSelectNode { get { return 2 <= SelectedNode.Count; } }

		/// <summary>
		///   指定されたパラメータ名をすべての選択ノードに設定する
		/// </summary>
		public void SetValue( bool is_undo_add, string name, object value )
		{
			// The parameter is found by property name on UberParamStorage and written through
			// reflection.
			var	property	= Util.DotNet.Instance.GetProperty<UberParamStorage>( name );

			//undo
			if( is_undo_add )
			{
				// On the undo path the edit runs only if the property carries a
				// GroupUnitParameterAttribute; with none, the loop is skipped and the method
				// returns without changing any node.
				var	arr_attribute	= Util.DotNet.Instance.GetCustomAttributes<Util.GroupUnitParameterAttribute>( property );
				foreach( var att in arr_attribute )
				{
					// All per-node edits go into one undo group whose caption uses the attribute's
					// localized caption.
					using( new UndoGroup( true, Resources.MainFormString.EditOfNodeParameterMessage + "(" + LocalizationManager.Instance.SelectString(att.Caption) + ")" ) )
					{
						ForwardTraverseNode( n =>
						{
							if( n.Selected )
							{
								// Edits go through the command layer so they can be undone.
								Fenvarex.BM.IdeCore.cmd.run.Node.ResIdeNodeParamEdit( n, name, value );
							}
						} );
					}
					// Only the first attribute is used, giving a single undo group.
					break;
				}
				return;
			}

			ForwardTraverseNode( n =>
			{
				if( n.Selected )
				{
					// The non-undo path writes the property directly and then lets the node sync
					// its type to the new parameters.
					property.SetValue( n.UberParam, value, null );
					n.SyncNodeType();
				}
			} );
		}
		/// <summary>
		///   指定されたパラメータ名をすべての選択ノードに設定する
		/// </summary>
		public void SetValue( bool is_undo_add, string name, Vector3 value, bool is_x, bool is_y, bool is_z )
		{
			var	property	= Util.DotNet.Instance.GetProperty<UberParamStorage>( name );
			//undo
			if( is_undo_add )
			{
				// Unlike the scalar overload there is no break, so each attribute opens its own
				// group and repeats the edit.
				var	arr_attribute	= Util.DotNet.Instance.GetCustomAttributes<Util.GroupUnitParameterAttribute>( property );
				foreach( var att in arr_attribute )
				{
					using( new UndoGroup( true, Resources.MainFormString.EditOfNodeParameterMessage + "(" + LocalizationManager.Instance.SelectString(att.Caption) + ")" ) )
					{
						ForwardTraverseNode( n =>
						{
							if( n.Selected )
							{
								// The stored vector is cloned and only the flagged components are
								// replaced; stored (1,2,3) with value (9,9,9) and only is_y gives
								// (1,9,3).
								var vec	= ((Vector3)property.GetValue( n.UberParam, null )).clone();
								if( is_x )	vec.x_	= value.x_;
								if( is_y )	vec.y_	= value.y_;
								if( is_z )	vec.z_	= value.z_;
								Fenvarex.BM.IdeCore.cmd.run.Node.ResIdeNodeParamEdit( n, name, vec );
							}
						} );
					}
				}
				return;
			}

			ForwardTraverseNode( n =>
			{
				if( n.Selected )
				{
					// Same component merge as the undo path, but written directly without an undo
					// record.
					var vec	= ((Vector3)property.GetValue( n.UberParam, null )).clone();
					if( is_x )	vec.x_	= value.x_;
					if( is_y )	vec.y_	= value.y_;
					if( is_z )	vec.z_	= value.z_;
					property.SetValue( n.UberParam, vec, null );
					n.SyncNodeType();
				}
			} );
		}

		/// <summary>アセットファイルを選択したパスへコピーする</summary>
		/// <param name="item">アセットの情報</param>
		/// <param name="outFiles">ファイル一覧を格納する</param>
		/// <param name="selectedPath">選択したパス</param>
		private void CopyAssetItemToSelectedPath( AssetItem item, IList<string> outFiles, Uri selectedPath )
		{
			// ファイルを探す
			var findFilePath = item.FullPath;
			// When the recorded path is missing, the file name is looked up again through the
			// database; if that also fails the original path is restored so the copy below fails
			// and is reported.
			if( !File.Exists( findFilePath ) )
			{
				// 元ファイルただしいかどうかわからないので、前にみたパスをもとにファイル名だけ取得しなおす
				findFilePath = DatabaseManager.Instance.ModelTextureFilenameFromName( item.FileName );

				//それでもダメなら元のパスに戻す
				if( !File.Exists( findFilePath ) )
				{
					findFilePath = item.FullPath;
				}
			}
			
			// コピー先のパス
			var copypath = Path.GetFullPath( Path.Combine( selectedPath.LocalPath, item.ExportFileName ) );
			
			// 拡張子がなければ元の拡張子をつける
			if( 0 >= Path.GetExtension( copypath ).Length )
				copypath += Path.GetExtension( findFilePath );

			// ディレクトリがなければ作る
			var dirPath = Path.GetDirectoryName( copypath );
			// A failure is recorded as "ERROR:" plus the export name and written to standard
			// error, and the export goes on with the other items.
			try
			{
				// An export name with no extension has already been given the source file's
				// extension, so "texture/fire" becomes "texture/fire.png" when the source is a
				// png.
				if(!Directory.Exists( dirPath ))
					Directory.CreateDirectory( dirPath );
				
				// ファイルをコピー
				File.Copy( findFilePath, copypath, true );
				// ファイル名を渡されたIListに追加
				if( outFiles != null )
					outFiles.Add( item.ExportFileName );
			}
			catch( Exception ex )
			{
				// 渡されたIListにエラーを追加
				if( outFiles != null )
					outFiles.Add( "ERROR:" + item.ExportFileName );
				
				Console.Error.WriteLine( "ERROR : " + ex.Message );
				Console.Error.WriteLine( "ERROR : " + findFilePath );
				Console.Error.WriteLine( "ERROR : " + copypath );
			}
		}
		
		/// <summary>アセット込みでファイルを出力する</summary>
		/// <param name="exportFolder">出力フォルダ</param>
		/// <param name="excludeHeddenEmmiter">非表示エミッタを除外するか</param>
		/// <param name="outFiles">吐き出したファイルの一覧</param>
		public void ExportToFoleder( string exportFolder, bool excludeHeddenEmmiter, IList<string> outFiles )
		{
			// The trailing backslash makes the Uri a directory, so relative export names combine
			// under it.
			var selecteUri = new System.Uri( exportFolder + "\\" );
			
			// データベースフォルダと同じものを出力先に指定してはならない
			var abmFolderUri = new Uri( DatabaseManager.Instance.DatabaseDir );
			// Exporting into the database folder itself is refused, compared case-insensitively.
			if( Uri.Compare( abmFolderUri, selecteUri, UriComponents.AbsoluteUri, UriFormat.Unescaped, StringComparison.CurrentCultureIgnoreCase ) == 0 )
			{
				System.Windows.Forms.MessageBox.Show( Resources.MainFormString.ExportToFolder_Error_SameUri, "ERROR" );
				return;
			}
			
			// Any failure shows a message with the solution's filename; files already copied stay
			// in place.
			try
			{
				// アセットリスト
				var assetList = new Dictionary<string, AssetItem>();
				
				// 解決済みフォルダ
				var targetFolder = Path.GetDirectoryName( Instance.Filename );
				// ノードを複製
				var cloneSolution = this.Solution.Clone();
				// Hidden nodes are removed from the clone only; the live Solution is not touched.
				if( excludeHeddenEmmiter )
				{
					cloneSolution.DeleteUnvisibleNode();
				}
				
				// ノードのリストを作る
				var list_nodes = new List<NodeBase>();
				// Assets are gathered from the clone, so nodes dropped above add none.
				cloneSolution.ForwardTraverseNode( n =>
				{
					list_nodes.Add( n );
				} );
				
				// アセットを集める
				foreach( NodeBase n in list_nodes )
				{
					// テクスチャ
					if( !string.IsNullOrEmpty( n.UberParam.Texture_Layer1_PictureName ) )
					{
						// Relative texture paths resolve against the folder of the current
						// solution file; AddExportItem keys on the resolved path, so a texture
						// shared by many nodes is copied once.
						var imageFilePath = Path.Combine( targetFolder, n.UberParam.Texture_Layer1_PictureRelativePath );
						// thumbnailなんかはdatabaseにはないので、パスが特殊なやつはけっこういる
						AddExportItem( assetList, imageFilePath, n.UberParam.Texture_Layer1_PictureName, AssetItem.FileType.Texture );
					}
					// テクスチャ
					if( !string.IsNullOrEmpty( n.UberParam.Texture_Layer2_PictureName ) )
					{
						var imageFilePath = Path.Combine( targetFolder, n.UberParam.Texture_Layer2_PictureRelativePath );
						// thumbnailなんかはdatabaseにはないので、パスが特殊なやつはけっこういる
						AddExportItem( assetList, imageFilePath, n.UberParam.Texture_Layer2_PictureName, AssetItem.FileType.Texture );
					}
					
					// モデル
					if( n.UberParam.Basic_Meta_NodeType == Fenvarex.BM.Enums.NodeType.EmitterModel && !string.IsNullOrEmpty( n.UberParam.Model_Basic_ModelName ) )
					{
						// The model is added under model/, then each of its textures, named
						// without extension, since AssetItem resolves the extension itself.
						var modelFilePath = Path.Combine( targetFolder, n.UberParam.Model_Basic_ModelRelativePath );
						AddExportItem( assetList, modelFilePath, n.UberParam.Model_Basic_ModelName, AssetItem.FileType.Model );
						// モデルテクスチャ
						var modelTextureNames = DatabaseManager.Instance.GetModelTextures( n.UberParam.Model_Basic_ModelName );
						foreach( var name in modelTextureNames )
						{
							AddExportItem( assetList, modelFilePath, Path.GetFileNameWithoutExtension( name ), AssetItem.FileType.ModelTexture );
						}
					}

					// 生成モデル
					if( n.UberParam.GenerateShape_Basic_GenerateShapeType == Fenvarex.BM.Enums.GenerateShapeType.Model && !string.IsNullOrEmpty( n.UberParam.GenerateShape_Basic_ModelName ) )
					{
						// Shape-generation models are gathered the same way when the shape type is
						// Model.
						var gen_modelFilePath = Path.Combine( targetFolder, n.UberParam.GenerateShape_Basic_ModelRelativePath );
						AddExportItem( assetList, gen_modelFilePath, n.UberParam.GenerateShape_Basic_ModelName, AssetItem.FileType.Model );
						// モデルテクスチャ
						var modelTextureNames = DatabaseManager.Instance.GetModelTextures( n.UberParam.GenerateShape_Basic_ModelName );
						foreach( var name in modelTextureNames )
						{
							AddExportItem( assetList, gen_modelFilePath, Path.GetFileNameWithoutExtension( name ), AssetItem.FileType.ModelTexture );
						}
					}
					
					// 衝突判定フィールド
					if( n.UberParam.Basic_Meta_NodeType == Fenvarex.BM.Enums.NodeType.FieldCollision && !string.IsNullOrEmpty( n.UberParam.Field_Basic_ModelName ) )
					{
						// Collision field models follow the same model-plus-textures pattern.
						var fieldModelFilePath = Path.Combine( targetFolder, n.UberParam.Field_Basic_ModelRelativePath );
						AddExportItem( assetList, fieldModelFilePath, n.UberParam.Field_Basic_ModelName, AssetItem.FileType.Model );
						// モデルテクスチャ
						var modelTextureNames = DatabaseManager.Instance.GetModelTextures( n.UberParam.Field_Basic_ModelName );
						foreach( var name in modelTextureNames )
						{
							AddExportItem( assetList, fieldModelFilePath, Path.GetFileNameWithoutExtension( name ), AssetItem.FileType.ModelTexture );
						}
					}
					
					// 衝突判定球
					if( n.UberParam.Basic_Meta_NodeType == Fenvarex.BM.Enums.NodeType.FieldGoal && !string.IsNullOrEmpty( n.UberParam.Goal_Basic_ModelName ) )
					{
						// Goal models follow the same pattern.
						var goalModelFilePath = Path.Combine( targetFolder, n.UberParam.Goal_Basic_ModelRelativePath );
						AddExportItem( assetList, goalModelFilePath, n.UberParam.Goal_Basic_ModelName, AssetItem.FileType.Model );
						// モデルテクスチャ
						var modelTextureNames = DatabaseManager.Instance.GetModelTextures( n.UberParam.Goal_Basic_ModelName );
						foreach( var name in modelTextureNames )
						{
							AddExportItem( assetList, goalModelFilePath, Path.GetFileNameWithoutExtension( name ), AssetItem.FileType.ModelTexture );
						}
					}
				}
				
				// アセットをコピー
				foreach( var item in assetList.Values )
				{
					// Each unique asset is copied once, in dictionary order.
					CopyAssetItemToSelectedPath( item, outFiles, selecteUri );
				}
				

				// 実行時解決フォルダ

				var baseFolder = Path.GetFileNameWithoutExtension( targetFolder ).ToLower().Contains( "bmsln" )
					? Path.GetDirectoryName( targetFolder ) // bmslnフォルダならパスの最後を消してbmslnフォルダのパスにする
					: targetFolder; // bmslnフォルダじゃないならその場所を使う

				// BMSLNのアセットだけ作る
				var bmslnAssetItem = new AssetItem( baseFolder, "bmsln/",
				                                    Path.GetFileNameWithoutExtension( Instance.Filename ), ".bmsln",
				                                    Instance.Filename,
				                                    AssetItem.FileType.Bmsln );

				// 絶対パスのほうでクローンを書き出し
				var fullPathFolder = exportFolder + "/" + bmslnAssetItem.ExportFileName;
				// For a file at C:\work\bmsln\fx.bmsln the folder name contains "bmsln", so
				// baseFolder becomes C:\work; the export name is "bmsln/fx.bmsln", written under
				// exportFolder after the bmsln folder is created.
				System.IO.Directory.CreateDirectory( exportFolder + "/bmsln" );
				// The export folder is passed where live saves pass the database directory.
				cloneSolution.SaveToFile( fullPathFolder, exportFolder + "/" );

				// ファイル名を渡されたIListに追加
				if( outFiles != null )
					outFiles.Add( bmslnAssetItem.ExportFileName );

			}
			catch( Exception ex )
			{
				string message = Instance.Filename + " : " + ex.Message;
				System.Windows.Forms.MessageBox.Show( message, "ERROR" );
			}
		}
		
		/// <summary>アセットリストに情報を入れる</summary>
		/// <returns>追加できたかどうか</returns>
		private bool AddExportItem( IDictionary<string, AssetItem> outList, string baseDir, string fileName, AssetItem.FileType type )
		{
			// The first item for a resolved path wins; a duplicate returns false and leaves the
			// list unchanged.
			AssetItem item = new AssetItem( baseDir, fileName, type );
			if( !outList.ContainsKey( item.FullPath ) )
			{
				// 重複を許可しない
				outList.Add( item.FullPath, item );
				return true;
			}
			return false;
		}
		
		/// <summary>エクスポート用のファイル情報</summary>
		private class AssetItem
		{
			// ファイルの種類
			public enum FileType
			{
				/// <summary>
				/// Bmsln is also the switch default in the constructor.
				/// </summary>
				Bmsln,
				Texture,
				Model,
				ModelTexture,
			}
			private FileType fileType;
			private string fileName;
			/// <summary>
			/// MakeFilePath may change this from model/ to texture/, which changes ExportFileName.
			/// </summary>
			private string folderName;
			private string fileExt;
			/// <summary>
			/// Read only by MakeFilePath.
			/// </summary>
			private string baseDir;
			private string fullPath;
			
			/// <summary>ファイルの種類</summary>
			public FileType Type { get { return fileType; } }
			/// <summary>ファイルの名前</summary>
			public string FileName { get { return fileName; } }
			/// <summary>ファイルの親フォルダの名前</summary>
			public string FolderName { get { return folderName; } }
			/// <summary>ファイルのフルパス if exist </summary>
			public string FullPath { get { return fullPath; } }
			/// <summary>エクスポート時に出力されるパス</summary>
			public string ExportFileName { get { return Path.Combine( folderName, fileName + fileExt ); } }
			
			/// <summary>ファイルアイテムの生成</summary>
			/// <param name="baseDir">ベースフォルダ</param>
			/// <param name="fileName">ファイル名(拡張子は抜く)</param>
			/// <param name="type">データの種類</param>
			public AssetItem( string baseDir, string fileName, FileType type )
			{
				this.baseDir = baseDir;
				this.fileName = fileName;
				this.fileType = type;
				
				// Textures go under texture/, models and their textures under model/, anything
				// else under bmsln/.
				switch( type )
				{
					case FileType.Texture: folderName = "texture/"; break;
					case FileType.ModelTexture: folderName = "model/"; break;
					case FileType.Model: folderName = "model/"; break;
					default: folderName = "bmsln/"; break;
				}
				
				// Must run after folderName is set; it also fills fileExt and may rewrite
				// folderName.
				fullPath = MakeFilePath();
			}
			
			/// <summary>ファイルアイテムの生成</summary>
			/// <param name="baseDir">ベースフォルダ</param>
			/// <param name="folderName">ファイルの親フォルダの名前</param>
			/// <param name="fileName">ファイル名(拡張子は抜く)</param>
			/// <param name="fileExt">ファイルの拡張子</param>
			/// <param name="fullPath">ファイルのフルパス</param>
			/// <param name="type">データの種類</param>
			public AssetItem( string baseDir, string folderName, string fileName, string fileExt, string fullPath, FileType type )
			{
				// Path and extension are taken as given with no database lookup; used for the
				// solution file itself.
				this.baseDir = baseDir;
				this.fileName = fileName;
				this.folderName = folderName;
				this.fileType = type;
				this.fileExt = fileExt;
				this.fullPath = fullPath;
			}
			
			/// <summary>ファイルのパスを作る</summary>
			/// <returns>フルパスが作られた時はフルパスで、作れなかったときはファイル名を入れて返す</returns>
			private string MakeFilePath()
			{
				//カレントディレクトリに対象ファイルがあるか
				var	searchPath	= Path.Combine( baseDir, folderName );
					// For baseDir C:\work\bmsln and a texture "fire", this yields
					// C:\work\bmsln\texture\fire, which the database lookup below turns into the
					// FullPath.
					searchPath	= Path.GetFullPath( Path.Combine( searchPath, fileName ) );

				switch( Type )
				{
					case FileType.Texture:
						searchPath	= DatabaseManager.Instance.TextureFilenameFromName( searchPath );
						break;
					case FileType.ModelTexture:
						searchPath	= DatabaseManager.Instance.ModelTextureFilenameFromName( searchPath );
						// A model texture not found under model/ is searched under texture/, and
						// only a hit there moves its export folder to texture/.
						if( !File.Exists( searchPath ) )
						{
							//テクスチャはキー val に書かれているが、init_bmdlはキー texture が正しい。textureフォルダから探す
							searchPath	= Path.Combine( baseDir, "texture/" );
							searchPath	= Path.GetFullPath( Path.Combine( searchPath, fileName ) );
							searchPath	= DatabaseManager.Instance.TextureFilenameFromName( searchPath );
							if( File.Exists( searchPath ) )
								folderName	= "texture/";
						}
						break;
					case FileType.Model:
						searchPath	= DatabaseManager.Instance.ModelFilenameFromName( searchPath );
						break;
					default:
						// Bmsln items keep the bare file name as their path.
						searchPath	= FileName;
						break;
				}
				
				
				// The extension comes from the resolved path and is empty when the lookup returned
				// a name without one.
				fileExt = Path.GetExtension( searchPath );
				return searchPath;
			}
		}
	}
}

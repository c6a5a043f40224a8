/*
 * Keeps one shared record of a database folder holding texture, model and bmsln resources, plus a
 * separate work folder under the user's local application data where converted model outputs are
 * written. Setting the database folder, directly or through the assignment dialog, resets
 * playback, reloads resources and then notifies ApplicationManager, SceneViewForm and
 * SolutionManager. Reloading models scans the model folder recursively for .fbx and .dae files and
 * queues an .m3r conversion for each source newer than its output. While the application is
 * inactive, file-system watchers set one change flag per resource type, and on reactivation only
 * the flagged types are reloaded. The remaining helpers map full file names to slash-separated
 * resource names and back, find files for extension-less names, build open-dialog filters and
 * cache loaded solutions by path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IdeCore.Resources;

namespace Fenvarex.BM.IdeCore
{
    // データベースディレクトリ
    public class DatabaseManager
    {
        // シングルトン
        private static DatabaseManager instance_ = new DatabaseManager();
        /// <summary>
        /// instance_ is set by a static initializer, and static initializers run in textual order,
        /// so the constructor runs before texture_file_ext_array_ further down is assigned; the
        /// constructor must therefore not use that array.
        /// </summary>
        public static DatabaseManager Instance
        {
            get { return instance_; }
        }

        // 変数
        private string DatabaseDir_ = "";
        /// <summary>
        /// Passed to the assignment dialog and replaced wholesale by the dialog's list when the
        /// folder changes.
        /// </summary>
        private List<string> DatabaseDirHistory_ = new List<string>();	// 履歴

        // アプリケーションのステータスフォルダを返す
        private static string GetPath(System.Environment.SpecialFolder folder)
        {
            // Every call checks for the folder and creates it if missing, so each read of
            // BasesPath or IdeWorkPath touches the file system.
            string path = System.Environment.GetFolderPath(folder)
                + "\\Fenvarex\\Fenvarex.Bm3.Ide";

            // Locking on the ApplicationSetting type object keeps the existence check and the
            // creation together against any other code that locks the same object.
            lock ( typeof( ApplicationSetting ) )
            {
	            if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
	            }
            }
	        return path;
        }
        private static string BasesPath
        {
            get
            {
                return GetPath(System.Environment.SpecialFolder.LocalApplicationData);
            }
        }
        public static string IdeWorkPath
        {
            get
            {
                // Ends with a separator so the work subfolder names below can be appended
                // directly; reading it also creates the base folder through GetPath.
                return BasesPath + "\\" + "!ide_work_v1_8_4_b51" + "\\";
            }
        }

        private class M3rTextureCacheKey
        {
            public M3rTextureCacheKey( string name, DateTime time )
            {
                Name = name;
                Time = time;
            }
            public string Name { get; set; }
            public DateTime Time { get; set; }
        }
        private class M3rTextureCacheKeysComparer : IEqualityComparer<M3rTextureCacheKey>
        {
              
            public bool Equals(M3rTextureCacheKey x, M3rTextureCacheKey y)
            {
                return x.Name == y.Name && x.Time == y.Time;
            }

            public int GetHashCode(M3rTextureCacheKey obj)
            {
                return obj.Name.GetHashCode() ^ obj.Time.GetHashCode();
            }
        }
        Dictionary<M3rTextureCacheKey, List<DataFile>> m3r_texture_cache_ = new Dictionary<M3rTextureCacheKey, List<DataFile>>( new M3rTextureCacheKeysComparer() );

        #region 変換情報
        /// <summary>
        /// One queued conversion: source and output paths with their last-write times, compared to
        /// decide whether the output is stale, and SubDir holding the source's folder relative to
        /// the model folder.
        /// </summary>
        private class DataFile
        {
            public DataFile( string sn, string dn, DateTime st, DateTime dt )
            {
                SrcName = sn;
                DstName = dn;
                SrcTime = st;
                DstTime = dt;
            }
            public DataFile( string sn, string dn, DateTime st, DateTime dt, string sub_dir )
            {
                SrcName = sn;
                DstName = dn;
                SrcTime = st;
                DstTime = dt;
                SubDir = sub_dir;
            }
            public string SrcName { get; set; }	// 変換もとファイル名
            public string DstName { get; set; }	// 変換さきファイル名
            public DateTime SrcTime { get; set; }	// 変換もとファイル名作成日時
            public DateTime DstTime { get; set; }	// 変換さきファイル名作成日時
            public string SubDir { get; set; }		// Modelとの相対パス
        };
        #endregion


        /// <summary>
        /// Creates only the three work subfolders, which do not depend on the database folder;
        /// CreateDirectory also builds missing parents, so the base and work folders come into
        /// being here as well. The database's own subfolders are created later by
        /// CreateAllDatabaseDirs once a folder is chosen.
        /// </summary>
        private DatabaseManager()
        {
            if (!Directory.Exists(IdeWorkTextureDatabaseDir))
            {
                Directory.CreateDirectory(IdeWorkTextureDatabaseDir);
            }

            if (!Directory.Exists(IdeWorkModelDatabaseDir))
            {
                Directory.CreateDirectory(IdeWorkModelDatabaseDir);
            }

            if (!Directory.Exists(IdeWorkBmslnDatabaseDir))
            {
                Directory.CreateDirectory(IdeWorkBmslnDatabaseDir);
            }
        }

        //---------------------------------------------------------
        // 基準DBパス
        //---------------------------------------------------------
        public string DatabaseDir
        {
            get
            {
                return DatabaseDir_;
            }

            // Null, empty and unchanged values are ignored, so assigning the same path again
            // triggers no reload. On a real change playback is reset before resources reload, and
            // listeners are notified after the reload.
            set
            {
                if (value != null && value != "" && value != DatabaseDir_)
                {
                    DatabaseDir_ = value;
                    ApplicationManager.Instance.ResetPlay();
                    ReloadResource();
                    NotifyDatabaseDirChange();
                }
            }
        }
        public List<string> DatabaseDirHistory
        {
            get
            {
                return DatabaseDirHistory_;
            }

            // Replaces the list reference; the getter hands out the live list, so a caller that
            // adds to it changes this manager's history directly.
            set
            {
                DatabaseDirHistory_ = value;
            }
        }

        //---------------------------------------------------------
        // DBディレクトリがセットアップされていれば true
        //---------------------------------------------------------
        public bool IsDatabaseDirSetup
        {
            get
            {
                // DatabaseDir_ starts as an empty string and the setter never stores null or
                // empty, so this is false only until a folder is first assigned.
                return ( DatabaseDir_ != null ) && ( DatabaseDir_ != "" );
            }
        }

        //---------------------------------------------------------
        // DBディレクトリが作成されていれば true
        //---------------------------------------------------------
        public bool IsExistDatabaseDir
        {
            get
            {
                // Directory.Exists returns false for an empty path, so an unset folder also reads
                // as not existing.
                return Directory.Exists(DatabaseDir_);
            }
        }

        //---------------------------------------------------------
        // テクスチャのDB
        //---------------------------------------------------------
        public string TextureDatabaseDir
        {
            get
            {
                // Appended with no separator, so DatabaseDir must end in one: D:\fx\ gives
                // D:\fx\texture\. CheckAndCreateDatabaseDir adds that trailing separator when it
                // normalizes a path; the model and bmsln folders below follow the same rule.
                return DatabaseDir + @"texture\";
            }
        }

        //---------------------------------------------------------
        // モデルのDB
        //---------------------------------------------------------
        public string ModelDatabaseDir
        {
            get
            {
                return DatabaseDir + @"model\";
            }
        }

        //---------------------------------------------------------
        // solutionのDB
        //---------------------------------------------------------
        public string BmslnDatabaseDir
        {
            get
            {
                return DatabaseDir + @"bmsln\";
            }
        }

        //---------------------------------------------------------
        // 変換後のテクスチャのDB
        //---------------------------------------------------------
        public string IdeWorkTextureDatabaseDir
        {
            get
            {
                // Built on the work folder, not on DatabaseDir, so these paths are valid even
                // before any database folder is assigned.
                return IdeWorkPath + "texture\\";
            }
        }

        //---------------------------------------------------------
        // 変換後のモデルのDB
        //---------------------------------------------------------
        public string IdeWorkModelDatabaseDir
        {
            get
            {
                return IdeWorkPath + "model\\";
            }
        }

        //---------------------------------------------------------
        // 変換後のsolutionのDB
        //---------------------------------------------------------
        public string IdeWorkBmslnDatabaseDir
        {
            get
            {
                return IdeWorkPath + "bmsln\\";
            }
        }

        //----------------------------------------------------------
        // タイトルバーに表示する文字列
        //----------------------------------------------------------
        public string TitleCaption
        {
            get
            {
                // The empty check matches the initial value of DatabaseDir_; the setter never
                // stores null, so null needs no test here.
                return (DatabaseDir != "") ? DatabaseDir : DatabaseManagerString.NoSetting;
            }
        }

        //-----------------------------------------------------------
        // データベースが構築されているか
        //-----------------------------------------------------------
        public bool IsExistAllDatabaseDir
        {
            get
            {
                // Checks five of the seven folders: the bmsln folder and its work folder are not
                // included, so their absence fails neither this check nor CheckDatabaseDir.
                return
                    Directory.Exists(DatabaseDir) &&
                    Directory.Exists(TextureDatabaseDir) &&
                    Directory.Exists(ModelDatabaseDir) &&
                    Directory.Exists(IdeWorkTextureDatabaseDir) &&
                    Directory.Exists(IdeWorkModelDatabaseDir);
            }
        }

        //-----------------------------------------------------------
        // データベース設定ダイアログで処理する
        //-----------------------------------------------------------
        public void ProcessAssignmentForm()
        {
            // The dialog receives the current folder and the live history list.
            DatabaseAssignmentForm f = new DatabaseAssignmentForm(DatabaseDir, DatabaseDirHistory);
            // Every later step runs only on OK; cancelling leaves folder, history and resources
            // untouched.
            if (f.ShowDialog() == DialogResult.OK)
            {
                // 選択フォルダが変更されたかチェック
                if( DatabaseDir != f.DatabaseDir )
                {
                    // ディレクトリを作成する
                    string databaee_dir = CheckAndCreateDatabaseDir(f.DatabaseDir);
                    // A null result means the chosen folder was empty or could not be created, and
                    // the dialog's choice is dropped with nothing changed.
                    if (databaee_dir == null)
                    {
                        return;
                    }
                    // model 横にある m3r を削除する
                    SolutionManager.Instance.DeleteTempfileFromDir(Instance.IdeWorkModelDatabaseDir, 0, true);

                    // ディレクトリが変更されている
                    DatabaseDir = f.DatabaseDir;
                    // Assigning DatabaseDir above has already reset playback, reloaded and
                    // notified because the path differs; the history is then taken from the
                    // dialog.
                    DatabaseDirHistory = f.DatabaseDirHistory;
                    NotifyDatabaseDirChange();
                }

                // ディレクトリがまだ無ければ作成する
                CreateAllDatabaseDirs();
                // 変換処理を実行する
                ReloadResource(true, true, true);
                // シミュレートを実行する
                ApplicationManager.Instance.ResetPlay();
                // Runs after the folders are created and resources reloaded, so the effect is
                // rebuilt against the reloaded data; these last steps run on every OK, even when
                // the folder did not change.
                ApplicationManager.Instance.RebuildEffect();
            }
        }

        //-----------------------------------------------------------
        // ディレクトリチェックと作成
        // 問題がなければ、Directory.GetFullPathされたパスを返します。
        // 問題があればnullを返します。
        //-----------------------------------------------------------
        public string CheckAndCreateDatabaseDir(string database_dir)
        {
            // Null or empty input returns null before any path work.
            if (string.IsNullOrEmpty(database_dir))
            {
                return null;
            }

            // A relative path resolves against the process's current directory; the next step then
            // adds a trailing separator, e.g. D:\fx becomes D:\fx\, which the subfolder properties
            // rely on.
            database_dir = Path.GetFullPath(database_dir);
            if (database_dir.EndsWith("\\") == false && database_dir.EndsWith("/") == false)
            {
                database_dir = database_dir + "\\";
            }

            try
            {
                // Same lock object as CreateAllDatabaseDirs, so the two never create folders at
                // the same moment.
                lock (typeof(DatabaseManager))
                {
                    if (Directory.Exists(database_dir) == false)
                    {
                        Directory.CreateDirectory(database_dir);
                    }
                }
            }
            catch (Exception)
            {
                // Any creation failure is shown in a message box and turned into a null result
                // instead of an exception.
                string str;
                str = string.Format("Fail to create directory : {0}", database_dir);
                MessageBox.Show(str, "Bishamon Create DatabaseDir Error");
                return null;
            }

            return database_dir;
        }

        //-----------------------------------------------------------
        // 現在のDatabaseDirを基準にしてデータベースの骨組みを作成する
        //-----------------------------------------------------------
        public void CreateAllDatabaseDirs()
        {
            // One try covers all seven creations, so the first failure skips every later folder.
            // With DatabaseDir empty, CreateDirectory throws on the very first step and nothing,
            // not even the work folders, is created here.
            try
            {
                lock (typeof(DatabaseManager))
                {
                    if (Directory.Exists(DatabaseDir) == false)
                    {
                        Directory.CreateDirectory(DatabaseDir);
                    }
                    if (Directory.Exists(TextureDatabaseDir) == false)
                    {
                        Directory.CreateDirectory(TextureDatabaseDir);
                    }
                    if (Directory.Exists(ModelDatabaseDir) == false)
                    {
                        Directory.CreateDirectory(ModelDatabaseDir);
                    }
                    if (Directory.Exists(BmslnDatabaseDir) == false)
                    {
                        Directory.CreateDirectory(BmslnDatabaseDir);
                    }

                    if (Directory.Exists(IdeWorkTextureDatabaseDir) == false)
                    {
                        Directory.CreateDirectory(IdeWorkTextureDatabaseDir);
                    }
                    if (Directory.Exists(IdeWorkModelDatabaseDir) == false)
                    {
                        Directory.CreateDirectory(IdeWorkModelDatabaseDir);
                    }
                    if (Directory.Exists(IdeWorkBmslnDatabaseDir) == false)
                    {
                        Directory.CreateDirectory(IdeWorkBmslnDatabaseDir);
                    }
                }
            }
            catch (Exception)
            {
                //エラー時は無視する
            }
        }

        //-----------------------------------------------------------
        // DBパスが変更された時に呼ばれる
        //-----------------------------------------------------------
        public void NotifyDatabaseDirChange()
        {
            // Called from the DatabaseDir setter and from ProcessAssignmentForm; each call runs
            // all four updates in this fixed order, title first.
            ApplicationManager.Instance.UpdateFormTitle();
            ApplicationManager.Instance.UpdateAfterSwitchDatabase();
            SceneViewForm.NotifyDatabaseDirChange();
            SolutionManager.Instance.DatabaseDirChanged();
        }

        //-----------------------------------------------------------
        // リソースを読み込みなおす
        //-----------------------------------------------------------
        public void Refresh()
        {
            ReloadResource();
        }

        //-----------------------------------------------------------
        // リソースの読み込み/更新
        //-----------------------------------------------------------
        public void ReloadResource()
        {
            ReloadResource(true, true, true);
        }

        //-----------------------------------------------------------
        // リソースの読み直し
        //-----------------------------------------------------------
        public void ReloadResource( bool is_texture, bool is_model, bool is_bmsln )
        {
            // Each requested type is reloaded on its own, in the order texture, model, bmsln.
            if (is_texture)
            {
                ReloadResource_Texture();
            }
            if (is_model)
            {
                ReloadResource_Model();
            }
            if (is_bmsln)
            {
                ReloadResource_Bmsln();
            }

            // The views reload once after all requested types, and not at all when every flag is
            // false, as after an activation with no file changes.
            if (is_texture || is_model || is_bmsln)
            {
                SceneViewForm.ReloadResource();
                RenderViewForm.ReloadResource();
            }
        }

        private void ReloadResource_Texture()
        {
        }

        /// <summary>
        /// Collects files for every extension in model_file_ext_array_, not only .dae: all .fbx
        /// then all .dae of a folder, followed depth-first by each subfolder. dst is only appended
        /// to, never cleared.
        /// </summary>
        private void AllDaeFileList(ref List<FileInfo> dst, string dir)
        {
            for (int i = 0; i < model_file_ext_array_.Length; i++)
            {
                foreach (FileInfo info in new DirectoryInfo(dir).GetFiles("*" + model_file_ext_array_[i]))
                {
                    dst.Add(info);
                }
            }
            foreach (string next_dir in Directory.GetDirectories(dir))
            {
                AllDaeFileList(ref dst, next_dir);
            }
        }

        public void PrintModels()
        {
            List<FileInfo> file_list = new List<FileInfo>();
            // Lists the model folder recursively and writes each full path to the console.
            AllDaeFileList(ref file_list, ModelDatabaseDir);
            foreach (FileInfo info in file_list)
            {
                System.Console.WriteLine(info.FullName);
            }
        }

        private void ReloadResource_Model()
        {
            // The using block keeps the wait cursor for the whole scan and conversion run, and
            // CursorChange is disposed on the early return as well.
            using (CursorChange cursor = new CursorChange(System.Windows.Forms.Cursors.WaitCursor))
            {
                // Returns without converting when any of the five folders tested by
                // IsExistAllDatabaseDir is missing.
                if (!IsExistAllDatabaseDir)
                {
                    // パスが無い時には何もしない
                    return;
                }

                // 変換対象ファイル一覧作成
                List<DataFile> file_list = new List<DataFile>();

                // ファイルリストを作成する
                List<FileInfo> model_file_list2 = new List<FileInfo>();
                AllDaeFileList(ref model_file_list2, ModelDatabaseDir);
                // An empty model folder leaves file_list empty, so the count check below opens no
                // progress window.
                if( model_file_list2.Count > 0 )
                {
                    foreach (FileInfo file in model_file_list2)
                    {
                        // 変換先ファイル名作成
                        System.Uri src_uri = new Uri(ModelDatabaseDir);
                        // file.FullName is absolute, so it overrides the base and the Uri points
                        // straight at the source file.
                        System.Uri src_file_uri = new Uri(src_uri, file.FullName);

                        // 相対URLを取得
                        string src_file_relative_url = src_uri.MakeRelativeUri(src_file_uri).ToString();

                        // URLデコードして、ファイル名に変換する
                        src_file_relative_url = HttpUtility.UrlDecode(src_file_relative_url);

                        string src_file = file.FullName;
                        // Mirrors the source's relative path under the work model folder: with
                        // model folder C:\db\model\ and source C:\db\model\fx\ring 1.dae, the
                        // relative URI fx/ring%201.dae decodes to fx/ring 1.dae, and the output
                        // becomes the work model folder plus fx/ring 1.m3r.
                        string dst_file = IdeWorkModelDatabaseDir + src_file_relative_url;
                        dst_file = Path.ChangeExtension(dst_file, ".m3r");

                        // Guards against a source removed between listing the folder and this
                        // check.
                        bool exist_sfile = System.IO.File.Exists(src_file);

                        if (exist_sfile)
                        {
                            DataFile data_file = null;

                            // 変換元ファイル名作成日時
                            DateTime sft = File.GetLastWriteTime(src_file);
                            // 変換先ファイル名作成日時
                            DateTime dft = File.GetLastWriteTime(dst_file);

                            // GetLastWriteTime does not throw for a missing file but returns a
                            // fixed earliest timestamp, so a missing .m3r always counts as older
                            // and its source is queued; equal times are not converted.
                            if (sft > dft)
                            {
                                try
                                {
                                    // SubDir is the relative folder, e.g. fx for fx/ring 1.dae and
                                    // an empty string for a file at the top of the model folder.
                                    data_file = new DataFile(src_file, dst_file, sft, dft, Path.GetDirectoryName(src_file_relative_url));
                                }
                                catch
                                {
                                    data_file = null;
                                }
                                if (data_file != null)
                                {
                                    file_list.Add( data_file );
                                }
                            }
                        }
                    }
                }
                if (file_list.Count > 0)
                {
                    // Reached only when at least one output is stale; otherwise no progress window
                    // is created.
                    string process_name = "Convert model files : dae -> m3r";

                    // 変換処理メソッド
                    Action<IProgressProcArg> action = (IProgressProcArg arg) =>
                        {
                            int cn;
                            cn = 1;
                            foreach (DataFile file in file_list)
                            {
                                // cn starts at 1 and the ratio is set before the cancel check, so
                                // with 4 files it steps 0.25, 0.5, 0.75, 1.0, and the current
                                // file's name is logged even when cancelling stops the loop at it.
                                arg.ProgressRatio = (float)(cn++) / (float)(file_list.Count);
                                arg.PrintLog(Path.GetFileName(file.SrcName));
                                if (arg.IsCanceled)
                                {
                                    break;
                                }
                                // Tests the output's existence live but compares the times stored
                                // when the list was built.
                                bool need_convert = (!File.Exists(file.DstName)) || file.DstTime < file.SrcTime;
                                if (need_convert && !arg.IsCanceled)
                                {
									if( File.Exists( Path.GetDirectoryName( file.DstName ) ) == false )
									{
										Directory.CreateDirectory( Path.GetDirectoryName( file.DstName ) );
									}
                                    string option = "";
                                    // Conversion goes through the static
                                    // ApplicationManager.ConvertModelToM3R with an empty option
                                    // string.
                                    ApplicationManager.ConvertModelToM3R( file.SrcName, file.DstName, option );
                                }
                            }
                        };

                    // 変換処理を実行する
                    using (ProgressProcess pp = new ProgressProcess(null, process_name, true, true, action))
                    {
                    }
                }
            }
        }

        private bool ConvertModelToM3R( IProgressProcArg arg, string inFile, string outFile, string option )
        {
            // プロセス実行p
            ProcessStartInfo psInfo = new ProcessStartInfo();
            psInfo.FileName = ApplicationManager.Instance.M3dgConvExe;
            psInfo.Arguments = option + " --input=\"" + inFile + "\" --output=\"" + outFile + "\"";
            psInfo.CreateNoWindow = false;
            psInfo.UseShellExecute = true;
            psInfo.RedirectStandardOutput = false;
            psInfo.RedirectStandardError = false;
            psInfo.WindowStyle = ProcessWindowStyle.Minimized;

            try
            {
                using (Process p = Process.Start(psInfo))
                {
                    p.WaitForExit();
                }
            }
            catch( System.Exception ex )
            {
                string now_error_console_str = Path.GetFileName(inFile) + " : " + ex.Message;
                arg.PrintLog(now_error_console_str);
                return false;
            }
            return true;
        }

        private bool MakeModelCache(IProgressProcArg arg, DataFile file, M3rTextureCacheKey key, List<DataFile> tex_list, Dictionary<M3rTextureCacheKey, List<DataFile>> next_m3r_texture_cache_)
        {
            string ret_lines = string.Empty;
            ProcessStartInfo psInfo = new ProcessStartInfo();
            psInfo.FileName = ApplicationManager.Instance.M3dgConvExe;
            psInfo.Arguments = "--operation=m3r_tex_list --platform=Bm3Ide --input=\"" + file.DstName + "\"";
            psInfo.CreateNoWindow = true;
            psInfo.UseShellExecute = false;
            psInfo.RedirectStandardOutput = true;
            try
            {
                using (var p = Process.Start(psInfo))
                {
                    ret_lines = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                }
            }
            catch ( System.Exception ex )
            {
                string now_error_console_str = Path.GetFileName(file.SrcName) + " : " + ex.Message;
                arg.PrintLog(now_error_console_str);
            }

            ret_lines = ret_lines.Replace("\r\r\n", "\n");

            string base_dir = Path.GetDirectoryName(file.DstName) + "\\";
            if (ret_lines != null && ret_lines != "")
            {
                try
                {
                    using (var sr = new StringReader(ret_lines))
                    {
                        while (sr.Peek() > -1)
                        {
                            string tex_base = sr.ReadLine();
                            string src_tex_name = ModelTextureFilenameFromName(file.SubDir + "/" + tex_base);
                            string dst_tex_name = base_dir + tex_base + Path.GetExtension( src_tex_name );

                            bool exist_src_tex = File.Exists(src_tex_name);
                            bool exist_dst_tex = File.Exists(dst_tex_name);

                            DataFile data_file = null;

                            if (exist_src_tex)
                            {
                                DateTime dft;
                                dft = default(DateTime);
                                if (exist_dst_tex)
                                {
                                    dft = File.GetLastWriteTime(dst_tex_name);
                                }

                                try
                                {
                                    // exist_dst_texがfalseのときも、DateTime.MinValueと比較して正確に処理できる
                                    data_file = new Fenvarex.BM.IdeCore.DatabaseManager.DataFile(
                                           src_tex_name, dst_tex_name,
                                           File.GetLastWriteTime(src_tex_name), dft);
                                }
                                catch
                                {
                                    data_file = null;
                                }
                            }
                            if (data_file != null)
                            {
                                tex_list.Add(data_file);
                                if (next_m3r_texture_cache_.ContainsKey(key) == false)
                                {
                                    next_m3r_texture_cache_[key] = new List<Fenvarex.BM.IdeCore.DatabaseManager.DataFile>();
                                }
                                next_m3r_texture_cache_[key].Add(data_file);
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    string now_error_console_str = Path.GetFileName(file.SrcName) + " : " + ex.Message;
                    arg.PrintLog(now_error_console_str);
                    return false;
                }
            }
            return true;
        }

        public string[] GetModelTextures(string modelName)
        {
            // Searches only the top level of the model folder for exactly modelName.dae, then
            // modelName.fbx; the first match returns at once, so .dae wins when both exist, and
            // subfolders are never searched.
            foreach (FileInfo file in new DirectoryInfo(ModelDatabaseDir).GetFiles(modelName + ".dae"))
            {
                System.Uri src_uri = new Uri(ModelDatabaseDir);
                System.Uri src_file_uri = new Uri(src_uri, file.FullName);

                // 相対URLを取得
                string src_file_relative_url = HttpUtility.UrlDecode(src_uri.MakeRelativeUri(src_file_uri).ToString());
                // Derives the .m3r path the same way ReloadResource_Model names its outputs, so it
                // points at the converted file for this source.
                string dst_file = IdeWorkModelDatabaseDir + src_file_relative_url;
                dst_file = Path.ChangeExtension(dst_file, ".m3r");

                return ApplicationManager.GetModelTextureFromM3r(dst_file);
            }

            foreach (FileInfo file in new DirectoryInfo(ModelDatabaseDir).GetFiles(modelName + ".fbx"))
            {
                System.Uri src_uri = new Uri(ModelDatabaseDir);
                System.Uri src_file_uri = new Uri(src_uri, file.FullName);

                // 相対URLを取得
                string src_file_relative_url = HttpUtility.UrlDecode(src_uri.MakeRelativeUri(src_file_uri).ToString());
                string dst_file = IdeWorkModelDatabaseDir + src_file_relative_url;
                dst_file = Path.ChangeExtension(dst_file, ".m3r");

                return ApplicationManager.GetModelTextureFromM3r(dst_file);
            }

            // No matching source gives an empty array rather than null.
            return new List<string>().ToArray();
        }
        
        //#########################################################################
        //
        // リソース名を返す
        //
        //#########################################################################

        //-----------------------------------------------------------
        // フルファイル名からリソース名を返す
        //-----------------------------------------------------------
        public string ResourceName(ResourceType type, string filename)
        {
            // Dispatches on the resource type; any other type returns an empty string.
            switch (type)
            {
                case ResourceType.Texture:	return TextureResourceName(filename);
                case ResourceType.Model:	return ModelResourceName(filename);
                case ResourceType.Bmsln:	return BmslnResourceName(filename);
                default:					return "";
            }
        }

        //-----------------------------------------------------------
        // Typeのファイル名か？
        //-----------------------------------------------------------
        public bool IsResourceFilename(ResourceType type, string filename)
        {
            // Dispatches on the resource type; any other type is not a resource file name.
            switch (type)
            {
                case ResourceType.Texture:	return IsTextureFilename(filename);
                case ResourceType.Model:	return IsModelFilename(filename);
                case ResourceType.Bmsln:	return IsBmslnFilename(filename);
                default:					return false;
            }
        }

        //-----------------------------------------------------------
        // Typeのデータベースパスを返す
        //-----------------------------------------------------------
        public string ResourceDatabaseDir(ResourceType type)
        {
            // Any other type returns an empty string instead of a folder.
            switch (type)
            {
                case ResourceType.Texture:	return TextureDatabaseDir;
                case ResourceType.Model:	return ModelDatabaseDir;
                case ResourceType.Bmsln:	return BmslnDatabaseDir;
                default:					return "";
            }
        }

        //-----------------------------------------------------------
        // Typeに該当するOpenDialogのフィルター
        //-----------------------------------------------------------
        public string ResourceOpenDialogFilter(ResourceType type)
        {
            // Any other type returns an empty filter string.
            switch (type)
            {
                case ResourceType.Texture:	return TextureOpenDialogFilter;
                case ResourceType.Model:	return ModelOpenDialogFilter;
                case ResourceType.Bmsln:	return BmslnOpenDialogFilter;
                default:					return "";
            }
        }


        //-----------------------------------------------------------
        // Filenameからリソース名を作成
        //-----------------------------------------------------------
        private string ResourceName(string filename, string src_dir)
        {
            // src_dir must be absolute for the Uri constructor. Example: src_dir C:\db\texture\
            // and filename C:\db\texture\fire\spark.png give fire/spark.png, its folder fire, and
            // the result fire/spark; a file at the top gives an empty folder and just spark.
            Uri texture_dir_uri = new Uri(src_dir);
            Uri file_uri = new Uri(texture_dir_uri, filename);
            // UnescapeDataString restores characters such as spaces that MakeRelativeUri escaped,
            // and any backslashes are turned into forward slashes.
            string rel_url = Uri.UnescapeDataString(texture_dir_uri.MakeRelativeUri(file_uri).ToString()).Replace('\\', '/');
            // GetDirectoryName returns backslashes on Windows, so the folder part is converted to
            // forward slashes again.
            string rel_dir_url = System.IO.Path.GetDirectoryName(rel_url).Replace('\\', '/');
            return rel_dir_url.Length != 0 ? rel_dir_url + "/" + Path.GetFileNameWithoutExtension(rel_url) : Path.GetFileNameWithoutExtension(rel_url);
        }

        //-------------------------------------------
        // データベースが作成されているかチェック
        //-------------------------------------------
        public bool CheckDatabaseDir()
        {
            // Checks run from least to most specific, so the user sees a single message for the
            // first failing condition: unset, missing, then incomplete.
            if (!IsDatabaseDirSetup)
            {
                MessageBox.Show(DatabaseManagerString.NotSettingDatabase);
                return false;
            }
            else if (IsExistDatabaseDir == false)
            {
                MessageBox.Show(DatabaseManagerString.NotFoundDatabase);
                return false;
            }
            else if (IsExistAllDatabaseDir == false)
            {
                MessageBox.Show(DatabaseManagerString.DestroyedDatabase);
                return false;
            }
            return true;
        }

        //---------------------------------------------------
        // ファイル監視（アプリケーション状態で動作）
        //---------------------------------------------------
        public void OnActivateApplication()
        {
            // Reloads only the types whose watcher fired while inactive, and clears the flags
            // after the reload; the watchers are then disposed, since watching runs only while the
            // application is inactive.
            ReloadResource( is_change_database_file_texture_, is_change_database_file_model_, is_change_database_file_bmsln_ );
            is_change_database_file_texture_ = false;
            is_change_database_file_model_   = false;
            is_change_database_file_bmsln_   = false;
            EndDatabaseDirWatch();
        }
        public void OnDeactivateApplication()
        {
            // Watching starts when the application loses activation, so file changes made
            // meanwhile set the flags read on reactivation.
            BeginDatabaseDirWatch();
        }

        //---------------------------------------------------
        // データベース監視
        //---------------------------------------------------
        public delegate void ChangeEventHandler();
        private FileSystemWatcher texture_watcher_;
        private FileSystemWatcher model_watcher_;
        private FileSystemWatcher bmsln_watcher_;

        private bool is_change_database_file_texture_;
        private bool is_change_database_file_model_;
        private bool is_change_database_file_bmsln_;

        /// <summary>
        /// Returns null when the folder is missing, and callers skip null watchers. Events are not
        /// enabled here, so the caller decides when watching starts.
        /// </summary>
        private FileSystemWatcher CreateWatcher(string dir, ChangeEventHandler event_handler)
        {
            if (System.IO.Directory.Exists(dir))
            {
                FileSystemWatcher watcher = new FileSystemWatcher();
                watcher.Path = dir;
                watcher.Filter = "*.*";
                watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security;
                watcher.IncludeSubdirectories = true;
                // SynchronizingObject marshals the events onto the main form's thread, the same
                // thread on which OnActivateApplication reads and clears the flags.
                watcher.SynchronizingObject = ApplicationManager.Instance.MainForm;
                // Every change kind just calls event_handler, which only sets a flag; the changed
                // path is ignored, so any change reloads that whole resource type.
                watcher.Changed	+= delegate( System.Object param0, System.IO.FileSystemEventArgs param1 )	{ event_handler(); };
                watcher.Created	+= delegate( System.Object param0, System.IO.FileSystemEventArgs param1 )	{ event_handler(); };
                watcher.Deleted	+= delegate( System.Object param0, System.IO.FileSystemEventArgs param1 )	{ event_handler(); };
                watcher.Renamed	+= delegate( System.Object param0, System.IO.RenamedEventArgs param1 )		{ event_handler(); };
                return watcher;
            }
            return null;
        }
        private void ReleaseWatcher( FileSystemWatcher watcher )
        {
            // Events are switched off before the watcher is disposed.
            watcher.EnableRaisingEvents = false;
            watcher.Dispose();
        }
        private void BeginDatabaseDirWatch()
        {
            // Each delegate sets the flag for its own folder; a missing folder yields no watcher,
            // and its flag stays unchanged.
            texture_watcher_ = CreateWatcher(TextureDatabaseDir, delegate { is_change_database_file_texture_ = true; });
            model_watcher_ = CreateWatcher(ModelDatabaseDir, delegate { is_change_database_file_model_ = true; });
            bmsln_watcher_ = CreateWatcher(BmslnDatabaseDir, delegate { is_change_database_file_bmsln_ = true; });

            if (texture_watcher_ != null)
            {
                // Events are enabled only after all three watchers exist.
                texture_watcher_.EnableRaisingEvents = true;
            }
            if (model_watcher_ != null)
            {
                model_watcher_.EnableRaisingEvents = true;
            }
            if (bmsln_watcher_ != null)
            {
                bmsln_watcher_.EnableRaisingEvents = true;
            }
        }
        /// <summary>
        /// The null checks let this run when nothing was started, and the fields are nulled so a
        /// second call does nothing.
        /// </summary>
        private void EndDatabaseDirWatch()
        {
            if (texture_watcher_ != null)
            {
                ReleaseWatcher( texture_watcher_ );
                texture_watcher_ = null;
            }
            if (model_watcher_ != null)
            {
                ReleaseWatcher( model_watcher_ );
                model_watcher_ = null;
            }
            if (bmsln_watcher_ != null)
            {
                ReleaseWatcher( bmsln_watcher_ );
                bmsln_watcher_ = null;
            }
        }

        //-----------------------------
        // 拡張子
        //-----------------------------
        static readonly string[] texture_file_ext_array_ = { ".dds", ".png", ".bmp", ".tga" };
        /// <summary>
        /// Order matters: ModelFilenameFromName tries .fbx before .dae, and AllDaeFileList lists
        /// .fbx files first.
        /// </summary>
        private string[] model_file_ext_array_ = { ".fbx", ".dae" };
        private string[] bmsln_file_ext_array_ = { ".bmsln" };


        #region テクスチャタイプ
        private bool IsTextureFilename(string filename)
        {
            // Lower-cased so A.PNG matches .png; a name with no extension gives an empty string
            // and never matches.
            string f_ext = System.IO.Path.GetExtension(filename).ToLower();
            return Array.IndexOf(texture_file_ext_array_, f_ext) != -1;
        }
        public string TextureFilenameFromName(string name)
        {
            // Returns an empty string, not the name, when no database is set up or its folder is
            // missing.
            if (IsDatabaseDirSetup && IsExistDatabaseDir)
            {
                return TextureFilenameFromName(TextureDatabaseDir, name);
            }
            return "";
        }
        public string TextureFilenameFromName(string baseFolder, string name)
        {
            // A second character of ':' marks a drive-letter path such as C:\tex\spark, used as
            // is. The name must carry no extension: each entry of texture_file_ext_array_ is
            // appended in turn, .dds first, and the first existing file wins.
            if (name.Length > 1 && name[ 1 ] == ':')
            {
                // 絶対パスが指定された
                foreach (string ext in texture_file_ext_array_)
                {
                    string full_name = name + ext;
                    if (File.Exists(full_name))
                    {
                        return full_name;
                    }
                }
            }
            else
            {
                // 相対パスのみが指定された
                string work = System.IO.Path.GetFullPath(baseFolder + name);
                // Relative names are joined to baseFolder without a separator and normalized
                // first, so .. parts resolve: C:\db\model\ plus fx/../tex/spark gives
                // C:\db\tex\spark before the extensions are tried.
                foreach (string ext in texture_file_ext_array_)
                {
                    string full_name = work + ext;
                    if (File.Exists(full_name))
                    {
                        return full_name;
                    }
                }
            }
            // On a miss the input comes back unchanged; ModelTextureFilenameFromName compares
            // against name to detect this.
            return name;
        }
        public string BtexFilenameFromName(string name, string ext)
        {
            // Only the caller's extension is tried in the texture folder; on a miss the bare name
            // is returned.
            string full_name = TextureDatabaseDir + name + ext;
            if (File.Exists(full_name))
            {
                return full_name;
            }
            return name;
        }

        //-----------------------------------------------------------
        // DB内ファイルのOpenDialogフィルタ文字列
        //-----------------------------------------------------------
        public string TextureOpenDialogFilter
        {
            get
            {
                return OpenDialogFilter(texture_file_ext_array_);
            }
        }

        //-----------------------------------------------------------
        // フルファイル名からリソース名を作成
        //-----------------------------------------------------------
        public string TextureResourceName(string filename)
        {
            return ResourceName(filename, TextureDatabaseDir);
        }
        #endregion




        #region モデルタイプ
        private string IdeWorkModelFilenameFromName(string name)
        {
            string full_name = IdeWorkModelDatabaseDir + name + ".m3r";
            if (File.Exists(full_name))
            {
                return full_name;
            }
            return name;
        }
        public string ModelTextureFilenameFromName(string name)
        {
            // The model folder is tried first and the texture folder second; if both miss, the
            // unchanged name comes back.
            string filename_name = TextureFilenameFromName(ModelDatabaseDir, name);
            if(name == filename_name)
            {
                filename_name = TextureFilenameFromName(TextureDatabaseDir, name);
            }
            return filename_name;
        }
        public string ModelFilenameFromName(string name)
        {
            return ModelFilenameFromName(ModelDatabaseDir, name);
        }
        public string ModelFilenameFromName(string baseFolder, string name)
        {
            // Only the last segment without extension is searched for: fx/ring.dae becomes ring,
            // so any folder in name is ignored.
            string last_name = System.IO.Path.GetFileNameWithoutExtension(name);

            // baseFolder must be non-empty, because its last character is read here.
            char c = baseFolder[baseFolder.Length - 1];
            if (c != '\\' && c != '/')
            {
                baseFolder += '\\';
            }

            // ファイル
            foreach (string ext in model_file_ext_array_)
            {
                string s = baseFolder + last_name + ext;
                if (File.Exists(s))
                {
                    return s;
                }
            }

            // ディレクトリ
            string[] folder_array = Directory.GetDirectories(baseFolder);
            // Depth-first search of subfolders in GetDirectories order; the recursion receives
            // last_name, so a result different from last_name means a hit. The first match
            // anywhere wins, so two models with the same file name in different folders resolve to
            // whichever is met first.
            foreach (string folder in folder_array)
            {
                string file_path = ModelFilenameFromName(folder, last_name);
                if (file_path != last_name)
                {
                    return file_path;
                }
            }

            // A miss returns the original name, with any folder and extension it had.
            return name;
        }
        private bool IsModelFilename(string filename)
        {
            string f_ext = System.IO.Path.GetExtension(filename).ToLower();
            return (Array.IndexOf(model_file_ext_array_, f_ext) != -1);
        }

        //-----------------------------------------------------------
        // DB内ファイルのOpenDialogフィルタ文字列
        //-----------------------------------------------------------
        public string ModelOpenDialogFilter
        {
            get
            {
                return OpenDialogFilter(model_file_ext_array_);
            }
        }
        //-----------------------------------------------------------
        // フルファイル名からリソース名を作成
        //-----------------------------------------------------------
        public string ModelResourceName(string filename)
        {
            return ResourceName(filename, ModelDatabaseDir);
        }
        #endregion

        #region Bmslnタイプ
        //----------------------------------------------------------
        //変換済みのbmslnファイル名を返す
        //----------------------------------------------------------
        private string IdeWorkBmslnFilenameFromName(string name)
        {
            string full_name = IdeWorkBmslnDatabaseDir + name + ".bmb";
            if (File.Exists(full_name))
            {
                return full_name;
            }
            return name;
        }
        private bool IsBmslnFilename(string filename)
        {
            string f_ext = System.IO.Path.GetExtension(filename).ToLower();
            return (Array.IndexOf(bmsln_file_ext_array_, f_ext) != -1);
        }

        //-----------------------------------------------------------
        // DB内ファイルのOpenDialogフィルタ文字列
        //-----------------------------------------------------------
        public string BmslnOpenDialogFilter
        {
            get
            {
                return OpenDialogFilter(bmsln_file_ext_array_);
            }
        }

        //-----------------------------------------------------------
        // フルファイル名からリソース名を作成
        //-----------------------------------------------------------
        public string BmslnResourceName(string filename)
        {
            return ResourceName(filename, BmslnDatabaseDir);
        }

        //-----------------------------------------------------------
        // 読み込み可能な bmsln であるかどうかを判定する
        //-----------------------------------------------------------
        private bool IsValidRefBmsln( Fenvarex.BM.IDEParam.GroupNodeBase gp )
        {
            // The tree is rejected when any group node, at any depth, has node type
            // ObjectReference; children that are not group nodes are not inspected.
            if( gp.UberParam.Basic_Meta_NodeType == NodeType.ObjectReference )
            {
                return false;
            }
            foreach( var child in gp.ChildList )
            {
                if( child is GroupNodeBase )
                {
                    if( IsValidRefBmsln( child as GroupNodeBase ) == false )
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //-----------------------------------------------------------
        // Bmslnリソースの更新
        //-----------------------------------------------------------
        public void ReloadResource_Bmsln()
        {
            var org = bmsln_list_;
            bmsln_list_.Clear();
            foreach (string name in org.Keys)
            {
                LoadBmsln(name);
            }
            bmsln_list_ = org;
        }

        //-------------------------------------------------------
        // Bmslnを読み込む (キャッシュ機能付き)
        // 指定された solutionがすでにキャッシュにある場合はキャッシュされた solutionを返す。
        // そうでなければ新たに solutionをキャッシュに保存し、これを返す。
        // 失敗すると null を返す
        //-------------------------------------------------------
        public Solution LoadBmsln(string name)
        {
            NodeBase sln = null;
            // A missing file returns null even when an earlier load of that path is cached.
            if (File.Exists(name))
            {
                // The cache key is the name string exactly as given, so two spellings of one path
                // load separate copies.
                if (bmsln_list_.ContainsKey(name) == true)
                {
                    sln = bmsln_list_[name];
                }
                else
                {
                    FileAttributes fa = File.GetAttributes(name);
                    // A read-only flag is cleared for the load, and the original attributes are
                    // put back afterwards.
                    if ((fa & (FileAttributes.ReadOnly)) == (FileAttributes.ReadOnly))
                    {
                        File.SetAttributes(name, fa & (~FileAttributes.ReadOnly));
                    }
                    sln = NodeBase.LoadFromFile<Solution>(name, null);
                    File.SetAttributes(name, fa);

                    // Only valid solutions enter the cache, so a rejected file is loaded and
                    // warned about again on every call.
                    if (IsValidRefBmsln(sln as GroupNodeBase))
                    {
                        (sln as Solution).Filename = Path.GetFileNameWithoutExtension(name);
                        // Filename gets the bare name, e.g. C:\db\bmsln\boss.bmsln gives boss.
                        bmsln_list_.Add(name, sln as Solution);
                    }
                    else
                    {
                        MessageBox.Show(DatabaseManagerString.InvalidedReferenceNode, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        sln = null;
                    }
                }
            }
            return (sln as Solution);
        }
        /// <summary>
        /// Keyed by the path string passed to LoadBmsln.
        /// </summary>
        private Dictionary<string, Solution> bmsln_list_ = new Dictionary<string, Solution>();

        #endregion

        //-----------------------------------------------------------
        // OpenDialogフィルタ文字列作成
        //-----------------------------------------------------------
        private string OpenDialogFilter(string[] ext_array)
        {
            // Builds an OpenFileDialog filter of display|pattern pairs. For .fbx and .dae the
            // pieces are SupportedAllFile, *.fbx;*.dae, )|, *.fbx;*.dae, |, then per extension
            // FBX, Files, .fbx, )|*.fbx, |, and the same for DAE, ending with AllFiles; the
            // resource strings supply the text between these pieces.
            string filter = "";

            filter += DatabaseManagerString.SupportedAllFile; //サポートされているすべてのファイル
            {
                bool is_first = true;
                foreach (string ext in ext_array)
                {
                    // The ; separator goes between patterns only, never before the first one.
                    if (is_first)
                    {
                        is_first = false;
                    }
                    else
                    {
                        filter += ";";
                    }
                    filter += '*';
                    filter += ext;
                }
                filter += ")|";
                {
                    bool is_first2 = true;
                    foreach (string ext in ext_array)
                    {
                        if (is_first2)
                        {
                            is_first2 = false;
                        }
                        else
                        {
                            filter += ";";
                        }
                        filter += '*';
                        filter += ext;
                    }
                    filter += '|';
                    foreach (string ext in ext_array)
                    {
                        // The display label comes from the extension itself: .fbx gives FBX.
                        filter += ext.ToUpper().TrimStart(new char[] { '.' });
                        filter += DatabaseManagerString.Files; //ファイル
                        filter += ext;
                        filter += ")|*";
                        filter += ext;
                        filter += '|';
                    }
                    filter += DatabaseManagerString.AllFiles;//すべてのファイル
                }
            }
            return filter;
        }
    }
}

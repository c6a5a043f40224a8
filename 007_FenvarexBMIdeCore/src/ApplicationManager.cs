/*
 * A single shared instance holds the editor's view settings, its converter and sharing values, and
 * registries of views and controls, and it coordinates the editor's refresh work. Other parts
 * register with it for repaint, for release on close, for effect and 2D image rebuilding and for
 * inspector refresh, and it fans each request out to every registrant. Repaints can be grouped:
 * while the group depth is above zero, each request's RepaintDetail is merged into one
 * accumulator, which is dispatched when the depth falls back to zero. Most refresh entry points
 * return early while UndoManager reports undo or redo in progress. Converter plugin calls and the
 * active form lookup share one monitor object.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin;
using Fenvarex.BM.Plugin.Converter;
using WeifenLuo.WinFormsUI.Docking;

namespace Fenvarex.BM.IdeCore
{
	public class ApplicationManager
	{
        public Fenvarex.Ocean.Whale whale;

        /// <summary>
        /// True only while RefreshInspectorContainer is refreshing the inspectors, so code reached
        /// from InspectorView.Refresh can tell it is being driven by that loop.
        /// </summary>
        public bool InRefreshInspectorContainer { get; set; }

        // CameraAnimationManager
        private CameraAnimationManager cameraManager = new CameraAnimationManager();
        public CameraAnimationManager CameraAnimationManager { get { return cameraManager; } }

        // SceneView 、RenderView
        // 一時的に別の場所から参照できるよう、作成順に記録しておく。
        public List<SceneView> SceneViews = new List<SceneView>();
        public List<RenderView> RenderViews = new List<RenderView>();

        // osx対策
        public string InputBmslnName { get; set; }
        public string StartupCurrentDirectory { get; set; }

        // スレッドロック用
        private Object thisLock = new Object();
        /// <summary>
        /// Registrants that receive every dispatched repaint. AddNeedRepaint checks IndexOf first,
        /// so an object registered twice is still called only once per dispatch.
        /// </summary>
        private List<NeedRepaintInterface> need_repaint_list_ = new List<NeedRepaintInterface>();
        private List<NeedFormCloseReleaseInterface> need_form_close_release_list_ = new List<NeedFormCloseReleaseInterface>();
        private List<SceneViewEffectControl> scene_effect_control_list_ = new List<SceneViewEffectControl>();
        private List<SceneViewImage2dControl> scene_image_control_list_ = new List<SceneViewImage2dControl>();
        /// <summary>
        /// Nesting depth of repaint groups. At zero, Repaint dispatches at once. Above zero,
        /// Repaint only merges the request into repaint_group_repaint_detail_.
        /// </summary>
        private int repaint_depth_count_;
        /// <summary>
        /// Accumulates the merged requests of the current group. After each flush it is replaced
        /// with a fresh instance, so one group's flags do not carry over into the next group.
        /// </summary>
        private RepaintDetail repaint_group_repaint_detail_ = new RepaintDetail();
        private List<InspectorView> inspector_view_list_ = new List<InspectorView>();
        /// <summary>
        /// Maps each UberParamStorage property name to its DataNodeParameterAttribute. It is filled
        /// once in the constructor and read by IsAllContainsDataNodeParameter.
        /// </summary>
        private Dictionary<string, Fenvarex.Util.DataNodeParameterAttribute> datanode_param_attr_dict_;

        /// <summary>
        /// Private constructor for the singleton; it sets the camera, color and converter defaults.
        /// Properties not assigned here, such as the fog values and GridCellSize, keep their type
        /// defaults until code sets them.
        /// </summary>
        private ApplicationManager()
        {
            InRefreshInspectorContainer = false;
            ColorMaximumR = 1.0m;
            ColorMaximumG = 1.0m;
            ColorMaximumB = 1.0m;
            ColorMaximumA = 1.0m;
            Range = 1.0m;
            FarClip = 10000.0m;
            NearClip = 0.10m;
            ClearDepth = 1.0m;
            FovY = 0.698131111111111m;
            IsOrtho = false;
            
            Convert_Target = 0;
            Convert_Platform = 0;
            Convert_CharCode = 0;
            Convert_Endian = 0;
            Twitter_AccessToken = "";
            Twitter_AccessTokenSecret = "";
            Twitter_PinID = "";

            // Runs last, so the attribute dictionary exists before any caller can reach
            // IsAllContainsDataNodeParameter through Instance.
            InitializeDataNodeParameterAttributeDict();
        }
        /// <summary>
        /// The static initializer creates the single instance, and with it the reflection scan
        /// above, when the type is first used.
        /// </summary>
        private static ApplicationManager instance_ = new ApplicationManager();
        public static ApplicationManager Instance
        {
            get
            {
                return instance_;
            }
        }

        // 再描画処理リストの操作
        public void AddNeedRepaint(NeedRepaintInterface i)
        {
            // IndexOf compares with Equals, so adding an object that is already present is ignored
            // instead of adding a second entry.
            if (need_repaint_list_.IndexOf(i) < 0)
            {
                need_repaint_list_.Add(i);
            }
        }
        public void RemoveNeedRepaint(NeedRepaintInterface i)
        {
            need_repaint_list_.Remove(i);
        }

        // 終了時に実行する処理のリストの操作
        public void AddNeedFormCloseRelease(NeedFormCloseReleaseInterface i)
        {
            if (need_form_close_release_list_.IndexOf(i) < 0)
            {
                need_form_close_release_list_.Add(i);
            }
        }
        public void RemoveNeedFormCloseRelease(NeedFormCloseReleaseInterface i)
        {
            need_form_close_release_list_.Remove(i);
        }

        // エフェクトコントロールリストの操作
        public void AddSceneControl(SceneViewEffectControl sec)
        {
            if (scene_effect_control_list_.IndexOf(sec) < 0)
            {
                scene_effect_control_list_.Add(sec);
            }
        }
        public void AddSceneControl(SceneViewImage2dControl s)
        {
            if (scene_image_control_list_.IndexOf(s) < 0)
            {
                scene_image_control_list_.Add(s);
            }
        }
        public void RemoveSceneControl(SceneViewEffectControl sec)
        {
            scene_effect_control_list_.Remove(sec);
        }
        public void RemoveSceneControl(SceneViewImage2dControl s)
        {
            scene_image_control_list_.Remove(s);
        }

        // すべてのエフェクトコントロールの持つエフェクトを削除する
        public void RemoveEffect()
        {
            // Asks each registered effect control to drop all of its effects. RebuildEffect relies
            // on this to start from empty controls.
            foreach(SceneViewEffectControl s in scene_effect_control_list_)
            {
                s.RemoveAllEffect();
            }
        }

        /// <summary>
        /// Counterpart of RemoveEffect for the registered 2D image controls.
        /// </summary>
        public void RemoveImage2d()
        {
            foreach(SceneViewImage2dControl s in scene_image_control_list_)
            {
                s.RemoveAllImage2d();
            }
        }

        // Effectの再構築
        public void RebuildEffect()
        {
            // 登録されている全てのエフェクトリストから、リソースの登録されていないエフェクトを削除
            RemoveEffect();
            // Both kinds of control are emptied before resources are reloaded, so nothing built
            // from the old resources survives the rebuild.
            RemoveImage2d();

            // データベースからリソースを再読み込み
            DatabaseManager.Instance.ReloadResource_Bmsln();

            // 現在のフレーム番号を取得
            int currentframe = PlayManager.Instance.StartFrameCount;

            // 現在あるエフェクト差分リストクラスからエフェクトを作成する
            foreach (NodeBase node in SolutionManager.Instance.Solution.ChildList)
            {
                // Only EffectProject and Image2dProject children are rebuilt, and other node types
                // are skipped. Each project is added to every registered control, so 2 effect
                // projects and 3 effect controls give 6 AddEffect calls, all at the same start
                // frame.
                if (node is EffectProject)
                {
                    EffectProject project = (EffectProject)node;
                    // データベースからリソースを読み込み
                    project.OnPostLoading();
                    foreach (SceneViewEffectControl s in scene_effect_control_list_)
                    {
                        s.AddEffect(project, currentframe);
                    }
                }
                else if (node is Image2dProject)
                {
                    Image2dProject i2pjt = (Image2dProject)node;
                    // As with effects, OnPostLoading runs before the project is handed to the
                    // controls.
                    i2pjt.OnPostLoading();
                    foreach (SceneViewImage2dControl i2ctrl in scene_image_control_list_)
                    {
                        i2ctrl.AddImage2d(i2pjt);
                    }
                }
            }
        }

        // repaint_group_repaint_detail_ にまとめて画面リフレッシュ可能な状態に入ったか
        public void IncRepaintGroupDepth()
        {
            // Calls must be paired with DecRepaintGroupDepth. For example, Inc, Repaint(a),
            // Repaint(b), Dec produces one dispatch of a merged with b. With Inc, Inc, Dec,
            // nothing is dispatched until the second Dec.
            repaint_depth_count_++;
        }

        // repaint_group_repaint_detail_ にまとめて画面リフレッシュ可能な状態から脱出したか
        public void DecRepaintGroupDepth()
        {
            repaint_depth_count_--;
            // The flush happens only when the count returns to exactly zero, so inner pairs of a
            // nested group do not dispatch.
            if (repaint_depth_count_ == 0)
            {
                Repaint(repaint_group_repaint_detail_);
                repaint_group_repaint_detail_ = new RepaintDetail();
            }
        }

        /// <summary>
        /// Dispatches to every repaint registrant in registration order, or merges into the current
        /// group when one is open. At depth zero during undo or redo, the request is discarded
        /// rather than queued.
        /// </summary>
        public void Repaint(RepaintDetail repaint_detail)
        {
            if (repaint_depth_count_ == 0)
            {
                if (UndoManager.Instance.InUndoingRedoing)
                {
                    return; // undo/redo処理中はリフレッシュしない
                }

                foreach (NeedRepaintInterface i in need_repaint_list_)
                {
                    i.Repaint(repaint_detail);
                }
            }
            else
            {
                repaint_group_repaint_detail_.Merge(repaint_detail);
            }
        }

        /// <summary>
        /// Requests a full repaint, but skips it both during undo or redo and while UndoManager is
        /// grouping.
        /// </summary>
        public void RepaintAll()
        {
            if (UndoManager.Instance.InUndoingRedoing)
            {
                return; // undo/redo処理中はリフレッシュしない
            }
            else if (UndoManager.Instance.InGrouping)
            {
                return;
            }

            RepaintDetail repaint_detail = new RepaintDetail();
            repaint_detail.SetAll();
            Repaint(repaint_detail);
        }

        /// <summary>
        /// Differs from RepaintAll only in not checking UndoManager's grouping state. Repaint still
        /// drops the request during undo or redo at depth zero.
        /// </summary>
        public void ForceRepaintAll()
        {
            RepaintDetail repaint_detail = new RepaintDetail();
            repaint_detail.SetAll();
            Repaint(repaint_detail);
        }

        /// <summary>
        /// UpdateAfterLoading runs before the guard checks, so the solution is updated even when
        /// the repaint is skipped. The detail is marked with FirstAll rather than SetAll.
        /// </summary>
        public void FirstRepaintAll()
        {
            SolutionManager.Instance.UpdateAfterLoading();
            if (UndoManager.Instance.InUndoingRedoing)
            {
                return; // undo/redo処理中はリフレッシュしない
            }
            else if (UndoManager.Instance.InGrouping)
            {
                return;
            }

            RepaintDetail repaint_detail = new RepaintDetail();
            repaint_detail.FirstAll();
            Repaint(repaint_detail);
        }

        /// <summary>
        /// Stops playback and rewinds to StartFrame. ForceRepaintAll is used so the redraw is not
        /// skipped while UndoManager is grouping.
        /// </summary>
        public void ResetPlay()
        {
            PlayManager.Instance.IsPlaying = false;
            PlayManager.Instance.CurrentFrame = PlayManager.Instance.StartFrame;
            ForceRepaintAll();
        }

        /// <summary>
        /// Calls Release on every registrant, then empties the list, so a second call releases
        /// nothing.
        /// </summary>
        public void CloseForm()
        {
            // 描画のリリース処理呼び出し
            foreach (NeedFormCloseReleaseInterface i in need_form_close_release_list_)
            {
                i.Release();
            }
            // 一応リストをクリア
            need_form_close_release_list_.Clear();
        }

        void InitializeDataNodeParameterAttributeDict()
        {
            datanode_param_attr_dict_ = new Dictionary<string, Fenvarex.Util.DataNodeParameterAttribute>();
            // Only public properties of UberParamStorage are scanned. A property with no
            // DataNodeParameterAttribute gets no entry.
            System.Reflection.PropertyInfo[] properties = typeof(UberParamStorage).GetProperties();
            foreach (var i in properties)
            {
                foreach (Fenvarex.Util.DataNodeParameterAttribute j in Fenvarex.Util.DotNet.Instance.GetCustomAttributes<
                    Fenvarex.Util.DataNodeParameterAttribute>(i)) {
                    // If a property carries several such attributes, each assignment overwrites
                    // the previous one and the last one enumerated is kept.
                    datanode_param_attr_dict_[i.Name] = j;
                }
            }
        }

        public bool IsAllContainsDataNodeParameter(string param_name,
            Dictionary<string, string> node_name_dict)
        {
            // The dictionary indexer throws KeyNotFoundException when param_name has no attribute
            // entry.
            return datanode_param_attr_dict_[param_name].IsAllContains(node_name_dict);
        }
        
        public void AddInspectorContainer(InspectorView i)
        {
            // Unlike the other Add methods, this one does not check for duplicates, so a view
            // added twice is refreshed twice per RefreshInspectorContainer.
            inspector_view_list_.Add(i);
        }
        public void RemoveInspectorContainer(InspectorView i)
        {
            inspector_view_list_.Remove(i);
        }
        /// <summary>
        /// Builds the selection data once and passes the same node list, name dictionary and
        /// resource node to every inspector. Does nothing during undo or redo.
        /// </summary>
        public void RefreshInspectorContainer()
        {
            if (UndoManager.Instance.InUndoingRedoing)
            {
                return; // undo/redo処理中はリフレッシュしない
            }

            InRefreshInspectorContainer = true;
            List<NodeBase> node_array = SolutionManager.Instance.SelectedNode;
            var res_ide_node = InspectorView.MakeResIdeNodeForInspector(node_array);
            // selected property
            Dictionary<string, string> selected_node_name_dict = new Dictionary<string, string>();
            foreach (var i in node_array)
            {
                // Keyed by the string itself, so selected nodes sharing a DataNodeParameterString
                // collapse into one entry. Three selected nodes with two distinct strings give two
                // entries.
                selected_node_name_dict[i.DataNodeParameterString] = i.DataNodeParameterString;
            }
            foreach (var i in inspector_view_list_)
            {
                i.Refresh(node_array, selected_node_name_dict, res_ide_node);
            }
            InRefreshInspectorContainer = false;
        }

        /// <summary>
        /// Refreshes every open timeline form, then sends a repaint that sets only the TimelineView
        /// flag, so the current frame position is redrawn.
        /// </summary>
        public void RefreshTimeline()
        {
            foreach (TimelineViewForm timeline_view_form in TimelineViewForm.form_list_)
            {
                timeline_view_form.Refresh();
            }
            // 現在のFrame位置を再描画
            RepaintDetail repaint_detail = new RepaintDetail();
            repaint_detail.TimelineView = true;
            Repaint(repaint_detail);
        }

        public MainForm MainForm
        {
            get;
            set;
        }

        /// <summary>
        /// Does nothing during undo or redo, or before MainForm has been set.
        /// </summary>
        public void UpdateFormTitle()
        {
            if (UndoManager.Instance.InUndoingRedoing)
            {
                return; // undo/redo処理中は更新しない
            }
            if (MainForm != null)
            {
                MainForm.UpdateTitle();
            }
        }
        
        /// <summary>
        /// Only the active content of each dock pane is checked, so a DatabaseViewForm that is not
        /// the visible content of its pane is not refreshed. This method requires MainForm to be
        /// set.
        /// </summary>
        public void UpdateAfterSwitchDatabase()
        {
            foreach (DockPane i in MainForm.DockPanel.Panes)
            {
                DatabaseViewForm d = i.ActiveContent as DatabaseViewForm;
                if (d != null)
                {
                    d.RefreshDatabase();
                }
            }
            MainForm.GUIControl_ParameterChange();
        }

        /// <summary>
        /// Shows message in the status label while the pointer is over control and clears it on
        /// leave. Each call attaches a new pair of handlers, so calling it twice for one control
        /// leaves both pairs attached.
        /// </summary>
        public void SetStatusMessage(System.Windows.Forms.Control control, string message)
        {
            control.MouseEnter += (object sender, EventArgs e) =>
            {
                MainForm.StatusMessageLabel.Text = message;
            };
            control.MouseLeave += (object sender, EventArgs e) =>
            {
                MainForm.StatusMessageLabel.Text = "";
            };
        }

        // setting
        public string AssemblyTitle
        {
            // Returns the assembly's title attribute when it is present and non-empty. Otherwise
            // it returns the CodeBase file name without its extension.
            get
            {
                // 属性を取得する
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (!String.IsNullOrEmpty(titleAttribute.Title))
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(
                    Assembly.GetExecutingAssembly().CodeBase);
            }
        }
        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                // 属性を取得する
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string ExecutingAssemblyDirPath
        {
            get
            {
                // Directory of the assembly containing this class. EntryAssemblyDir below uses the
                // process's entry assembly, and the two differ when this code is loaded as a
                // library.
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }
        
        // タイムラインのCurrentParamsを要求があった場合にアニメーションキーに変換して埋める処理
        public void RequestCurrentTimelineParam(NodeBase node, string group_name, string unit_name, string param_name)
        {
            TimelineViewForm.RequestCurrentTimelineParam(node, group_name, unit_name, param_name);
        }

        /// <summary>
        /// Lock and Unlock must be paired on the same thread, since Monitor.Exit throws
        /// SynchronizationLockException for a thread that does not hold the lock. The monitor is
        /// reentrant, so ActiveForm can be read on a thread that already holds it.
        /// </summary>
        public void Lock()
        {
            Monitor.Enter(thisLock);
        }

        public void Unlock()
        {
            Monitor.Exit(thisLock);
        }

        // dockPanelのフォーカスを補正
        public Form ActiveForm {
            // Corrects Form.ActiveForm for docked windows. When the active form's focused control
            // is a DockPane, the pane's active content is cast to Form and returned. The cast
            // throws if that content is not a Form.
            get
            {
                Form form = null;
                lock (thisLock)
                {
                    form = Form.ActiveForm;
                    if (form != null)
                    {
                        System.Windows.Forms.Control o = form.ActiveControl;
                        if (o is DockPane)
                        {
                            DockPane d = (DockPane)o;
                            if (d != null)
                            {
                                form = (Form)d.ActiveContent;
                            }
                        }
                    }
                }
                return form;
            }
        }

        // 外部ツールに両フォームから参照されるため public
        public string M3dgConvExe { get; set; }

        public decimal NearClip { get; set; }
        public decimal FarClip { get; set; }
        public decimal FovY { get; set; }
        public decimal Range { get; set; }
        public Boolean IsOrtho { get; set; }

        // カラーの乗算値
        public decimal ColorMaximumR { get; set; }
        public decimal ColorMaximumG { get; set; }
        public decimal ColorMaximumB { get; set; }
        public decimal ColorMaximumA { get; set; }
        public Fenvarex.Control.DecimalColor FogColor { get; set; }
        public decimal FogStart { get; set; }
        public decimal FogEnd { get; set; }
        public decimal ClearDepth { get; set; }

        // タイムラインのキーフレームを常に表示するか。
        public Boolean IsTimelineKeyframeFrameDisplayded { get; set; }

        // タイムラインのキーフレームの位置を強制的にフレーム位置に合わせるか。
        public Boolean IsTimelineKeyframeSnap { get; set; }

        // タイムラインを自動的に狭めるか。
        public Boolean IsTimelineAutoExpantion { get; set; }

        // ウィンドウを水平分割して表示するか。
        public Boolean IsHorizonLayout { get; set; }

        // データベース切り替え時にキャッシュをクリアするか。
        public Boolean CacheClearOnSwitchDatabase { get; set; }

        // マニュアルのURLフォーマット
        public string OnlinemanualUrlString { get; set; }

        // オンラインサポート掲示板のURL
        public string OnlineSupportUrlString { get; set; }

        // *Form.ActiveForm が dockPanel にフォーカス時取得失敗する問題対策に追加
        public bool IsActive { get; set; }
        /// <summary>
        /// These two methods are the only code in this class that sets IsActive.
        /// </summary>
        public void OnActivateApplication()
        {
            IsActive = true;
        }
        public void OnDeactivateApplication()
        {
            IsActive = false;
        }

        public Size ViewSize
        {
            get;
            set;
        }

        public int SaveType
        {
            get;
            set;
        }

        public decimal GridCellSize
        {
            get;
            set;
        }

        public uint Subdivision
        {
            get;
            set;
        }
        
        /// <summary>
        /// Values are copied back only when the dialog returns OK, and any other result leaves
        /// every setting unchanged. After the copy, every scene and render view is refreshed and
        /// resized so the new view size and grid values apply.
        /// </summary>
        public void ProcessSettingtForm()
        {
            using(SettingForm setting_form = new SettingForm(
                LocalizationManager.Instance.Language, FogColor, FogStart, FogEnd, ClearDepth, OnlinemanualUrlString, CacheClearOnSwitchDatabase
                ))
            {
                DialogResult dialog_result = setting_form.ShowDialog();
                if (dialog_result == DialogResult.OK)
                {
                    LocalizationManager.Instance.Language = setting_form.Language;
                    OnlinemanualUrlString = setting_form.OnlinemanualUrlString;
                    FogColor = setting_form.FogColorValue;
                    FogStart = setting_form.FogStartValue;
                    FogEnd = setting_form.FogEndValue;
                    ClearDepth = setting_form.ClearDepthValue;
                    CacheClearOnSwitchDatabase = setting_form.CacheClearOnSwitchDatabase;

                    ViewSize = setting_form.ViewSize;
                    SaveType = setting_form.SaveType;

                    GridCellSize = setting_form.GridCellSize;
                    Subdivision = setting_form.Subdivision;

                    var s_array = SceneViews;
                    for (int i = 0; i < s_array.Count; ++i)
                    {
                        s_array[i].Refresh();
                        s_array[i].RefreshViewSize();
                    }
                    var r_array = RenderViews;
                    for (int i = 0; i < r_array.Count; ++i)
                    {
                        r_array[i].Refresh();
                        r_array[i].RefreshViewSize();
                    }
                }
            }
        }

        public void CheckEnvironment()
        {
            DatabaseManager.Instance.CheckDatabaseDir();
        }

        /// <summary>
        /// Uses the configured manual URL when it is non-empty, otherwise the current
        /// localization's default. Any failure to start it is shown in a message box.
        /// </summary>
        public void ShowManual()
        {
            try
            {
                System.Diagnostics.Process.Start(
                    !String.IsNullOrEmpty(OnlinemanualUrlString) ? OnlinemanualUrlString : LocalizationManager.Instance.CurrentOnlinemanualUrlString
                    );
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR");
            }
        }

        /// <summary>
        /// Chooses the URL by the same rule as ShowManual, but without catching exceptions, so a
        /// failure to start it reaches the caller.
        /// </summary>
        public void ShowSupportBBS()
        {
            System.Diagnostics.Process.Start(
                !String.IsNullOrEmpty(OnlineSupportUrlString) ? OnlineSupportUrlString : LocalizationManager.Instance.CurrentOnlineSupportUrlString
                );
        }

        /// <summary>
        /// Only Range is read back from the dialog, and only when it closes with OK.
        /// </summary>
        public void ProcessSolutionSettingtForm()
        {
            using (SolutionSettingForm solution_setting_form = new SolutionSettingForm(
                ))
            {
                DialogResult dialog_result = solution_setting_form.ShowDialog();
                if (dialog_result == DialogResult.OK)
                {
                    Range = solution_setting_form.Range;
                }
            }
        }

        DefaultNode defualt_node_;
        public DefaultNode DefualtNode
        {
            get { return defualt_node_; }
            // The setter also mirrors the node's name into SeriarizeUtility.SelectedNodeName, or
            // an empty string when value is null.
            set
            {
                defualt_node_ = value; 
                Fenvarex.Control.SeriarizeUtility.SelectedNodeName = value != null ? value.Name : String.Empty;
            }
        }

        // 変換ツール関係
        public int Convert_Target { get; set; }
        public int Convert_Platform { get; set; }
        public int Convert_CharCode { get; set; }
        public int Convert_Endian { get; set; }
        /// <summary>
        /// Runs every converter plugin on the same arguments while holding the shared lock, with
        /// the output file's directory as the last argument. After each plugin, Result is set to
        /// true and ErrorMessage is cleared on the shared args object.
        /// </summary>
        public static void ConvertModelToM3R(
            string inFile, 
            string outFile,
            string option
            )
        {
            var arg = new ConverterArgs(inFile, outFile, option,Path.GetDirectoryName(outFile));

            ApplicationManager.Instance.Lock();
            foreach (IConverterPlugin c in PluginManager.Instance.ConverterPlugins)
            {
                c.ConvertToM3R(arg);
                arg.Result = true;
                arg.ErrorMessage = String.Empty;
            }
            ApplicationManager.Instance.Unlock();
        }
        /// <summary>
        /// result is overwritten by each plugin in turn, so only the last plugin's list is
        /// returned. With no converter plugins, the result is an empty array.
        /// </summary>
        public static string[] GetModelTextureFromM3r(string inFile)
        {
            var arg = new ConverterArgs(inFile, String.Empty, "--operation=m3r_tex_list", String.Empty);
            List<string> result = new List<string>();

            ApplicationManager.Instance.Lock();
            foreach (IConverterPlugin c in PluginManager.Instance.ConverterPlugins)
            {
                result = c.GetModelTextureListFromM3R(arg);
                arg.Result = true;
                arg.ErrorMessage = String.Empty;
            }
            ApplicationManager.Instance.Unlock();

            return result.ToArray();

        }

        // Twitter認証情報関係
        public string Twitter_AccessToken { get; set; }
        public string Twitter_AccessTokenSecret { get; set; }
        public string Twitter_PinID { get; set; }

        // キャプチャビュSaveMovie 冗長情報
        public string Twitter_Title { get; set; }
        public string Twitter_Comment { get; set; }
        public int Twitter_ApplyType { get; set; }
        public int Twitter_FormatType { get; set; }
        public int Twitter_NumberColor { get; set; }
        public string Twitter_MoviePath { get; set; }

        // 設定
        public InspectorTextureEditForm.InspectorTextureEditFormSettingInfo 
            InspectorTextureEditFormSetting { get; set; }
        // 現在の実行ファイルの存在するディレクトリ名を返す。
        public static string EntryAssemblyDir
        {
            get
            {
                return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }
        }

    }
}

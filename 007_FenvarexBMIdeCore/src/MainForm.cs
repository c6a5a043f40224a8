/*
 * Main window of the editor: it builds the menus, loads plugins and routes each menu command to
 * the shared manager singletons (solution, database, undo, play, application). Start-up runs in
 * order. The constructor sets up the render device with the window handle, loads plugins, builds
 * the menus and hooks a one-time idle check. Load then picks the database folder and loads
 * settings, and Shown opens any solution named at start-up. Closing happens in two passes: the
 * first pass cancels the close, asks to save, hides the window and schedules the real close on the
 * next idle. The nested parameter class gives GUI control plugins live paths read from the
 * managers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex;
using Fenvarex.BM.Plugin;
using Fenvarex.BM.Plugin.GUIControl;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM.Plugin.SceneView;
using Fenvarex.BM.IdeCore.cmd.run;
using Fenvarex.BM.IdeCore.Resources;
using WeifenLuo.WinFormsUI.Docking;
using Fenvarex.Ocean;

namespace Fenvarex.BM.IdeCore
{
    public class MainForm : Form
    {

        #region definition

///////////////////////////////////////////////////////////////////////////////
// class GUIControlPluginParameter
///////////////////////////////////////////////////////////////////////////////
public class GUIControlPluginParameter : IGUIControlPluginParameter
{
    #region static accessor
    /// <summary>
    /// One shared object is handed to every GUI control plugin when its window first opens. Its
    /// getters read the managers on each call, so a plugin always sees the current solution file
    /// and database folder.
    /// </summary>
    private static GUIControlPluginParameter m_GUIControlPluginParameter = new GUIControlPluginParameter();
    public static GUIControlPluginParameter Instance { get { return m_GUIControlPluginParameter; } }
    #endregion

    #region accessor
    #region metohd IGUIControlPluginParameter
    public string ExecutablePath { get { return System.Windows.Forms.Application.ExecutablePath; } }

    public string BmslnFileName { get { return SolutionManager.Instance.Filename; } }

    public string DatabaseFolder { get { return DatabaseManager.Instance.DatabaseDir; } }
    #endregion
    #endregion
}
        #endregion
        /// <summary>
        /// Stays false until the deferred close delegate in MainForm_FormClosing sets it. While it
        /// is false, every close request is cancelled and goes through the save prompt instead.
        /// </summary>
        bool is_true_close_ = false;


        #region accessor
        /// <summary>
        /// Reads and writes the layout combo box directly; this form keeps no copy of the name.
        /// </summary>
        public string LayoutName { get { return LayoutComboBox.LayoutName; } set { LayoutComboBox.LayoutName = value; } }
        #endregion

        #region method
        public void SetDefaultLayoutName() { LayoutComboBox.SetDefaultLayoutName(); }
		/// <summary>
		/// The getter reads the lock button's checked state, so the button is the only place this
		/// flag is stored.
		/// </summary>
		public bool IsLayoutLock
		{ 
			get { return this.LayoutLockButton.Checked; }
			set
			{
				// Assigning a different Checked value also raises LayoutLockButton_CheckedChanged,
				// which applies the same docking rule again.
				this.LayoutLockButton.Checked = value; 
				// A locked layout stops the user from dragging or re-docking tool windows. Mono's DockPanel
				// allows only false.
				this.DockPanel.AllowEndUserDocking = !this.LayoutLockButton.Checked && !Win32Helper.IsRunningOnMono;
			}
		}

        /// <summary>
        /// Write-only. It shows or hides the debug separator and the debug menu item, which the
        /// constructor appended at the end of the View menu.
        /// </summary>
        public bool EnableDebug
        {
            set
            {
                // プラグインと結びつける必要なし
                this.MainMenu_View_DebugStrip.Visible = value;
                this.MainMenu_View_Debug.Visible = value;
            }
        }

        /// <summary>
        /// Runs on user clicks (the button has CheckOnClick set) and on property writes. This keeps
        /// end-user docking in step with the lock state either way.
        /// </summary>
        private void LayoutLockButton_CheckedChanged(object sender, EventArgs e)
        {
            this.DockPanel.AllowEndUserDocking = !this.LayoutLockButton.Checked && !Win32Helper.IsRunningOnMono;
        }


        // Notifies the managers when the application is activated or deactivated.
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // WM_ACTIVATEAPP is the Win32 message sent when windows of another application gain or
            // lose activation relative to this one.
            const int WM_ACTIVATEAPP = 0x1C;
            if (m.Msg == WM_ACTIVATEAPP)
            {
                // A zero WParam means this application is being deactivated; a nonzero WParam
                // means it is being activated. On activation all views are also repainted.
                if (m.WParam == (IntPtr)0)
                {
                    ApplicationManager.Instance.OnDeactivateApplication();
                    DatabaseManager.Instance.OnDeactivateApplication();
                }
                else
                {
                    ApplicationManager.Instance.OnActivateApplication();
                    DatabaseManager.Instance.OnActivateApplication();
                    ApplicationManager.Instance.RepaintAll();
                }
            }
            // Called for every message, including WM_ACTIVATEAPP, so default window handling
            // always runs after the managers have been notified.
            base.WndProc(ref m);
       }

        #endregion

        public MainForm()
        {
            // Must come first: the controls used below, and the window handle read on the next
            // line, exist only after this call.
            InitializeComponent();

            // Reading Handle forces the native window to be created, so the render device gets a
            // valid handle to bind to.
            RenderDeviceInterfaceManager.Initialize(ApplicationManager.Instance.ExecutingAssemblyDirPath, this.Handle.ToInt64());
            // The designer leaves the View menu empty, and these calls fill it; the order of the
            // calls is the order of the menu entries. toolStripMenuItem2 and
            // MainMenu_View_DebugStrip are separators.
            AddMenuAndToolStripItem(this.MainMenu_View_Inspector);
            AddMenuAndToolStripItem(this.MainMenu_View_PlayControl);
            AddMenuAndToolStripItem(this.MainMenu_View_Net);
            AddMenuAndToolStripItem(this.MainMenu_View_CommandHistory);
            AddMenuAndToolStripItem(this.MainMenu_View_Texgen);
            AddMenuAndToolStripItem(this.MainMenu_View_Database);
            AddMenuAndToolStripItem(this.toolStripMenuItem2);
            AddMenuAndToolStripItem(this.MainMenu_View_SceneView);
            AddMenuAndToolStripItem(this.MainMenu_View_RenderView);
            AddMenuAndToolStripItem(this.MainMenu_View_SchematicView);
            AddMenuAndToolStripItem(this.MainMenu_View_TimelineView);
            AddMenuAndToolStripItem(MainMenu_View_DebugStrip);
            AddMenuAndToolStripItem(this.MainMenu_View_Debug);

            this.ResizeRedraw = true;

            // MRUListの設定
            SolutionManager.Instance.InitializeMruList("file", MainMenu_File, MainMenu_File_MRU);
            string plugin_folder = Path.Combine(ApplicationManager.EntryAssemblyDir, "Plugins");
            // Plugins are loaded from a "Plugins" folder next to the entry assembly. This must
            // finish before the plugin menus below are built from PluginManager's lists.
            PluginManager.Instance.Initalize(plugin_folder);

            // With no GUI control plugins the whole menu is removed. Otherwise each plugin gets
            // one item whose Tag holds the plugin, and MainMenu_GUIControl_Item_Click reads it
            // back from there.
            if (PluginManager.Instance.GUIControlPlugins.Count == 0)
            {
                // GUIプラグインが無い場合はメインメニューを消す
                this.MainToolStrip.Items.Remove(MainMenu_GUIControl);
            }
            else
            {
                // GUIコントロールプラグイン
                foreach (IGUIControlPlugin plugin in PluginManager.Instance.GUIControlPlugins)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = plugin.DisplayName;
                    item.Tag = plugin;
                    item.Click += new EventHandler(MainMenu_GUIControl_Item_Click);
                    this.MainMenu_GUIControl.DropDownItems.Add(item);
                }
            } // if

            // ViewerConterol初期化
            InitializeViewerControler();
            // Both the scene and render submenus are built from the same SceneViewPlugins list, so
            // they always have the same number of entries.
            MakeMenuItemForScenePlugin();
            MakeMenuItemForRenderPlugin();

            // 対話中に処理するものは OnIdle にジャンプして処理する
            Application.Idle += new EventHandler(OnIdle);

            // These static serializer values and the title are fixed here. UpdateTitle, called
            // from MainForm_Shown, replaces the title before the user sees the form.
            // AUTHORING_TOOL becomes the file name of the entry executable.
            this.Text = "BISHAMON Personal 1.8.p08 " ;
            Fenvarex.Control.SeriarizeUtility.BISHAMON_VERSION = "1.8.4.patch3";
            Fenvarex.Control.SeriarizeUtility.FILE_VERSION = "1.3.1";
            Fenvarex.Control.SeriarizeUtility.AUTHORING_TOOL = Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location);
        }

        /// <summary>
        /// Release order: the asset browser goes first, then the designer components and the form
        /// itself, and only after base.Dispose are the plugins and the render device interface
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            AssetBrowserDLL.AB_Unitialize();

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);

            PluginManager.Instance.Dispose();
            RenderDeviceInterfaceManager.Unitialize();
        }

        #region event
        /// <summary>
        /// Runs at the first idle after start-up, once the message loop is running and the window
        /// exists. It unhooks itself first, so the check happens only once even when a message box
        /// shown by the check runs its own message loop (and raises Idle again).
        /// </summary>
        void OnIdle(object sender, EventArgs e)
        {
            // 対話中に行う処理は一度のみ
            Application.Idle -= new EventHandler(OnIdle);

            // 環境チェック
            ApplicationManager.Instance.CheckEnvironment();
        }
        #endregion

        #region private
        /////////////////////////////////////////////////////////////////////////////
        // MakeMenuItemForScenePlugin
        /////////////////////////////////////////////////////////////////////////////
        private void MakeMenuItemForScenePlugin()
        {
            // Adds one Scene View entry per scene-view plugin, in PluginManager's order.
            foreach (ISceneViewPlugin plugin in PluginManager.Instance.SceneViewPlugins)
            {
                MainMenu_View_SceneView.DropDownItems.Add(MakeMenuItemForScenePlugin(plugin));
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        // MakeMenuItemForRenderPlugin
        /////////////////////////////////////////////////////////////////////////////
        private void MakeMenuItemForRenderPlugin()
        {
            // Adds one Render View entry per plugin from the same scene-view list used for the
            // Scene View menu.
            foreach (ISceneViewPlugin plugin in PluginManager.Instance.SceneViewPlugins)
            {
                MainMenu_View_RenderView.DropDownItems.Add(MakeMenuItemForRenderPlugin(plugin));
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        // MakeMenuItemForScenePlugin
        /////////////////////////////////////////////////////////////////////////////
        private ToolStripMenuItem MakeMenuItemForScenePlugin(ISceneViewPlugin plugin)
        {
            // The plugin is stored in Tag, and MainMenu_View_SceneView_Click reads it back when
            // the item is clicked.
            ToolStripMenuItem item = new ToolStripMenuItem(plugin.DisplayName);
            item.Image = plugin.Image;

            item.Click += new EventHandler(MainMenu_View_SceneView_Click);
            item.Tag = plugin;

            return item;
        }

        /////////////////////////////////////////////////////////////////////////////
        // MakeMenuItemForRenderPlugin
        /////////////////////////////////////////////////////////////////////////////
        private ToolStripMenuItem MakeMenuItemForRenderPlugin(ISceneViewPlugin plugin)
        {
            // Same as the scene item, except the click goes to MainMenu_View_RenderView_Click.
            ToolStripMenuItem item = new ToolStripMenuItem(plugin.DisplayName);
            item.Image = plugin.Image;

            item.Click += new EventHandler(MainMenu_View_RenderView_Click);
            item.Tag = plugin;

            return item;
        }


        /////////////////////////////////////////////////////////////////////////////
        // AddMenuAndToolStripItem
        /////////////////////////////////////////////////////////////////////////////
        private void AddMenuAndToolStripItem(ToolStripItem source)
        {
            // Appends the item to the end of the View drop-down only; nothing else is added
            // anywhere.
            this.MainMenu_View.DropDownItems.Add(source);
        }

        /////////////////////////////////////////////////////////////////////////////
        // UpdateTitle
        /////////////////////////////////////////////////////////////////////////////
        public void UpdateTitle()
        {
            // Example title: "Solution[a.bmsln]   -   Database[db]   -   Fenvarex.Bm3.Ide". This
            // replaces the fixed title set in the constructor.
            this.Text =
                "Solution[" + SolutionManager.Instance.TitleCaption + "]   -   " +
                "Database[" + DatabaseManager.Instance.TitleCaption + "]   -   " +
                "Fenvarex.Bm3.Ide";

            // The undo and redo counts on the status bar change only when this method runs. They
            // show the counts as of the last title update.
            this.StatusUndoLabel.Text = "Undo :  " + UndoManager.Instance.UndoCount;
            this.StatusRedoLabel.Text = "Redo :  " + UndoManager.Instance.RedoCount;

            // The solution's short name is the caption without its extension; for example,
            // "a.bmsln" gives "a".
            Fenvarex.Control.SeriarizeUtility.BmslnName = Path.GetFileNameWithoutExtension(SolutionManager.Instance.TitleCaption);
        }

        /////////////////////////////////////////////////////////////////////////////
        // ProcessCmdKey
        /////////////////////////////////////////////////////////////////////////////
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // ShortcutManager sees each key before the menus and the focused control. If it
            // returns true, the key is consumed and base handling is skipped.
            if (ShortcutManager.Instance.Process(keyData))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
		#endregion

        #region callback
        /// <summary>
        /// First pass of a close. Because is_true_close_ is false, the close is always cancelled
        /// here, and the real close happens later from the idle delegate.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (is_true_close_ == false)
            {
                e.Cancel = true;

                // 登録されたソリューションに対して操作編集内容の保存を行うか確認
                bool is_ok = true;
                // The prompt appears only for an unsaved solution. No quits without saving. Yes
                // always opens the Save As dialog, and cancelling that dialog keeps the window
                // open. Cancel keeps the window open.
                if (SolutionManager.Instance.IsDirty)
                {
                    switch (Fenvarex.Control.MessageBox.Show(MainFormString.SaveConfirmationMessage, MainFormString.ConfirmationMessage, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                    {
                        case DialogResult.No:
                            break;
                        case DialogResult.Yes:
                            if (!SaveAs())
                            {
                                is_ok = false;
                                break;
                            }
                            break;
                        case DialogResult.Cancel:
                            is_ok = false;
                            break;
                    }
                }

                if (is_ok)
                {
                    // Playback is stopped and the window hidden at once, so the user sees the
                    // close happen while the teardown waits for idle.
                    PlayManager.Instance.IsPlaying = false;
                    this.Visible = false;

                    EventHandler idle = null;
                    // On the next idle this delegate runs the application close step, sets the
                    // flag and calls Close again. This time FormClosing lets the close through
                    // because is_true_close_ is now true.
                    idle =
                        delegate
                        {
                            ApplicationManager.Instance.CloseForm();
                            is_true_close_ = true;
                            Close();
                        };
                    Application.Idle += idle;
                }
            }
        }

        /// <summary>
        /// Runs only after a close that was not cancelled. It saves the settings and notifies the
        /// solution manager that the application is ending.
        /// </summary>
        void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ApplicationSetting.Save();
            SolutionManager.Instance.OnTerminateApplication();
        }
        #endregion
        #region event
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The asset browser is given the window handle as a 32-bit value; 160 is passed
            // exactly as written.
            AssetBrowserDLL.AB_Initialize(this.Handle.ToInt32(), 160);
            
            ///////////////////////////////////////////////////////////////////
			// Accept arguments from the Bishamon service  
			///////////////////////////////////////////////////////////////////
           
            Whale whale = ApplicationManager.Instance.whale;
            // Without the start-up argument object, the requested database folder is null.
            string database_dir = whale == null ? null : whale.uii.database_dir;
            
			/// 指定されたソリューションデータベースをチェック
            string result = DatabaseManager.Instance.CheckAndCreateDatabaseDir(database_dir);
            
			/// ソリューションデータベースフォルダの指定が間違っている場合はアプリケーションのデフォルト設定
            if (string.IsNullOrEmpty(result))
            {
                ApplicationSetting.Load(null);
            }
            /// ソリューションデータベースフォルダを切替
            else
            {
                ApplicationSetting.Load(result);
                ApplicationSetting.Save();
                DatabaseManager.Instance.CreateAllDatabaseDirs();
            }
            DatabaseManager.Instance.Refresh();
        }
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The solution name comes from the start-up arguments; null or empty means no solution
            // is opened.
            string bmsln_filename = ApplicationManager.Instance.InputBmslnName;
            if (bmsln_filename != null && bmsln_filename != "")
            {
                // The window is painted before the load, and playback is reset to the start frame
                // so the new solution opens at its first frame.
                this.Refresh();
                PlayManager.Instance.CurrentFrame = PlayManager.Instance.StartFrame;
                cmd.run.SolutionManager.Load(bmsln_filename);
            }

            // Runs whether or not a solution was loaded, so the title and undo counters always
            // match the state after start-up.
            UpdateTitle();
        }

        private void MainMenu_File_Create_Click(object sender, EventArgs e)
        {
            // If the user cancels the save check, nothing happens. SaveSolution is the callback
            // used when the user chooses to save first.
            if (!SolutionManager.Instance.CheckAndSaveSolution(SaveSolution, MessageBoxButtons.YesNoCancel))
            {
                return;
            }
            cmd.run.SolutionManager.Initialize();
        }

        private void MainMenu_File_Open_Click(object sender, EventArgs e)
        {
            if (!SolutionManager.Instance.CheckAndSaveSolution(SaveSolution, MessageBoxButtons.YesNoCancel))
            {
                return;
            }

            // The last folder is kept only when it contains the database folder path as a
            // case-insensitive substring. For example, with database "C:\db", the folder
            // "C:\DB\fx" is kept and "D:\other" is replaced by "C:\db".
            string recent_dir = SolutionManager.Instance.MruList.RecentDirectory;
            if (recent_dir.IndexOf(DatabaseManager.Instance.DatabaseDir, 0, StringComparison.CurrentCultureIgnoreCase) < 0)
            {
                recent_dir = DatabaseManager.Instance.DatabaseDir;
            }
            this.SolutionOpenFileDialog.InitialDirectory = recent_dir;

            if (this.SolutionOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The frame is reset before loading, as at start-up and on drag and drop.
                PlayManager.Instance.CurrentFrame = PlayManager.Instance.StartFrame;
                cmd.run.SolutionManager.Load(this.SolutionOpenFileDialog.FileName);
            }
        }

        private void MainMenu_File_SaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void MainMenu_File_Save_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Returns true only when the dialog is confirmed and the save has run. The dialog starts
        /// in the current solution's folder with its current file name.
        /// </summary>
        private bool SaveAs()
        {
            this.SolutionSaveFileDialog.InitialDirectory = SolutionManager.Instance.CurrentSolutionDirectory;
            this.SolutionSaveFileDialog.FileName = SolutionManager.Instance.Filename;

            if (this.SolutionSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                cmd.run.SolutionManager.Save(this.SolutionSaveFileDialog.FileName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// If the solution has a name and the file exists, the user is asked before overwriting,
        /// and declining returns false. If the named file does not exist yet, it is saved without
        /// asking. An empty name falls through to SaveAs.
        /// </summary>
        bool Save()
        {
            if (!string.IsNullOrEmpty(SolutionManager.Instance.Filename))
            {
                if (File.Exists(SolutionManager.Instance.Filename))
                {
                    if (Fenvarex.Control.MessageBox.Show(SolutionManager.Instance.Filename + MainFormString.OverwriteConfirmationMessage, MainFormString.ConfirmationMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                }

                cmd.run.SolutionManager.Save(SolutionManager.Instance.Filename);
                return true;
            }
            return SaveAs();
        }

        /// <summary>
        /// Public wrapper around Save. It is passed as the save callback to CheckAndSaveSolution.
        /// </summary>
        public bool SaveSolution()
        {
            return Save();
        }

        private void MainMenu_File_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MainMenu_Edit_Undo_Click(object sender, EventArgs e)
        {
            cmd.run.UndoManager.Undo();
        }

        private void MainMenu_Edit_Redo_Click(object sender, EventArgs e)
        {
            cmd.run.UndoManager.Redo();
        }

        private void MainMenu_Edit_UndoBufferClear_Click(object sender, EventArgs e)
        {
            cmd.run.UndoManager.ClearBuffer();
        }

        private void MainMenu_Edit_DropDownOpened(object sender, EventArgs e)
        {
            // Enabled states are recomputed each time the menu opens. Clear stays enabled while
            // either buffer holds something; for example, an empty undo buffer with one redo entry
            // still allows Clear.
            this.MainMenu_Edit_Undo.Enabled = !UndoManager.Instance.IsEmptyUndoBuffer;
            this.MainMenu_Edit_Redo.Enabled = !UndoManager.Instance.IsEmptyRedoBuffer;
            this.MainMenu_Edit_UndoBufferClear.Enabled = !UndoManager.Instance.IsEmptyUndoBuffer || !UndoManager.Instance.IsEmptyRedoBuffer;
        }

        private void MainMenu_View_Inspector_Click(object sender, EventArgs e)
        {
            // Every click creates a new floating instance. Unlike ShowSingleInstance, no existing
            // window is reused.
            new InspectorViewForm().Show(this.DockPanel, DockState.Float);
        }

        private void MainMenu_View_PlayControl_Click(object sender, EventArgs e)
        {
            new PlayControlViewForm().Show(this.DockPanel, DockState.Float);
        }

        private void MainMenu_View_Net_Click(object sender, EventArgs e)
        {
            new NetViewForm().Show(this.DockPanel, DockState.Float);
        }


        private void MainMenu_View_Database_Click(object sender, EventArgs e)
        {
            new DatabaseViewForm().Show(this.DockPanel, DockState.Float);
        }

        private void MainMenu_View_CommandHistory_Click(object sender, EventArgs e)
        {
            ShowSingleInstance(CommandHistoryForm.Instance);
        }

        /// <summary>
        /// Single-instance forms use Show without a dock state, so they keep wherever they are
        /// already docked. One that a layout switch took off the panel has no place to return to,
        /// and opens floating as the other views do.
        /// </summary>
        private void ShowSingleInstance(DockContent form)
        {
            if (form.DockPanel == null)
                form.Show(this.DockPanel, DockState.Float);
            else
                form.Show(this.DockPanel);
        }

        /// <summary>
        /// Only FileNotFoundException is reported here; any other exception from creating or
        /// showing the view propagates.
        /// </summary>
        private void MainMenu_View_Texgen_Click(object sender, EventArgs e)
        {
            try
            {
                new TexgenViewForm().Show(this.DockPanel, DockState.Float);
            }
            catch(FileNotFoundException exp)
            {
                MessageBox.Show(exp.Message, "BISHAMON Texgen Load Error");
            }
           
            return;
        }

        private void MainMenu_View_Debug_Click(object sender, EventArgs e)
        {
            ShowSingleInstance(DebugForm.Instance);
        }

        private void MainMenu_View_SchematicView_Click(object sender, EventArgs e)
        {
            // The schematic and timeline views come from their own CreateInstance factories and
            // are shown floating on the dock panel.
            SchematicViewForm
                .CreateInstance()
                .Show(this.DockPanel, DockState.Float);
        }

        #region property
        //----------------------------------------------
        // GUIControlForm
        //----------------------------------------------
        Dictionary<string, Form> m_GUIControlForms = new Dictionary<string, Form>();
        #endregion
        #region event
        /// <summary>
        /// Plugin windows are tracked in m_GUIControlForms by plugin ID, so clicking again while a
        /// window is open does nothing. The form's outer size adds two frame borders to the
        /// control's width, and two borders plus the caption to its height. For example, a 300x200
        /// control with 4-pixel borders and an 18-pixel caption gives a 308x226 form.
        /// </summary>
        private void MainMenu_GUIControl_Item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            IGUIControlPlugin plugin = item.Tag as IGUIControlPlugin;
            if (!m_GUIControlForms.ContainsKey(plugin.ID))
            {
                plugin.PluginParameter = GUIControlPluginParameter.Instance;
                // The control's Tag holds the plugin, which is how GUIControl_ParameterChange
                // finds the plugin again from the form's child controls.
                plugin.Control.Tag = plugin;
                plugin.Control.Enabled = true;
                plugin.Control.Visible = true;
                Form form = new Form();
                try
                {
                    form.Tag = plugin.ID;
                    form.Text = plugin.DisplayName;
                    form.Size = 
                        new Size(
                            plugin.Control.Size.Width + SystemInformation.FrameBorderSize.Width * 2,
                            plugin.Control.Size.Height + SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight
                        );
                    form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                    form.StartPosition = FormStartPosition.CenterScreen;
					// Clearing Controls before the form is disposed detaches the plugin's control,
					// so it is not disposed along with the form and can be shown again. Removing
					// the ID lets the next click open a new window.
					form.FormClosing += delegate(object snd, FormClosingEventArgs ev)
					{
						Form f = snd as Form;
						f.Controls.Clear();
						m_GUIControlForms.Remove(f.Tag as string);
					};
                    form.Controls.Add(plugin.Control);
                    form.Show(this);
                    plugin.OnShow();
                }
				catch
				{
				}
                // This line is reached even when setup threw and the exception was ignored, so the
                // ID is recorded either way.
                m_GUIControlForms[plugin.ID] = form;
            }
        }
		/// <summary>
		/// Notifies every open plugin window by reading the plugin from each child control's Tag.
		/// Exceptions are caught per control, so one failing plugin does not stop the others.
		/// </summary>
		public void GUIControl_ParameterChange()
		{
			foreach (KeyValuePair<string, Form> pair in m_GUIControlForms)
			{
				for (int i = 0; i < pair.Value.Controls.Count; ++i)
				{
					try
					{
						IGUIControlPlugin plugin = pair.Value.Controls[i].Tag as IGUIControlPlugin;
						plugin.OnParameterChange();
					}
					catch
					{
					}
				}
			}
		}

        private void MainMenu_View_SceneView_Click(object sender, EventArgs e)
        {
            // The plugin in Tag is used only to reject a missing value; the new view is created
            // with an empty parameter dictionary.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ISceneViewPlugin plugin = item.Tag as ISceneViewPlugin;

            if (plugin == null)
                return;

            // シーンの生成
            SceneViewForm form = SceneViewForm.CreateInstance(new Dictionary<string, string>() ) ;
            // A null result from CreateInstance is reported with the resource warning message
            // instead of opening a view.
            if (form != null)
                form.Show(this.DockPanel, DockState.Float);
            else
                System.Windows.Forms.MessageBox.Show(Fenvarex.BM.IdeCore.Resources.SceneViewString.MSG_SceneViewOnce, "WARNING", MessageBoxButtons.OK) ;
        }

        private void MainMenu_View_RenderView_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ISceneViewPlugin plugin = item.Tag as ISceneViewPlugin;

            if (plugin == null)
                return;

            // レンダービューの生成
            RenderViewForm form = RenderViewForm.CreateInstance(new Dictionary<string, string>());
            if (form != null)
                form.Show(this.DockPanel, DockState.Float);
            else
                System.Windows.Forms.MessageBox.Show(Fenvarex.BM.IdeCore.Resources.SceneViewString.MSG_SceneViewOnce, "WARNING", MessageBoxButtons.OK);
        }

        private void MainMenu_View_TimelineView_Click(object sender, EventArgs e)
        {
            TimelineViewForm.CreateInstance().Show(this.DockPanel, DockState.Float);
        }

        private void MainMenu_Setting_Setting_Click(object sender, EventArgs e)
        {
            // Settings are written after the dialog returns, whatever the user chose in it.
            ApplicationManager.Instance.ProcessSettingtForm();
            ApplicationSetting.Save();
        }

        private void MainMenu_Setting_DatabaseAssignment_Click(object sender, EventArgs e)
        {
            DatabaseManager.Instance.ProcessAssignmentForm();

            ApplicationSetting.Save();
        }

        private void MainMenu_Setting_DatabaseRefresh_Click(object sender, EventArgs e)
        {
            // テンポラリデータの削除
            SolutionManager.Instance.DeleteTempfileFromDir(DatabaseManager.Instance.IdeWorkModelDatabaseDir, 0, true);
            DatabaseManager.Instance.Refresh();
        }

        private void MainMenu_Help_About_Click(object sender, EventArgs e)
        {
            ShowSingleInstance(AboutForm.Instance);
        }

        private void MainMenu_Help_OnlineManual_Click(object sender, EventArgs e)
        {
            ApplicationManager.Instance.ShowManual();
        }

        #endregion

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only the first dropped path is checked. Copy is offered only when that path is a
            // solution file name, and any other data format is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                e.Effect = SolutionManager.Instance.IsSolutionFilename(paths[0]) ? DragDropEffects.Copy : DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // Uses the same save check as Open. Only the first dropped path is loaded, and any
            // other dropped files are ignored.
            if (!SolutionManager.Instance.CheckAndSaveSolution(SaveSolution, MessageBoxButtons.YesNoCancel))
            {
                return;
            }

            string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            PlayManager.Instance.CurrentFrame = PlayManager.Instance.StartFrame;
            cmd.run.SolutionManager.Load(paths[0]);
        }


        #region método
        private void InitializeViewerControler()
        {
        }
        #endregion

        private void ViewerExecuteButton_Click(object sender, EventArgs e)
        {
        }

        private void ViewerSendButton_Click(object sender, EventArgs e)
        {
           
        }


        #endregion

        private void MainMenu_File_Click(object sender, EventArgs e)
        {
           
        }

        private void MainMenu_Solution_Setting_Click(object sender, EventArgs e)
        {
            ApplicationManager.Instance.ProcessSolutionSettingtForm();
        }

        private void CustomColorEdit_MenuItem_Click(object sender, EventArgs e)
        {
            new CustomColorEditor().ShowDialog();

            ApplicationSetting.SaveCustomColor();
        }

        private void ImportCameraMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationManager.Instance.CameraAnimationManager.OpenDialog();
        }

        private void MainMenu_Help_License_Click(object sender, EventArgs e)
        {
            LicenseForm form = new LicenseForm();
            form.ShowDialog();
        }

        private void MeinMenu_Help_Report_Click(object sender, EventArgs e)
        {
            ReportForm form = new ReportForm();
            form.ShowDialog();
        }

        private void ConvertMenuItem_Click(object sender, EventArgs e)
        {
            // Playback is stopped before the conversion dialog opens modally over the dock panel.
            PlayManager.Instance.IsPlaying = false;
            ConvertForm form = new ConvertForm();
            form.ShowDialog(DockPanel);
        }

        private void Convert_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs a conversion without showing the dialog by calling the form's load and convert
            // handlers directly, in that order.
            PlayManager.Instance.IsPlaying = false;
            ConvertForm form = new ConvertForm();
            form.ConvertForm_Load(sender, e);
            form.Button_Convert_Click(sender, e);
        }

        private void MainMenu_Help_SupportBBS_Click(object sender, EventArgs e)
        {
            // ShowSupportBBS lets a launch failure (no browser) through: it is reported as ShowManual does.
            try
            {
                ApplicationManager.Instance.ShowSupportBBS();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
            }
        }

        #region Delegate
        private void MainMenu_File_ExportToFolder_Click(object sender, EventArgs e)
        {
            // Uses OK and Cancel buttons. Cancelling shows an information message and stops the
            // export.
            if ( !SolutionManager.Instance.CheckAndSaveSolution( SaveSolution, MessageBoxButtons.OKCancel ) )
            {
                System.Windows.Forms.MessageBox.Show("Export is canceled.", "Bishamon Info");
                return;
            }
            using (ExportForm form = new ExportForm())
            {
                form.StartPosition = FormStartPosition.CenterParent;

                if( form.ShowDialog() == DialogResult.OK )
                {
                    List<string> exported_files = new List<string>();
                    // The export fills exported_files, which is then listed one per line, each
                    // starting with "- ".
                    SolutionManager.Instance.ExportToFoleder(form.ExportPath, form.ExcludeHeddenEmmiter, exported_files);

                    string diag_files = string.Empty;
                    foreach (string file in exported_files)
                    {
                        diag_files += string.Concat("- ", file, "\n");
                    }
                    MessageBox.Show("Exported files\n" + diag_files, "Export Files", MessageBoxButtons.OK);
                }
            }
        }
        #endregion
        #region private
        private void MainMenu_Setting_Plugin_Click(object sender, EventArgs e)
        {
            using (PluginSettingForm form = new PluginSettingForm())
            {
                form.ShowDialog();
            }
        }

        private void cameraSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Camera settings are edited for the first scene view only; with no scene views,
            // nothing opens. Settings are saved after the dialog closes.
            if( ApplicationManager.Instance.SceneViews.Count  > 0 ) 
            {
                using (CameraSettingForm form = new CameraSettingForm(ApplicationManager.Instance.SceneViews[0]))
                {
                    form.ShowDialog(this);
                    ApplicationSetting.Save();
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer component container; Dispose disposes it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private OpenFileDialog SolutionOpenFileDialog;
        private SaveFileDialog SolutionSaveFileDialog;
        private ToolStripMenuItem MainMenu_GUIControl;
        private ToolStripMenuItem MainMenu_File;
        private ToolStripMenuItem MainMenu_File_Open;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem MainMenu_File_Save;
        private ToolStripMenuItem MainMenu_File_SaveAs;
        private ToolStripMenuItem MainMenu_File_MRU;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem MainMenu_File_Exit;
        private ToolStripMenuItem MainMenu_View;
        private ToolStripMenuItem MainMenu_View_Inspector;
        private ToolStripMenuItem MainMenu_View_PlayControl;
        private ToolStripMenuItem MainMenu_View_Debug;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem MainMenu_View_SceneView;
        private ToolStripMenuItem MainMenu_View_RenderView;
        private ToolStripMenuItem MainMenu_View_SchematicView;
        private ToolStripMenuItem MainMenu_View_TimelineView;
        private ToolStripMenuItem MainMenu_Help;
        private ToolStripMenuItem MainMenu_Help_About;
        private MainFormLayoutComboBox LayoutComboBox;
        private ToolStripMenuItem MainMenu_View_Net;
        private StatusStrip StatusStrip;
        private ToolStrip MainToolStrip;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton LayoutLockButton;
        /// <summary>
        /// Internal so that other classes in the assembly can dock their windows on this panel.
        /// </summary>
        internal WeifenLuo.WinFormsUI.Docking.DockPanel DockPanel;
        internal ToolStripStatusLabel StatusMessageLabel;
        private ToolStripMenuItem MainMenu_Setting;
        private ToolStripMenuItem MainMenu_Setting_DatabaseAssignment;
        private ToolStripMenuItem MainMenu_Edit;
        private ToolStripMenuItem MainMenu_Edit_Redo;
        private ToolStripMenuItem MainMenu_Edit_Undo;
        private ToolStripMenuItem MainMenu_Edit_UndoBufferClear;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem MainMenu_File_Create;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripStatusLabel StatusUndoLabel;
        private ToolStripStatusLabel StatusRedoLabel;
        internal ToolStripStatusLabel StatusFillLabel;
        private ToolStripMenuItem MainMenu_View_CommandHistory;
        private ToolStripMenuItem MainMenu_Setting_Setting;
        private ToolStripMenuItem MainMenu_Help_OnlineManual;
        private ToolStripMenuItem MainMenu_View_Texgen;
        private ToolStripMenuItem MainMenu_View_Database;
        private ToolStripSeparator MainMenu_View_DebugStrip;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem MainMenu_Setting_DatabaseRefresh;
        private ToolStripMenuItem MainMenu_Solution_Setting;
        private ToolStripMenuItem CustomColorEdit_MenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ImportCameraMenuItem;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem MainMenu_Help_License;
        private ToolStripMenuItem ConvertMenuItem;
        private ToolStripMenuItem ConvertSetting_ToolStripMenuItem;
        private ToolStripMenuItem Convert_ToolStripMenuItem;
        private ToolStripMenuItem MainMenu_Help_SupportBBS;
        private ToolStripMenuItem MainMenu_File_Export;
        private ToolStripMenuItem MainMenu_File_ExportToFolder;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private ToolStripMenuItem MainMenu_Setting_Plugin;
        private ToolStripMenuItem cameraSettingToolStripMenuItem;
        private ToolStripSeparator MainMenu_Help_Separator1;
        private ToolStripMenuItem MainMenu_Help_Report;
        private ToolStripSeparator MainMenu_Help_Separator2;

        /// <summary>
        /// Designer-built layout. The View menu gets no items here, because the constructor fills
        /// it. The Scene View and Render View parents have no Click handler; their plugin sub-items
        /// carry the handlers. AllowDrop is what enables the DragEnter and DragDrop handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.BottomToolStripPanel = new ToolStripPanel();
            this.TopToolStripPanel = new ToolStripPanel();
            this.RightToolStripPanel = new ToolStripPanel();
            this.LeftToolStripPanel = new ToolStripPanel();
            this.ContentPanel = new ToolStripContentPanel();
            this.DockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.SolutionOpenFileDialog = new OpenFileDialog();
            this.SolutionSaveFileDialog = new SaveFileDialog();
            this.MainToolStrip = new ToolStrip();
            this.MainMenu_File = new ToolStripMenuItem();
            this.MainMenu_File_Create = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripSeparator();
            this.MainMenu_File_Open = new ToolStripMenuItem();
            this.MainMenu_File_MRU = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.MainMenu_File_Save = new ToolStripMenuItem();
            this.MainMenu_File_SaveAs = new ToolStripMenuItem();
            this.MainMenu_File_Export = new ToolStripMenuItem();
            this.MainMenu_File_ExportToFolder = new ToolStripMenuItem();
            this.ConvertMenuItem = new ToolStripMenuItem();
            this.ConvertSetting_ToolStripMenuItem = new ToolStripMenuItem();
            this.Convert_ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.ImportCameraMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.MainMenu_File_Exit = new ToolStripMenuItem();
            this.MainMenu_Edit = new ToolStripMenuItem();
            this.MainMenu_Edit_Undo = new ToolStripMenuItem();
            this.MainMenu_Edit_Redo = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.MainMenu_Edit_UndoBufferClear = new ToolStripMenuItem();
            this.MainMenu_View = new ToolStripMenuItem();
            this.MainMenu_Setting = new ToolStripMenuItem();
            this.MainMenu_Setting_Setting = new ToolStripMenuItem();
            this.cameraSettingToolStripMenuItem = new ToolStripMenuItem();
            this.MainMenu_Setting_Plugin = new ToolStripMenuItem();
            this.MainMenu_Solution_Setting = new ToolStripMenuItem();
            this.CustomColorEdit_MenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripSeparator();
            this.MainMenu_Setting_DatabaseAssignment = new ToolStripMenuItem();
            this.MainMenu_Setting_DatabaseRefresh = new ToolStripMenuItem();
            this.MainMenu_GUIControl = new ToolStripMenuItem();
            this.MainMenu_Help = new ToolStripMenuItem();
            this.MainMenu_Help_OnlineManual = new ToolStripMenuItem();
            this.MainMenu_Help_SupportBBS = new ToolStripMenuItem();
            this.MainMenu_Help_License = new ToolStripMenuItem();
            this.MainMenu_Help_Separator1 = new ToolStripSeparator();
            this.MainMenu_Help_Report = new ToolStripMenuItem();
            this.MainMenu_Help_Separator2 = new ToolStripSeparator();
            this.MainMenu_Help_About = new ToolStripMenuItem();
            this.LayoutComboBox = new MainFormLayoutComboBox();
            this.LayoutLockButton = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MainMenu_View_Inspector = new ToolStripMenuItem();
            this.MainMenu_View_PlayControl = new ToolStripMenuItem();
            this.MainMenu_View_Net = new ToolStripMenuItem();
            this.MainMenu_View_CommandHistory = new ToolStripMenuItem();
            this.MainMenu_View_Texgen = new ToolStripMenuItem();
            this.MainMenu_View_Database = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.MainMenu_View_SceneView = new ToolStripMenuItem();
            this.MainMenu_View_RenderView = new ToolStripMenuItem();
            this.MainMenu_View_SchematicView = new ToolStripMenuItem();
            this.MainMenu_View_TimelineView = new ToolStripMenuItem();
            this.MainMenu_View_DebugStrip = new ToolStripSeparator();
            this.MainMenu_View_Debug = new ToolStripMenuItem();
            this.StatusStrip = new StatusStrip();
            this.StatusMessageLabel = new ToolStripStatusLabel();
            this.StatusFillLabel = new ToolStripStatusLabel();
            this.StatusUndoLabel = new ToolStripStatusLabel();
            this.StatusRedoLabel = new ToolStripStatusLabel();
            this.openFileDialog1 = new OpenFileDialog();
            this.MainToolStrip.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // DockPanel
            // 
            resources.ApplyResources(this.DockPanel, "DockPanel");
            this.DockPanel.ActiveAutoHideContent = null;
            this.DockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            this.DockPanel.Name = "DockPanel";
            this.DockPanel.Theme = new WeifenLuo.WinFormsUI.Docking.PlainDockTheme();
            // 
            // SolutionOpenFileDialog
            // 
            resources.ApplyResources(this.SolutionOpenFileDialog, "SolutionOpenFileDialog");
            // 
            // SolutionSaveFileDialog
            // 
            resources.ApplyResources(this.SolutionSaveFileDialog, "SolutionSaveFileDialog");
            // 
            // MainToolStrip
            // 
            resources.ApplyResources(this.MainToolStrip, "MainToolStrip");
            this.MainToolStrip.BackColor = SystemColors.Control;
            this.MainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.MainToolStrip.Items.AddRange(new ToolStripItem[] {
                this.MainMenu_File,
                this.MainMenu_Edit,
                this.MainMenu_View,
                this.MainMenu_Setting,
                this.MainMenu_GUIControl,
                this.MainMenu_Help,
                this.LayoutComboBox,
                this.LayoutLockButton,
                this.toolStripLabel1,
                this.toolStripSeparator1});
            this.MainToolStrip.Name = "MainToolStrip";
            // 
            // MainMenu_File
            // 
            resources.ApplyResources(this.MainMenu_File, "MainMenu_File");
            this.MainMenu_File.DropDownItems.AddRange(new ToolStripItem[] {
                this.MainMenu_File_Create,
                this.toolStripMenuItem6,
                this.MainMenu_File_Open,
                this.MainMenu_File_MRU,
                this.toolStripMenuItem5,
                this.MainMenu_File_Save,
                this.MainMenu_File_SaveAs,
                this.MainMenu_File_Export,
                this.ConvertMenuItem,
                this.toolStripSeparator3,
                this.ImportCameraMenuItem,
                this.toolStripMenuItem1,
                this.MainMenu_File_Exit});
            this.MainMenu_File.Name = "MainMenu_File";
            this.MainMenu_File.Click += new EventHandler(this.MainMenu_File_Click);
            // 
            // MainMenu_File_Create
            // 
            resources.ApplyResources(this.MainMenu_File_Create, "MainMenu_File_Create");
            this.MainMenu_File_Create.Name = "MainMenu_File_Create";
            this.MainMenu_File_Create.Click += new EventHandler(this.MainMenu_File_Create_Click);
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // MainMenu_File_Open
            // 
            resources.ApplyResources(this.MainMenu_File_Open, "MainMenu_File_Open");
            this.MainMenu_File_Open.Name = "MainMenu_File_Open";
            this.MainMenu_File_Open.Click += new EventHandler(this.MainMenu_File_Open_Click);
            // 
            // MainMenu_File_MRU
            // 
            resources.ApplyResources(this.MainMenu_File_MRU, "MainMenu_File_MRU");
            this.MainMenu_File_MRU.Name = "MainMenu_File_MRU";
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // MainMenu_File_Save
            // 
            resources.ApplyResources(this.MainMenu_File_Save, "MainMenu_File_Save");
            this.MainMenu_File_Save.Name = "MainMenu_File_Save";
            this.MainMenu_File_Save.Click += new EventHandler(this.MainMenu_File_Save_Click);
            // 
            // MainMenu_File_SaveAs
            // 
            resources.ApplyResources(this.MainMenu_File_SaveAs, "MainMenu_File_SaveAs");
            this.MainMenu_File_SaveAs.Name = "MainMenu_File_SaveAs";
            this.MainMenu_File_SaveAs.Click += new EventHandler(this.MainMenu_File_SaveAs_Click);
            // 
            // MainMenu_File_Export
            // 
            resources.ApplyResources(this.MainMenu_File_Export, "MainMenu_File_Export");
            this.MainMenu_File_Export.DropDownItems.AddRange(new ToolStripItem[] {
                this.MainMenu_File_ExportToFolder});
            this.MainMenu_File_Export.Name = "MainMenu_File_Export";
            // 
            // MainMenu_File_ExportToFolder
            // 
            resources.ApplyResources(this.MainMenu_File_ExportToFolder, "MainMenu_File_ExportToFolder");
            this.MainMenu_File_ExportToFolder.Name = "MainMenu_File_ExportToFolder";
            this.MainMenu_File_ExportToFolder.Click += new EventHandler(this.MainMenu_File_ExportToFolder_Click);
            // 
            // ConvertMenuItem
            // 
            resources.ApplyResources(this.ConvertMenuItem, "ConvertMenuItem");
            this.ConvertMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.ConvertSetting_ToolStripMenuItem,
                this.Convert_ToolStripMenuItem});
            this.ConvertMenuItem.Name = "ConvertMenuItem";
            // 
            // ConvertSetting_ToolStripMenuItem
            // 
            resources.ApplyResources(this.ConvertSetting_ToolStripMenuItem, "ConvertSetting_ToolStripMenuItem");
            this.ConvertSetting_ToolStripMenuItem.Name = "ConvertSetting_ToolStripMenuItem";
            this.ConvertSetting_ToolStripMenuItem.Click += new EventHandler(this.ConvertMenuItem_Click);
            // 
            // Convert_ToolStripMenuItem
            // 
            resources.ApplyResources(this.Convert_ToolStripMenuItem, "Convert_ToolStripMenuItem");
            this.Convert_ToolStripMenuItem.Name = "Convert_ToolStripMenuItem";
            this.Convert_ToolStripMenuItem.Click += new EventHandler(this.Convert_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // ImportCameraMenuItem
            // 
            resources.ApplyResources(this.ImportCameraMenuItem, "ImportCameraMenuItem");
            this.ImportCameraMenuItem.Name = "ImportCameraMenuItem";
            this.ImportCameraMenuItem.Click += new EventHandler(this.ImportCameraMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // MainMenu_File_Exit
            // 
            resources.ApplyResources(this.MainMenu_File_Exit, "MainMenu_File_Exit");
            this.MainMenu_File_Exit.Name = "MainMenu_File_Exit";
            this.MainMenu_File_Exit.Click += new EventHandler(this.MainMenu_File_Exit_Click);
            // 
            // MainMenu_Edit
            // 
            resources.ApplyResources(this.MainMenu_Edit, "MainMenu_Edit");
            this.MainMenu_Edit.DropDownItems.AddRange(new ToolStripItem[] {
                this.MainMenu_Edit_Undo,
                this.MainMenu_Edit_Redo,
                this.toolStripMenuItem3,
                this.MainMenu_Edit_UndoBufferClear});
            this.MainMenu_Edit.Name = "MainMenu_Edit";
            this.MainMenu_Edit.DropDownOpened += new EventHandler(this.MainMenu_Edit_DropDownOpened);
            // 
            // MainMenu_Edit_Undo
            // 
            resources.ApplyResources(this.MainMenu_Edit_Undo, "MainMenu_Edit_Undo");
            this.MainMenu_Edit_Undo.Image = Properties.Resources.commandhistory_undo;
            this.MainMenu_Edit_Undo.Name = "MainMenu_Edit_Undo";
            this.MainMenu_Edit_Undo.Click += new EventHandler(this.MainMenu_Edit_Undo_Click);
            // 
            // MainMenu_Edit_Redo
            // 
            resources.ApplyResources(this.MainMenu_Edit_Redo, "MainMenu_Edit_Redo");
            this.MainMenu_Edit_Redo.Image = Properties.Resources.commandhistory_redo;
            this.MainMenu_Edit_Redo.Name = "MainMenu_Edit_Redo";
            this.MainMenu_Edit_Redo.Click += new EventHandler(this.MainMenu_Edit_Redo_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // MainMenu_Edit_UndoBufferClear
            // 
            resources.ApplyResources(this.MainMenu_Edit_UndoBufferClear, "MainMenu_Edit_UndoBufferClear");
            this.MainMenu_Edit_UndoBufferClear.Image = Properties.Resources.commandhistory_bufferclear;
            this.MainMenu_Edit_UndoBufferClear.Name = "MainMenu_Edit_UndoBufferClear";
            this.MainMenu_Edit_UndoBufferClear.Click += new EventHandler(this.MainMenu_Edit_UndoBufferClear_Click);
            // 
            // MainMenu_View
            // 
            resources.ApplyResources(this.MainMenu_View, "MainMenu_View");
            this.MainMenu_View.Name = "MainMenu_View";
            // 
            // MainMenu_Setting
            // 
            resources.ApplyResources(this.MainMenu_Setting, "MainMenu_Setting");
            this.MainMenu_Setting.DropDownItems.AddRange(new ToolStripItem[] {
                this.MainMenu_Setting_Setting,
                this.cameraSettingToolStripMenuItem,
                this.MainMenu_Setting_Plugin,
                this.MainMenu_Solution_Setting,
                this.CustomColorEdit_MenuItem,
                this.toolStripMenuItem7,
                this.MainMenu_Setting_DatabaseAssignment,
                this.MainMenu_Setting_DatabaseRefresh});
            this.MainMenu_Setting.Name = "MainMenu_Setting";
            // 
            // MainMenu_Setting_Setting
            // 
            resources.ApplyResources(this.MainMenu_Setting_Setting, "MainMenu_Setting_Setting");
            this.MainMenu_Setting_Setting.Name = "MainMenu_Setting_Setting";
            this.MainMenu_Setting_Setting.Click += new EventHandler(this.MainMenu_Setting_Setting_Click);
            // 
            // cameraSettingToolStripMenuItem
            // 
            resources.ApplyResources(this.cameraSettingToolStripMenuItem, "cameraSettingToolStripMenuItem");
            this.cameraSettingToolStripMenuItem.Name = "cameraSettingToolStripMenuItem";
            this.cameraSettingToolStripMenuItem.Click += new EventHandler(this.cameraSettingToolStripMenuItem_Click);
            // 
            // MainMenu_Setting_Plugin
            // 
            resources.ApplyResources(this.MainMenu_Setting_Plugin, "MainMenu_Setting_Plugin");
            this.MainMenu_Setting_Plugin.Name = "MainMenu_Setting_Plugin";
            this.MainMenu_Setting_Plugin.Click += new EventHandler(this.MainMenu_Setting_Plugin_Click);
            // 
            // MainMenu_Solution_Setting
            // 
            resources.ApplyResources(this.MainMenu_Solution_Setting, "MainMenu_Solution_Setting");
            this.MainMenu_Solution_Setting.Name = "MainMenu_Solution_Setting";
            this.MainMenu_Solution_Setting.Click += new EventHandler(this.MainMenu_Solution_Setting_Click);
            // 
            // CustomColorEdit_MenuItem
            // 
            resources.ApplyResources(this.CustomColorEdit_MenuItem, "CustomColorEdit_MenuItem");
            this.CustomColorEdit_MenuItem.Name = "CustomColorEdit_MenuItem";
            this.CustomColorEdit_MenuItem.Click += new EventHandler(this.CustomColorEdit_MenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // MainMenu_Setting_DatabaseAssignment
            // 
            resources.ApplyResources(this.MainMenu_Setting_DatabaseAssignment, "MainMenu_Setting_DatabaseAssignment");
            this.MainMenu_Setting_DatabaseAssignment.Name = "MainMenu_Setting_DatabaseAssignment";
            this.MainMenu_Setting_DatabaseAssignment.Click += new EventHandler(this.MainMenu_Setting_DatabaseAssignment_Click);
            // 
            // MainMenu_Setting_DatabaseRefresh
            // 
            resources.ApplyResources(this.MainMenu_Setting_DatabaseRefresh, "MainMenu_Setting_DatabaseRefresh");
            this.MainMenu_Setting_DatabaseRefresh.Name = "MainMenu_Setting_DatabaseRefresh";
            this.MainMenu_Setting_DatabaseRefresh.Click += new EventHandler(this.MainMenu_Setting_DatabaseRefresh_Click);
            // 
            // MainMenu_GUIControl
            // 
            resources.ApplyResources(this.MainMenu_GUIControl, "MainMenu_GUIControl");
            this.MainMenu_GUIControl.Name = "MainMenu_GUIControl";
            // 
            // MainMenu_Help
            // 
            resources.ApplyResources(this.MainMenu_Help, "MainMenu_Help");
            this.MainMenu_Help.DropDownItems.AddRange(new ToolStripItem[] {
                this.MainMenu_Help_OnlineManual,
                this.MainMenu_Help_SupportBBS,
                this.MainMenu_Help_License,
                this.MainMenu_Help_Separator1,
                this.MainMenu_Help_Report,
                this.MainMenu_Help_Separator2,
                this.MainMenu_Help_About});
            this.MainMenu_Help.Name = "MainMenu_Help";
            // 
            // MainMenu_Help_OnlineManual
            // 
            resources.ApplyResources(this.MainMenu_Help_OnlineManual, "MainMenu_Help_OnlineManual");
            this.MainMenu_Help_OnlineManual.Name = "MainMenu_Help_OnlineManual";
            this.MainMenu_Help_OnlineManual.Click += new EventHandler(this.MainMenu_Help_OnlineManual_Click);
            // 
            // MainMenu_Help_SupportBBS
            // 
            resources.ApplyResources(this.MainMenu_Help_SupportBBS, "MainMenu_Help_SupportBBS");
            this.MainMenu_Help_SupportBBS.Name = "MainMenu_Help_SupportBBS";
            this.MainMenu_Help_SupportBBS.Click += new EventHandler(this.MainMenu_Help_SupportBBS_Click);
            // 
            // MainMenu_Help_License
            // 
            resources.ApplyResources(this.MainMenu_Help_License, "MainMenu_Help_License");
            this.MainMenu_Help_License.Name = "MainMenu_Help_License";
            this.MainMenu_Help_License.Click += new EventHandler(this.MainMenu_Help_License_Click);
            // 
            // MainMenu_Help_Separator1
            // 
            resources.ApplyResources(this.MainMenu_Help_Separator1, "MainMenu_Help_Separator1");
            this.MainMenu_Help_Separator1.Name = "MainMenu_Help_Separator1";
            // 
            // MainMenu_Help_Report
            // 
            resources.ApplyResources(this.MainMenu_Help_Report, "MainMenu_Help_Report");
            this.MainMenu_Help_Report.Name = "MainMenu_Help_Report";
            this.MainMenu_Help_Report.Click += new EventHandler(this.MeinMenu_Help_Report_Click);
            // 
            // MainMenu_Help_Separator2
            // 
            resources.ApplyResources(this.MainMenu_Help_Separator2, "MainMenu_Help_Separator2");
            this.MainMenu_Help_Separator2.Name = "MainMenu_Help_Separator2";
            // 
            // MainMenu_Help_About
            // 
            resources.ApplyResources(this.MainMenu_Help_About, "MainMenu_Help_About");
            this.MainMenu_Help_About.Image = Properties.Resources.AboutForm;
            this.MainMenu_Help_About.Name = "MainMenu_Help_About";
            this.MainMenu_Help_About.Click += new EventHandler(this.MainMenu_Help_About_Click);
            // 
            // LayoutComboBox
            // 
            resources.ApplyResources(this.LayoutComboBox, "LayoutComboBox");
            this.LayoutComboBox.Alignment = ToolStripItemAlignment.Right;
            this.LayoutComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LayoutComboBox.Items.AddRange(new object[] {
                resources.GetString("LayoutComboBox.Items"),
                resources.GetString("LayoutComboBox.Items1"),
                resources.GetString("LayoutComboBox.Items2"),
                resources.GetString("LayoutComboBox.Items3"),
                resources.GetString("LayoutComboBox.Items4"),
                resources.GetString("LayoutComboBox.Items5")});
            this.LayoutComboBox.LayoutName = "";
            this.LayoutComboBox.Name = "LayoutComboBox";
            // 
            // LayoutLockButton
            // 
            resources.ApplyResources(this.LayoutLockButton, "LayoutLockButton");
            this.LayoutLockButton.Alignment = ToolStripItemAlignment.Right;
            this.LayoutLockButton.CheckOnClick = true;
            this.LayoutLockButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.LayoutLockButton.Image = Properties.Resources.main_layoutlock;
            this.LayoutLockButton.Name = "LayoutLockButton";
            this.LayoutLockButton.CheckedChanged += new EventHandler(this.LayoutLockButton_CheckedChanged);
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // MainMenu_View_Inspector
            // 
            resources.ApplyResources(this.MainMenu_View_Inspector, "MainMenu_View_Inspector");
            this.MainMenu_View_Inspector.Image = Properties.Resources.InspectorViewForm;
            this.MainMenu_View_Inspector.Name = "MainMenu_View_Inspector";
            this.MainMenu_View_Inspector.Click += new EventHandler(this.MainMenu_View_Inspector_Click);
            // 
            // MainMenu_View_PlayControl
            // 
            resources.ApplyResources(this.MainMenu_View_PlayControl, "MainMenu_View_PlayControl");
            this.MainMenu_View_PlayControl.Image = Properties.Resources.PlaycontrolViewForm;
            this.MainMenu_View_PlayControl.Name = "MainMenu_View_PlayControl";
            this.MainMenu_View_PlayControl.Click += new EventHandler(this.MainMenu_View_PlayControl_Click);
            // 
            // MainMenu_View_Net
            // 
            resources.ApplyResources(this.MainMenu_View_Net, "MainMenu_View_Net");
            this.MainMenu_View_Net.Image = Properties.Resources.NetViewForm;
            this.MainMenu_View_Net.Name = "MainMenu_View_Net";
            this.MainMenu_View_Net.Click += new EventHandler(this.MainMenu_View_Net_Click);
            // 
            // MainMenu_View_CommandHistory
            // 
            resources.ApplyResources(this.MainMenu_View_CommandHistory, "MainMenu_View_CommandHistory");
            this.MainMenu_View_CommandHistory.Image = Properties.Resources.CommandhistoryViewForm;
            this.MainMenu_View_CommandHistory.Name = "MainMenu_View_CommandHistory";
            this.MainMenu_View_CommandHistory.Click += new EventHandler(this.MainMenu_View_CommandHistory_Click);
            // 
            // MainMenu_View_Texgen
            // 
            resources.ApplyResources(this.MainMenu_View_Texgen, "MainMenu_View_Texgen");
            this.MainMenu_View_Texgen.Image = Properties.Resources.TexgenViewForm;
            this.MainMenu_View_Texgen.Name = "MainMenu_View_Texgen";
            this.MainMenu_View_Texgen.Click += new EventHandler(this.MainMenu_View_Texgen_Click);
            // 
            // MainMenu_View_Database
            // 
            resources.ApplyResources(this.MainMenu_View_Database, "MainMenu_View_Database");
            this.MainMenu_View_Database.Image = Properties.Resources.DatabaseForm;
            this.MainMenu_View_Database.Name = "MainMenu_View_Database";
            this.MainMenu_View_Database.Click += new EventHandler(this.MainMenu_View_Database_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // MainMenu_View_SceneView
            // 
            resources.ApplyResources(this.MainMenu_View_SceneView, "MainMenu_View_SceneView");
            this.MainMenu_View_SceneView.Image = Properties.Resources.SceneViewForm;
            this.MainMenu_View_SceneView.Name = "MainMenu_View_SceneView";
            // 
            // MainMenu_View_RenderView
            // 
            resources.ApplyResources(this.MainMenu_View_RenderView, "MainMenu_View_RenderView");
            this.MainMenu_View_RenderView.Image = Properties.Resources.RenderViewForm;
            this.MainMenu_View_RenderView.Name = "MainMenu_View_RenderView";
            // 
            // MainMenu_View_SchematicView
            // 
            resources.ApplyResources(this.MainMenu_View_SchematicView, "MainMenu_View_SchematicView");
            this.MainMenu_View_SchematicView.Image = Properties.Resources.SchematicViewForm;
            this.MainMenu_View_SchematicView.Name = "MainMenu_View_SchematicView";
            this.MainMenu_View_SchematicView.Click += new EventHandler(this.MainMenu_View_SchematicView_Click);
            // 
            // MainMenu_View_TimelineView
            // 
            resources.ApplyResources(this.MainMenu_View_TimelineView, "MainMenu_View_TimelineView");
            this.MainMenu_View_TimelineView.Image = Properties.Resources.TimelineViewForm;
            this.MainMenu_View_TimelineView.Name = "MainMenu_View_TimelineView";
            this.MainMenu_View_TimelineView.Click += new EventHandler(this.MainMenu_View_TimelineView_Click);
            // 
            // MainMenu_View_DebugStrip
            // 
            resources.ApplyResources(this.MainMenu_View_DebugStrip, "MainMenu_View_DebugStrip");
            this.MainMenu_View_DebugStrip.Name = "MainMenu_View_DebugStrip";
            // 
            // MainMenu_View_Debug
            // 
            resources.ApplyResources(this.MainMenu_View_Debug, "MainMenu_View_Debug");
            this.MainMenu_View_Debug.Name = "MainMenu_View_Debug";
            this.MainMenu_View_Debug.Click += new EventHandler(this.MainMenu_View_Debug_Click);
            // 
            // StatusStrip
            // 
            resources.ApplyResources(this.StatusStrip, "StatusStrip");
            this.StatusStrip.Items.AddRange(new ToolStripItem[] {
                this.StatusMessageLabel,
                this.StatusFillLabel,
                this.StatusUndoLabel,
                this.StatusRedoLabel});
            this.StatusStrip.Name = "StatusStrip";
            // 
            // StatusMessageLabel
            // 
            resources.ApplyResources(this.StatusMessageLabel, "StatusMessageLabel");
            this.StatusMessageLabel.Name = "StatusMessageLabel";
            // 
            // StatusFillLabel
            // 
            resources.ApplyResources(this.StatusFillLabel, "StatusFillLabel");
            this.StatusFillLabel.Name = "StatusFillLabel";
            this.StatusFillLabel.Spring = true;
            // 
            // StatusUndoLabel
            // 
            resources.ApplyResources(this.StatusUndoLabel, "StatusUndoLabel");
            this.StatusUndoLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.StatusUndoLabel.BorderStyle = Border3DStyle.Etched;
            this.StatusUndoLabel.Name = "StatusUndoLabel";
            // 
            // StatusRedoLabel
            // 
            resources.ApplyResources(this.StatusRedoLabel, "StatusRedoLabel");
            this.StatusRedoLabel.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.StatusRedoLabel.BorderStyle = Border3DStyle.Etched;
            this.StatusRedoLabel.Name = "StatusRedoLabel";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.DockPanel);
            this.Controls.Add(this.MainToolStrip);
            this.Controls.Add(this.StatusStrip);
            this.Name = "MainForm";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new EventHandler(this.MainForm_Load);
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Persists the IDE's user preferences as XML files in a per-user local application data folder and
 * restores them at startup, together with the docking window layout. Save copies live state from
 * ApplicationManager, PlayManager, SolutionManager, DatabaseManager, LocalizationManager and
 * several forms into a Setting object and serialises it, then writes the dock layout and custom
 * colors. Load runs the reverse and falls back to hard-coded values or the embedded default layout
 * when files are missing. Both do nothing while ApplicationManager.Instance.MainForm is null,
 * whereas LoadLanguage needs no main form. Named layouts are kept as separate XML files in a
 * Layout subfolder and are saved, listed and applied by name.
 */
using System.Linq;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Has only static members; the nested Setting and HiddenSetting classes are the XML shapes of
    /// Setting.xml and HiddenSetting.xml.
    /// </summary>
    public class ApplicationSetting
    {
        /// <summary>
        /// Flat serialisable snapshot of preferences. XmlSerializer writes each public read/write
        /// property as an element named after it, so renaming a property makes older files leave
        /// that value at its constructor default.
        /// </summary>
        public class Setting
        {
            /// <summary>
            /// Stored in Setting.xml and handed to LocalizationManager by both LoadLanguage and
            /// Load; LoadLanguage also uses OSDefault when no file exists.
            /// </summary>
            public enum LanguageType
            {
                OSDefault,
                English,
                Japanese,
            }

            /// <summary>
            /// XmlSerializer calls this constructor before applying the elements it finds, so these
            /// values survive only for elements absent from the file: a Setting.xml with no
            /// GridCellSize element loads GridCellSize as 10. Properties not set here start at
            /// their type default (false, zero, null). Load applies different values when the file
            /// is missing altogether, e.g. NearClip 0.1, FarClip 10000 and Subdivision 20.
            /// </summary>
            public Setting()
            {
                Language = LanguageType.OSDefault;
                NearClip = 1.0M;
                FarClip = 1000.0M;
                FovY = 0.698131111111111M;
                IsOrtho = false;
                FogColorR = 1.0M;
                FogColorG = 1.0M;
                FogColorB = 1.0M;
                FogColorA = 1.0M;
                FogStart = 0.0M;
                FogEnd = 1.0M;
                ClearDepth = 1.0M;
                CacheClearOnSwitchDatabase = false;
                OnlinemanualUrlString = string.Empty;
                ViewSize = new System.Drawing.Size(400, 300);
                SaveType = 0;
                GridCellSize = 10M;
                Subdivision = 10;
                Convert_Target = 0;
                Convert_Platform = 0;
                Convert_CharCode = 0;
                Convert_Endian = 0;
            }

            public bool EnableDebug { get; set; }
            public System.Drawing.Point MainFormLocation { get; set; }
            public System.Drawing.Size MainFormSize { get; set; }
            public System.Windows.Forms.FormWindowState MainFormWindowState { get; set; }
            public string MainFormLayoutName { get; set; }
            public bool MainFormIsLayoutLock { get; set; }
            public int PlayManagerStartFrame { get; set; }
            public int PlayManagerEndFrame { get; set; }
            public int PlayManagerCurrentFrame { get; set; }
            public bool PlayManagerIsRepeat { get; set; }
            public decimal PlayManagerFramePerSecond { get; set; }
            /// <summary>
            /// Flattened form of PlayManager.StepFrame: Load turns true into RealFrame and false
            /// into FixedFrame.
            /// </summary>
            public bool PlayManagerIsRealFrame { get; set; }
            /// <summary>
            /// Exchanged by reference with SolutionManager's MRU list; stays null when the element
            /// is absent, since the constructor sets no list.
            /// </summary>
            public System.Collections.Generic.List<string> SolutionManagerMruList { get; set; }
            public string DatabaseDir { get; set; }
            /// <summary>
            /// When Load gets an override database, it inserts it at the front of this list and
            /// removes repeats.
            /// </summary>
            public System.Collections.Generic.List<string> DatabaseDirHistory { get; set; }
            public LanguageType Language { get; set; }
            public string M3dgConvExe { get; set; }
            public bool IsOrtho { get; set; }
            public decimal FovY { get; set; }
            public decimal NearClip { get; set; }
            public decimal FarClip { get; set; }
            /// <summary>
            /// The four fog components are stored separately; Load recombines them into one
            /// DecimalColor in A, R, G, B order.
            /// </summary>
            public decimal FogColorR { get; set; }
            public decimal FogColorG { get; set; }
            public decimal FogColorB { get; set; }
            public decimal FogColorA { get; set; }
            public decimal FogStart { get; set; }
            public decimal FogEnd { get; set; }
            public decimal ClearDepth { get; set; }
            public bool CacheClearOnSwitchDatabase { get; set; }
            public string OnlinemanualUrlString { get; set; }
            public System.Drawing.Point TimelineCurveEditTimelineCurveFormLocationPoint { get; set; }
            public bool IsTimelineKeyframeFrameDisplayed { get; set; }
            public bool IsTimelineKeyframeSnap { get; set; }
            public bool IsTimelineAutoExpantion { get; set; }
            public bool IsHorizonLayout { get; set; }
            public InspectorTextureEditForm.InspectorTextureEditFormSettingInfo InspectorTextureEditFormSetting { get; set; }
            public InspectorUserDataEditForm.InspectorUserDataEditFormSettingInfo InspectorUserDataEditFormSetting { get; set; }
            public System.Drawing.Size ViewSize { get; set; }
            public int SaveType { get; set; }
            public decimal GridCellSize { get; set; }
            /// <summary>
            /// Unsigned, so a negative value in the XML makes deserialisation throw, and Load then
            /// applies nothing from Setting.xml.
            /// </summary>
            public uint Subdivision { get; set; }
            public int Convert_Target { get; set; }
            public int Convert_Platform { get; set; }
            public int Convert_CharCode { get; set; }
            public int Convert_Endian { get; set; }
        }

        /// <summary>
        /// Per-channel color maximums passed to ApplicationManager. Load reads this file only when
        /// it exists; nothing in this class writes it.
        /// </summary>
        public class HiddenSetting
        {
            public HiddenSetting()
            {
                ColorMaximumR = 1.0M;
                ColorMaximumG = 1.0M;
                ColorMaximumB = 1.0M;
                ColorMaximumA = 1.0M;
            }

            public decimal ColorMaximumR { get; set; }
            public decimal ColorMaximumG { get; set; }
            public decimal ColorMaximumB { get; set; }
            public decimal ColorMaximumA { get; set; }
        }


        /// <summary>
        /// Builds the given special folder plus a fixed two-level subfolder and creates it if
        /// missing before returning, so reading any path property derived from it also creates the
        /// base folder.
        /// </summary>
        private static string GetPath(System.Environment.SpecialFolder folder)
        {
            string path = System.Environment.GetFolderPath(folder) + "\\Fenvarex\\" + "Fenvarex.Bm3.Ide";
            // The exists-then-create pair runs under a lock on the ApplicationSetting type object,
            // which serialises it with the other directory-creating getters in this class within
            // one process.
            lock (typeof(ApplicationSetting))
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
            }

            return path;
        }

        /// <summary>
        /// Non-roaming per-user location; recomputed and the folder re-checked on every access
        /// rather than cached.
        /// </summary>
        private static string BasesPath
        {
            get { return GetPath(System.Environment.SpecialFolder.LocalApplicationData); }
        }

        /// <summary>
        /// The file names below join with '/' onto a base built with '\\'; Windows path APIs accept
        /// both separators.
        /// </summary>
        private static string SettingXmlFilepath
        {
            get { return BasesPath + "/Setting.xml"; }
        }

        private static string MainFormDockPanelXmlFilepath
        {
            get { return BasesPath + "/MainForm.DockPanel.xml"; }
        }

        private static string HiddenSettingXmlFilepath
        {
            get { return BasesPath + "/HiddenSetting.xml"; }
        }

        private static string CustomColorXmlFilepath
        {
            get { return BasesPath + "/CustomColor.xml"; }
        }

        /// <summary>
        /// The same folder as BasesPath, so InitializeDefualtNode checks the base settings folder
        /// itself.
        /// </summary>
        private static string TemplateDirpath
        {
            get { return BasesPath; }
        }

        private static string DefaultNodeXmlpath
        {
            get { return BasesPath + "/DefaultNode.xml"; }
        }

        /// <summary>
        /// Holds one XML file per saved layout. SaveLayout, IsExistLayout, SetLayoutFromName and
        /// LayoutList all build file names as this folder + name + ".xml", so a layout name
        /// round-trips through them unchanged.
        /// </summary>
        private static string MainFormUserDockPanelXmlFileDir
        {
            get
            {
                string path = BasesPath + "\\Layout\\";
                lock (typeof(ApplicationSetting))
                {
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                }

                return path;
            }
        }

        /// <summary>
        /// Like the two working folders that follow, this is created under BasesPath on first read
        /// and returned with a trailing separator.
        /// </summary>
        public static string OverwriteSolutionDir
        {
            get
            {
                string path = BasesPath + "\\OverwriteSolution\\";
                lock (typeof(ApplicationSetting))
                {
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                }

                return path;
            }
        }

        public static string OnTerminateSolutionDir
        {
            get
            {
                string path = BasesPath + "\\OnTerminateSolution\\";
                lock (typeof(ApplicationSetting))
                {
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                }

                return path;
            }
        }

        public static string ViewerTempSolutionDir
        {
            get
            {
                string path = BasesPath + "\\ViewerTempSolutionDir\\";
                lock (typeof(ApplicationSetting))
                {
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                }

                return path;
            }
        }


        /// <summary>
        /// Unlike the other folders, rooted in the system temp folder instead of BasesPath.
        /// </summary>
        public static string ImageTempDir
        {
            get
            {
                string path = System.IO.Path.GetTempPath() + "\\Fenvarex\\" + "Bishamon\\" + "Images\\";
                lock (typeof(ApplicationSetting))
                {
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                }

                return path;
            }
        }

        /// <summary>
        /// Reads only Language from Setting.xml and pushes it to LocalizationManager. It never
        /// touches MainForm, so it works before the main form exists; a missing file gives
        /// OSDefault.
        /// </summary>
        public static void LoadLanguage()
        {
            if (System.IO.File.Exists(SettingXmlFilepath))
            {
                // FileShare.Read lets other readers open the same file while this stream is open.
                using (System.IO.FileStream fs = new System.IO.FileStream(SettingXmlFilepath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Setting));
                    Setting setting = (Setting)serializer.Deserialize(fs);

                    LocalizationManager.Instance.Language = setting.Language;
                }
            }
            else
            {
                LocalizationManager.Instance.Language = Setting.LanguageType.OSDefault;
            }
        }

        /// <summary>
        /// Restores persisted state in a fixed order: main settings, dock layout, hidden color
        /// maximums, custom colors, then the default node. A non-empty override_database replaces
        /// the saved database folder. The whole method does nothing while MainForm is null.
        /// </summary>
        public static void Load(string override_database = null)
        {
            if (ApplicationManager.Instance.MainForm != null)
            {
                // With the file present, values come only from the file; the hard-coded defaults
                // in the else branch are not applied first.
                if (System.IO.File.Exists(SettingXmlFilepath))
                {
                    // Any exception while reading or applying Setting.xml is swallowed.
                    // Assignments made before the failing one stay in effect, the rest keep their
                    // previous values, and loading continues with the layout.
                    try
                    {
                        using (System.IO.FileStream fs = new System.IO.FileStream(SettingXmlFilepath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        {
                            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Setting));
                            Setting setting = serializer.Deserialize(fs) as Setting;

                            ApplicationManager.Instance.MainForm.EnableDebug = setting.EnableDebug;
                            ApplicationManager.Instance.MainForm.Location = setting.MainFormLocation;
                            ApplicationManager.Instance.MainForm.Size = setting.MainFormSize;
                            ApplicationManager.Instance.MainForm.WindowState = setting.MainFormWindowState;
                            ApplicationManager.Instance.MainForm.LayoutName = setting.MainFormLayoutName;
                            ApplicationManager.Instance.MainForm.IsLayoutLock = setting.MainFormIsLayoutLock;
                            PlayManager.Instance.StartFrame = setting.PlayManagerStartFrame;
                            PlayManager.Instance.EndFrame = setting.PlayManagerEndFrame;
                            PlayManager.Instance.CurrentFrame = setting.PlayManagerCurrentFrame;
                            PlayManager.Instance.IsRepeat = setting.PlayManagerIsRepeat;
                            PlayManager.Instance.FramePerSecond = setting.PlayManagerFramePerSecond;
                            // Reverses Save's flattening of the step mode into a bool.
                            PlayManager.Instance.StepFrame = setting.PlayManagerIsRealFrame ? PlayManager.StepFrameType.RealFrame : PlayManager.StepFrameType.FixedFrame;

                            SolutionManager.Instance.MruList.FilenameList = setting.SolutionManagerMruList;
                            // Without an override, the saved folder and history are used as they
                            // are.
                            if (System.String.IsNullOrEmpty(override_database))
                            {
                                DatabaseManager.Instance.DatabaseDir = setting.DatabaseDir;
                                DatabaseManager.Instance.DatabaseDirHistory = setting.DatabaseDirHistory;
                            }
                            else
                            {
                                DatabaseManager.Instance.DatabaseDir = override_database;
                                // Puts the override first and drops repeats, keeping first
                                // occurrences: history [A, B] with override B becomes [B, A, B],
                                // then [B, A], so the override sits at the front exactly once.
                                System.Collections.Generic.List<string> tmp_list = setting.DatabaseDirHistory;
                                tmp_list.Insert(0, override_database);
                                DatabaseManager.Instance.DatabaseDirHistory = tmp_list.Distinct().ToList();
                            }

                            // メインメニュー設定
                            ApplicationManager.Instance.M3dgConvExe = setting.M3dgConvExe;
                            ApplicationManager.Instance.NearClip = setting.NearClip;
                            ApplicationManager.Instance.FarClip = setting.FarClip;
                            ApplicationManager.Instance.FovY = setting.FovY;
                            ApplicationManager.Instance.IsOrtho = setting.IsOrtho;
                            // DecimalColor takes alpha first here; Save reads the components back
                            // by name.
                            ApplicationManager.Instance.FogColor = new Fenvarex.Control.DecimalColor(setting.FogColorA, setting.FogColorR, setting.FogColorG, setting.FogColorB);
                            ApplicationManager.Instance.FogStart = setting.FogStart;
                            ApplicationManager.Instance.FogEnd = setting.FogEnd;
                            ApplicationManager.Instance.ClearDepth = setting.ClearDepth;
                            ApplicationManager.Instance.CacheClearOnSwitchDatabase = setting.CacheClearOnSwitchDatabase;
                            ApplicationManager.Instance.OnlinemanualUrlString = setting.OnlinemanualUrlString;
                            TimelineCurveForm.LocationPoint = setting.TimelineCurveEditTimelineCurveFormLocationPoint;
                            ApplicationManager.Instance.IsTimelineKeyframeFrameDisplayded = setting.IsTimelineKeyframeFrameDisplayed;
                            ApplicationManager.Instance.IsTimelineKeyframeSnap = setting.IsTimelineKeyframeSnap;
                            ApplicationManager.Instance.IsTimelineAutoExpantion = setting.IsTimelineAutoExpantion;
                            ApplicationManager.Instance.IsHorizonLayout = setting.IsHorizonLayout;
                            ApplicationManager.Instance.InspectorTextureEditFormSetting = setting.InspectorTextureEditFormSetting;
                            InspectorUserDataEditForm.Instance.Setting = setting.InspectorUserDataEditFormSetting;
                            LocalizationManager.Instance.Language = setting.Language;
                            ApplicationManager.Instance.ViewSize = setting.ViewSize;
                            ApplicationManager.Instance.SaveType = setting.SaveType;
                            ApplicationManager.Instance.GridCellSize = setting.GridCellSize;
                            ApplicationManager.Instance.Subdivision = setting.Subdivision;
                            ApplicationManager.Instance.Convert_Target = setting.Convert_Target;
                            ApplicationManager.Instance.Convert_Platform = setting.Convert_Platform;
                            ApplicationManager.Instance.Convert_CharCode = setting.Convert_CharCode;
                            ApplicationManager.Instance.Convert_Endian = setting.Convert_Endian;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // With no Setting.xml, an override still becomes both the current folder and
                    // the only history entry.
                    if (!System.String.IsNullOrEmpty(override_database))
                    {
                        DatabaseManager.Instance.DatabaseDir = override_database;
                        DatabaseManager.Instance.DatabaseDirHistory = new System.Collections.Generic.List<string>() { override_database };
                    }

                    // Only these values are set when the file is missing; FovY, fog, language and
                    // the other properties keep whatever ApplicationManager already holds.
                    ApplicationManager.Instance.NearClip = 0.1M;
                    ApplicationManager.Instance.FarClip = 1000.0M * 10;
                    ApplicationManager.Instance.ClearDepth = 1.0M;
                    ApplicationManager.Instance.CacheClearOnSwitchDatabase = false;
                    ApplicationManager.Instance.ViewSize = new System.Drawing.Size(400, 300);
                    ApplicationManager.Instance.GridCellSize = 10;
                    ApplicationManager.Instance.Subdivision = 20;
                }

                // ドッキングパネル配置のロード
                if (System.IO.File.Exists(MainFormDockPanelXmlFilepath))
                {
                    // A saved layout goes through SetLayout, which switches to the embedded
                    // default itself if loading fails.
                    SetLayoutFromPath(MainFormDockPanelXmlFilepath);
                }
                else
                {
                    // With no saved layout, the embedded default is applied and the main form's
                    // layout name is reset to match.
                    SetDefaultLayout();
                    ApplicationManager.Instance.MainForm.SetDefaultLayoutName();
                }

                // 隠し設定のロード
                if (System.IO.File.Exists(HiddenSettingXmlFilepath))
                {
                    // The four maximums change only when this file exists; otherwise
                    // ApplicationManager keeps its own values.
                    using (System.IO.FileStream fs = new System.IO.FileStream(HiddenSettingXmlFilepath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(HiddenSetting));
                        HiddenSetting hidden_setting = serializer.Deserialize(fs) as HiddenSetting;

                        ApplicationManager.Instance.ColorMaximumR = hidden_setting.ColorMaximumR;
                        ApplicationManager.Instance.ColorMaximumG = hidden_setting.ColorMaximumG;
                        ApplicationManager.Instance.ColorMaximumB = hidden_setting.ColorMaximumB;
                        ApplicationManager.Instance.ColorMaximumA = hidden_setting.ColorMaximumA;
                    }
                }

                // カスタムカラーの設定のロード
                if (System.IO.File.Exists(CustomColorXmlFilepath))
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(CustomColorXmlFilepath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    {
                        System.Collections.ArrayList array_list = null;

                        // XmlSerializer reports malformed XML as InvalidOperationException; in
                        // that case the current color list is left untouched, while any other
                        // exception propagates.
                        try
                        {
                            // ArrayList is untyped, so CustomColor is passed as an extra known
                            // type for its elements; SaveCustomColor uses the same pair so reading
                            // and writing agree.
                            System.Type[] t = { typeof(CustomColor) };
                            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Collections.ArrayList), t);
                            array_list = serializer.Deserialize(fs) as System.Collections.ArrayList;

                            if (array_list != null)
                            {
                                CustomColorManager.Instance.SetColorList(array_list);
                            }
                        }
                        catch (System.InvalidOperationException)
                        { }
                    }
                }
                // Runs on every Load with a main form, after all file-based settings, whether or
                // not any files existed.
                InitializeDefualtNode();
            }
        }

        /// <summary>
        /// Makes sure the settings folder exists, then gives ApplicationManager a newly constructed
        /// DefaultNode.
        /// </summary>
        private static void InitializeDefualtNode()
        {
            if (!System.IO.Directory.Exists(TemplateDirpath))
            {
                // 存在していなかったらフォルダ作成
                System.IO.Directory.CreateDirectory(TemplateDirpath);
            }
            ApplicationManager.Instance.DefualtNode = new Fenvarex.BM.IDEParam.DefaultNode();
        }

        /// <summary>
        /// Mirror of Load: writes Setting.xml from live state, then the dock layout to
        /// MainForm.DockPanel.xml, then custom colors. HiddenSetting.xml is not written. Does
        /// nothing while MainForm is null.
        /// </summary>
        public static void Save()
        {
            if (ApplicationManager.Instance.MainForm != null)
            {
                // FileMode.Create truncates any existing Setting.xml as soon as it is opened,
                // before serialisation starts.
                using (System.IO.FileStream fs = new System.IO.FileStream(SettingXmlFilepath, System.IO.FileMode.Create))
                {
                    // Starts from constructor defaults; each property assigned below overrides
                    // them, and any property not assigned is written with its default.
                    Setting setting = new Setting();
                    // Position and size come from helpers given the window handle, not from the
                    // form's Location and Size properties; WindowState is read from the form
                    // directly.
                    setting.MainFormLocation = Fenvarex.Util.Win32.GetWindowNormalLocation((int)ApplicationManager.Instance.MainForm.Handle);
                    setting.MainFormSize = Fenvarex.Util.Win32.GetWindowNormalSize((int)ApplicationManager.Instance.MainForm.Handle);
                    setting.MainFormWindowState = ApplicationManager.Instance.MainForm.WindowState;
                    setting.MainFormLayoutName = ApplicationManager.Instance.MainForm.LayoutName;
                    setting.MainFormIsLayoutLock = ApplicationManager.Instance.MainForm.IsLayoutLock;
                    setting.PlayManagerStartFrame = PlayManager.Instance.StartFrame;
                    setting.PlayManagerEndFrame = PlayManager.Instance.EndFrame;
                    setting.PlayManagerCurrentFrame = PlayManager.Instance.CurrentFrame;
                    setting.PlayManagerIsRepeat = PlayManager.Instance.IsRepeat;
                    setting.PlayManagerFramePerSecond = PlayManager.Instance.FramePerSecond;
                    // Any StepFrame other than FixedFrame is stored as true, which Load turns back
                    // into RealFrame.
                    setting.PlayManagerIsRealFrame = PlayManager.Instance.StepFrame != PlayManager.StepFrameType.FixedFrame;
                    setting.SolutionManagerMruList = SolutionManager.Instance.MruList.FilenameList;
                    setting.DatabaseDir = DatabaseManager.Instance.DatabaseDir;
                    setting.DatabaseDirHistory = DatabaseManager.Instance.DatabaseDirHistory;

                    // メインメニュー設定
                    setting.M3dgConvExe = ApplicationManager.Instance.M3dgConvExe;
                    setting.NearClip = ApplicationManager.Instance.NearClip;
                    setting.FarClip = ApplicationManager.Instance.FarClip;
                    setting.FovY = ApplicationManager.Instance.FovY;
                    setting.IsOrtho = ApplicationManager.Instance.IsOrtho;
                    // The fog color is split into four decimals to fit the flat Setting layout.
                    setting.FogColorR = ApplicationManager.Instance.FogColor.R;
                    setting.FogColorG = ApplicationManager.Instance.FogColor.G;
                    setting.FogColorB = ApplicationManager.Instance.FogColor.B;
                    setting.FogColorA = ApplicationManager.Instance.FogColor.A;
                    setting.FogStart = ApplicationManager.Instance.FogStart;
                    setting.FogEnd = ApplicationManager.Instance.FogEnd;
                    setting.ClearDepth = ApplicationManager.Instance.ClearDepth;
                    setting.CacheClearOnSwitchDatabase = ApplicationManager.Instance.CacheClearOnSwitchDatabase;
                    setting.OnlinemanualUrlString = ApplicationManager.Instance.OnlinemanualUrlString;
                    setting.TimelineCurveEditTimelineCurveFormLocationPoint = TimelineCurveForm.LocationPoint;
                    setting.IsTimelineKeyframeFrameDisplayed = ApplicationManager.Instance.IsTimelineKeyframeFrameDisplayded;
                    setting.IsTimelineKeyframeSnap = ApplicationManager.Instance.IsTimelineKeyframeSnap;
                    setting.IsTimelineAutoExpantion = ApplicationManager.Instance.IsTimelineAutoExpantion;
                    setting.IsHorizonLayout = ApplicationManager.Instance.IsHorizonLayout;
                    setting.InspectorTextureEditFormSetting = ApplicationManager.Instance.InspectorTextureEditFormSetting;
                    setting.InspectorUserDataEditFormSetting = InspectorUserDataEditForm.Instance.Setting;
                    setting.Language = LocalizationManager.Instance.Language;
                    setting.ViewSize = ApplicationManager.Instance.ViewSize;
                    setting.SaveType = ApplicationManager.Instance.SaveType;
                    setting.GridCellSize = ApplicationManager.Instance.GridCellSize;
                    setting.Subdivision = ApplicationManager.Instance.Subdivision;
                    setting.Convert_Target = ApplicationManager.Instance.Convert_Target;
                    setting.Convert_Platform = ApplicationManager.Instance.Convert_Platform;
                    setting.Convert_CharCode = ApplicationManager.Instance.Convert_CharCode;
                    setting.Convert_Endian = ApplicationManager.Instance.Convert_Endian;

                    // Built from the runtime type, Setting here, which matches the typeof(Setting)
                    // used when reading.
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(setting.GetType());
                    serializer.Serialize(fs, setting);
                }

                // ドッキングパネル配置の保存
                ApplicationManager.Instance.MainForm.DockPanel.SaveAsXml(MainFormDockPanelXmlFilepath);

                // カスタムカラーの保存
                SaveCustomColor();
            }
        }

        /// <summary>
        /// Writes the custom color list to CustomColor.xml; Save calls it as its last step.
        /// </summary>
        public static void SaveCustomColor()
        {
            // カスタムカラー設定を 一旦メモリーストリームに書き込んでから実ファイルを作る。
            System.Collections.ArrayList color_list = CustomColorManager.Instance.ColorList();
            // A null list writes nothing and leaves any existing file as it is.
            if (color_list != null)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    System.Type[] t = { typeof(CustomColor) };
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Collections.ArrayList), t);
                    // Serialising into memory first means the file is opened, and truncated by
                    // FileMode.Create, only after serialisation has succeeded, so a failure here
                    // leaves the previous file intact.
                    serializer.Serialize(ms, color_list);
                    using (System.IO.FileStream fs = new System.IO.FileStream(CustomColorXmlFilepath, System.IO.FileMode.Create))
                    {
                        ms.WriteTo(fs);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the current dock arrangement under the given name, replacing a layout with the
        /// same name; name is inserted into the file name as given.
        /// </summary>
        public static void SaveLayout(string name)
        {
            ApplicationManager.Instance.MainForm.DockPanel.SaveAsXml(MainFormUserDockPanelXmlFileDir + name + ".xml");
        }

        public static bool IsExistLayout(string name)
        {
            return System.IO.File.Exists(MainFormUserDockPanelXmlFileDir + name + ".xml");
        }

        /// <summary>
        /// Loads the layout embedded in this assembly as a manifest resource, through the same
        /// SetLayout path used for files.
        /// </summary>
        public static void SetDefaultLayout()
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            using (System.IO.Stream stream = asm.GetManifestResourceStream("Fenvarex.BM.IdeCore.Resources.DockPanel.MainFormDockPanel_default.xml"))
            {
                ApplicationSetting.SetLayout(stream);
            }
        }

        /// <summary>
        /// The stream is closed once SetLayout returns, including after its fallback to the default
        /// layout.
        /// </summary>
        public static void SetLayoutFromPath(string path)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                SetLayout(fs);
            }
        }

        /// <summary>
        /// Replaces the whole dock arrangement with the one in s. All current dock contents are
        /// closed first; if loading throws, the user sees a warning with the exception text, partly
        /// loaded windows are closed again, and the embedded default layout is applied instead.
        /// </summary>
        public static void SetLayout(System.IO.Stream s)
        {
            bool error = false;

            // Layout stays suspended through teardown and loading, so the panel is laid out once
            // at ResumeLayout.
            ApplicationManager.Instance.MainForm.DockPanel.SuspendLayout(true);
            try
            {
                CloseAllLayoutWindow();
                ApplicationManager.Instance.MainForm.DockPanel.LoadFromXml(s, DockingFormManager.Instance.DeserializeDockContent);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.MainFormString.LayoutLoadErrorMessage + ex.ToString(),
                    Resources.MainFormString.ConfirmationMessage,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);

                // Removes whatever LoadFromXml had added before it failed.
                CloseAllLayoutWindow();

                error = true;
            }
            // Resumed before the fallback so that the nested SetLayout call reached through
            // SetDefaultLayout has its own suspend and resume.
            ApplicationManager.Instance.MainForm.DockPanel.ResumeLayout(true, true);

            if (error)
            {
                SetDefaultLayout();
                ApplicationManager.Instance.MainForm.SetDefaultLayoutName();
            }
        }

        /// <summary>
        /// Returns false and leaves the current layout unchanged when no file exists for name. True
        /// means only that loading was attempted, since SetLayout handles load errors itself by
        /// switching to the default.
        /// </summary>
        public static bool SetLayoutFromName(string name)
        {
            string path = MainFormUserDockPanelXmlFileDir + name + ".xml";
            if (System.IO.File.Exists(path))
            {
                SetLayoutFromPath(path);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Closes forms through ApplicationManager, then removes every remaining dock content so
        /// the next load starts from an empty panel.
        /// </summary>
        private static void CloseAllLayoutWindow()
        {
            ApplicationManager.Instance.CloseForm();
            ApplicationManager.Instance.MainForm.DockPanel.Contents.RemoveAll();
        }

        /// <summary>
        /// Names of saved layouts (file names in the layout folder without .xml), in the order
        /// GetFiles returns them; empty when none are saved.
        /// </summary>
        public static System.Collections.Generic.List<string> LayoutList
        {
            get
            {
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(MainFormUserDockPanelXmlFileDir);
                System.IO.FileInfo[] fileInfoList = di.GetFiles("*.xml");
                foreach (System.IO.FileInfo fi in fileInfoList)
                {
                    list.Add(System.IO.Path.GetFileNameWithoutExtension(fi.Name));
                }

                return list;
            }
        }
    }
}

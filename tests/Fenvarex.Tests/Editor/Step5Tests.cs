using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.Plugin;
using Fenvarex.BM.Plugin.Animation;
using Xunit;
using static Fenvarex.Tests.Editor.EditorDomain;

namespace Fenvarex.Tests.Editor
{
    // The progress dialog, the camera import, and the database and plug-in dialogs of the editor.
    public class Step5Tests
    {
        static ToolStripItem Menu(string name)
        {
            return (ToolStripItem)typeof(MainForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(EditorDomain.Main);
        }

        // Runs open; on each tick the top modal dialog is handed to answer, which closes it when it is done
        // (after 20 s it is closed here).
        static void Modal(Action open, Action<Form> answer)
        {
            int ticks = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible);
                    if (f != null && ++ticks > 400) f.Close();
                    else if (f != null) answer(f);
                };
                timer.Start();
                open();
            }
        }

        static T Find<T>(System.Windows.Forms.Control parent)
        {
            return All(parent).OfType<T>().FirstOrDefault();
        }

        static string Temp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fvx_step5_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void LongTask_ShowsItsRatioInTheProgressDialog_AndCancelStopsIt()
        {
            EditorDomain.Run(() =>
            {
                int bar = -1; string log = null; bool stopped = false;
                Modal(() => new ProgressProcess(null, "Long task", true, true, arg =>
                {
                    arg.PrintLog("half way");
                    arg.ProgressRatio = 0.5f;
                    while (!arg.IsCanceled) Thread.Sleep(5);
                    stopped = true;
                }).Dispose(), f =>
                {
                    if (!(f is ProgressDialog) || Find<ProgressBar>(f).Value == 0) return;
                    bar = Find<ProgressBar>(f).Value; log = Find<Label>(f).Text;
                    Find<Button>(f).PerformClick();
                });
                Assert.Equal(500, bar);
                Assert.Equal("half way", log);
                Assert.True(stopped);
            });
        }

        // The camera plug-in that ships reads no camera (its native runtime is a stand-in), so this test's
        // plug-in reads "name x y z" lines: a camera at that position looking at the origin.
        public class LinesCameraPlugin : ICameraAnimationPlugin
        {
            List<string[]> cameras_ = new List<string[]>();
            string[] active_;
            public bool Enable { get; set; } = true;
            public string ID { get { return "LinesCamera"; } }
            public string DisplayName { get { return ID; } }
            public string PluginVersion { get { return "1"; } }
            public string Description { get { return ID; } }
            public System.Drawing.Image Image { get { return null; } }
            public bool HasConfigDialog { get { return false; } }
            public void ShowConfigDialog() { }
            public bool Initialize() { return true; }
            public void Dispose() { }
            public string FileExt { get { return ".cam"; } }
            public string FileExtFillter { get { return "*.cam|*.cam"; } }
            public System.Drawing.Image Import(Uri file) { cameras_ = File.ReadAllLines(file.LocalPath).Select(l => l.Split(' ')).ToList(); return null; }
            public bool IsLoaded() { return cameras_.Count > 0; }
            public int GetCount() { return cameras_.Count; }
            public string GetName(int index) { return cameras_[index][0]; }
            public void SetActive(string name) { active_ = cameras_.First(c => c[0] == name); }
            public CameraParam Update(float frame)
            {
                return new CameraParam
                {
                    position = PODVector3.Create(float.Parse(active_[1]), float.Parse(active_[2]), float.Parse(active_[3]) + frame),
                    upVector = PODVector3.Create(0, 1, 0), aspect = 1, fovY = (float)System.Math.PI / 2, nearZ = 1, farZ = 100,
                };
            }
        }

        [Fact]
        public void ImportCamera_ListsTheFilesCameras_AndUpdateGivesTheirMatrices()
        {
            EditorDomain.Run(() =>
            {
                var container = typeof(PluginContainer<ICameraAnimationPlugin>).GetField("m_container", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var plugins = (List<ICameraAnimationPlugin>)container.GetValue(PluginManager.Instance.AnimationPlugins);
                var plugin = new LinesCameraPlugin();
                plugins.Insert(0, plugin);
                string file = Path.Combine(Temp(), "shot.cam");
                File.WriteAllLines(file, new[] { "front 0 0 10", "side 10 0 0" });
                try
                {
                    PlayManager.Instance.IsPlaying = false;
                    PlayManager.Instance.StartFrame = 0;
                    PlayManager.Instance.CurrentFrame = 0;
                    Modal(() => Menu("ImportCameraMenuItem").PerformClick(), f =>
                    {
                        // the file dialog's editable file-name box
                        ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (name == null) return;
                        name.Text = file;
                        All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    });
                    var manager = ApplicationManager.Instance.CameraAnimationManager;
                    Assert.Equal(new[] { "front", "side" }, manager.Cameras.Select(c => c.Name));
                    Assert.True(manager.Update("front"));
                    Assert.Equal(new[] { 0f, 0f, -10f }, manager.Current.View.m_.Skip(12).Take(3));
                    Assert.Equal(-1f, manager.Current.Projection.m_[11]);
                    string free = new System.Resources.ResourceManager("Fenvarex.BM.IdeCore.Resources.SceneViewString", typeof(MainForm).Assembly).GetString("Camera_FreeCamera");
                    Assert.False(manager.Update(free));
                    Assert.True(manager.IsFreeCamera(free));
                    Assert.False(manager.IsFreeCamera("front"));
                }
                finally
                {
                    plugins.Remove(plugin);
                    ApplicationManager.Instance.CameraAnimationManager.Cameras.Clear();
                }
            });
        }

        [Fact]
        public void DatabaseAssignment_MovesTheDatabaseToTheChosenFolder()
        {
            EditorDomain.Run(() =>
            {
                string old_dir = DatabaseManager.Instance.DatabaseDir, dir = Temp();
                List<string> old_history = DatabaseManager.Instance.DatabaseDirHistory;
                try
                {
                    Modal(() => Menu("MainMenu_Setting_DatabaseAssignment").PerformClick(), f =>
                    {
                        if (!(f is DatabaseAssignmentForm)) { f.Close(); return; }
                        Find<ComboBox>(f).Text = dir;
                        ((Button)f.AcceptButton).PerformClick();
                    });
                    Assert.Equal(dir + "\\", DatabaseManager.Instance.DatabaseDir);
                    Assert.Equal(dir + "\\", DatabaseManager.Instance.DatabaseDirHistory[0]);
                    Assert.True(Directory.Exists(DatabaseManager.Instance.TextureDatabaseDir));
                }
                finally
                {
                    DatabaseManager.Instance.DatabaseDir = old_dir;
                    DatabaseManager.Instance.DatabaseDirHistory = old_history;
                    ApplicationSetting.Save();
                }
            });
        }

        [Fact]
        public void PluginSettings_ListTheLoadedPlugins_AndTheCheckSwitchesThem()
        {
            EditorDomain.Run(() =>
            {
                var names = new List<string>(); bool enable_after_uncheck = true;
                Modal(() => Menu("MainMenu_Setting_Plugin").PerformClick(), f =>
                {
                    ListView list = Find<ListView>(f);
                    names.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    IPlugin first = PluginManager.Instance.PlugsEnumerater().SelectMany(k => k.Value).First();
                    list.Items[0].Checked = false;
                    enable_after_uncheck = first.Enable;
                    list.Items[0].Checked = true;
                    f.Close();
                });
                Assert.Equal(PluginManager.Instance.PlugsEnumerater().SelectMany(k => k.Value).Select(p => p.DisplayName), names);
                Assert.Contains("Camera Animation Plugin", names);
                Assert.False(enable_after_uncheck);
            });
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Xunit;
using static Fenvarex.Tests.Editor.EditorDomain;

namespace Fenvarex.Tests.Editor
{
    public class SceneRenderPlayJobTests
    {
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static ToolStripMenuItem ViewItem(string name)
        {
            var item = Field<ToolStripMenuItem>(EditorDomain.Main, name);
            return item.DropDownItems.Count > 0 ? (ToolStripMenuItem)item.DropDownItems[0] : item;
        }

        // Opens a view from the View menu as the user does and gives back its form.
        static T OpenView<T>(string menu) where T : Form
        {
            ViewItem(menu).PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        static void Pump(int ms)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
        }

        // Runs open while answering the file dialog it shows as the user does: the file type whose
        // text holds ext, the typed name, then the accept button. Any other modal form is closed.
        static void WithFileDialog(Action open, string path, string ext)
        {
            int ticks = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (++ticks > 600) timer.Stop();
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible);
                    if (f == null) return;
                    var boxes = All(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToList();
                    var type = boxes.FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDownList);
                    var name = boxes.FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (type == null || name == null || !(f.AcceptButton is Button)) { f.Close(); return; }
                    type.SelectedIndex = type.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(ext));
                    name.Text = path;
                    ((Button)f.AcceptButton).PerformClick();
                };
                timer.Start();
                open();
            }
        }

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "srp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A new solution with one effect project, and a short play range.
        static void NewSolutionWithEffect()
        {
            EditorDomain.Main.GetType();
            Fenvarex.BM.IdeCore.cmd.run.SolutionManager.Initialize();
            Fenvarex.BM.IdeCore.cmd.run.Node.Add(SolutionManager.Instance.Solution,
                new Fenvarex.BM.IDEParam.EffectProject(ApplicationManager.Instance.DefualtNode.UberParam));
            PlayManager.Instance.IsPlaying = false;
            PlayManager.Instance.EndFrame = 3;
            PlayManager.Instance.StartFrame = 0;
            PlayManager.Instance.FramePerSecond = 30;
            PlayManager.Instance.RefreshCurrentFrame();
            ApplicationManager.Instance.ViewSize = new Size(400, 300); // the captures' size, as Settings gives it
        }

        static void Mouse(System.Windows.Forms.Control panel, string what, MouseButtons button, int x, int y)
        {
            Call(panel, what, new MouseEventArgs(button, 1, x, y, 0));
        }

        static void Click(object o, string button)
        {
            Field<ToolStripButton>(o, button).PerformClick();
        }

        [Fact]
        public void SceneView_PlaysTogglesMovesTheCameraAndCaptures()
        {
            EditorDomain.Run(() =>
            {
                NewSolutionWithEffect();
                var form = OpenView<SceneViewForm>("MainMenu_View_SceneView");
                var view = Field<SceneView>(form, "view_");
                try
                {
                    var control = Field<SceneViewEffectControl>(view.renderer, "effect_control_");
                    Assert.NotEmpty(Field<System.Collections.IList>(control, "effect_list_"));
                    int starts = PlayManager.Instance.StartFrameCount;
                    PlayManager.Instance.IsPlaying = true;
                    Pump(400);
                    PlayManager.Instance.IsPlaying = false;
                    Assert.True(PlayManager.Instance.StartFrameCount > starts); // played round the range

                    var was = new[] { view.VisibleGrid, view.VisibleDepthObject, view.VisibleFog, view.VisibleProfile }; // fog and profile start on
                    Click(view, "GridButton"); Click(view, "DepthObjectButton"); Click(view, "FogButton"); Click(view, "ProfileButton");
                    Assert.Equal(was.Select(b => !b), new[] { view.renderer.VisibleGrid, view.renderer.VisibleDepthObject, view.VisibleFog, view.VisibleProfile });
                    Field<ToolStripComboBox>(view, "DrawModeList").SelectedIndex = 1;
                    Assert.Equal(SceneViewEffectObject.DrawModeType.Line, view.renderer.DrawMode);

                    float rot = view.Camera.Rotation.y_;
                    Mouse(view.ViewPanel, "OnMouseDown", MouseButtons.Right, 100, 100);
                    Mouse(view.ViewPanel, "OnMouseMove", MouseButtons.Right, 50, 100);
                    Mouse(view.ViewPanel, "OnMouseUp", MouseButtons.Right, 50, 100);
                    Assert.Equal(rot - 15f, view.Camera.Rotation.y_, 3);
                    float x = view.Camera.Target.x_;
                    Mouse(view.ViewPanel, "OnMouseDown", MouseButtons.Middle, 100, 100);
                    Mouse(view.ViewPanel, "OnMouseMove", MouseButtons.Middle, 90, 100);
                    Mouse(view.ViewPanel, "OnMouseUp", MouseButtons.Middle, 90, 100);
                    Assert.NotEqual(x, view.Camera.Target.x_);

                    string dir = NewDir();
                    WithFileDialog(() => Click(view, "CaptureImageButton"), Path.Combine(dir, "shot.png"), ".png");
                    WithFileDialog(() => Click(view, "CaptureImagesButton"), Path.Combine(dir, "seq.png"), ".png");
                    WithFileDialog(() => Click(view, "CaptureVideoButton"), Path.Combine(dir, "anim.gif"), ".gif");
                    WithFileDialog(() => Click(view, "CaptureVideoButton"), Path.Combine(dir, "movie.avi"), ".avi");
                    Console.WriteLine(string.Join(" ", Directory.GetFiles(dir).Select(f => Path.GetFileName(f) + ":" + new FileInfo(f).Length)));
                    using (var shot = new Bitmap(Path.Combine(dir, "shot.png")))
                        Assert.Equal(ApplicationManager.Instance.ViewSize, shot.Size);
                    Assert.True(File.Exists(Path.Combine(dir, "seq0.png")) && File.Exists(Path.Combine(dir, "seq3.png")));
                    using (var gif = Image.FromFile(Path.Combine(dir, "anim.gif")))
                        Assert.Equal(4, gif.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
                    Assert.True(File.Exists(Path.Combine(dir, "movie.avi")));
                }
                finally { form.Close(); }
            });
        }
    
        static ToolStripItem Menu(string name)
        {
            return Field<ToolStripItem>(EditorDomain.Main, name);
        }

        static void Key(Keys key)
        {
            var msg = new Message();
            typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(EditorDomain.Main, new object[] { msg, key });
        }

        [Fact]
        public void RenderView_ListsTheImportedCamerasAndSavesFrameSequenceAndMovie()
        {
            EditorDomain.Run(() =>
            {
                NewSolutionWithEffect();
                var form = OpenView<RenderViewForm>("MainMenu_View_RenderView");
                var view = Field<RenderView>(form, "view_");
                var plugins = Field<System.Collections.Generic.List<Fenvarex.BM.Plugin.Animation.ICameraAnimationPlugin>>(PluginManager.Instance.AnimationPlugins, "m_container");
                var plugin = new Step5Tests.LinesCameraPlugin();
                plugins.Insert(0, plugin);
                string dir = NewDir(), cam = Path.Combine(dir, "shot.cam");
                File.WriteAllLines(cam, new[] { "front 0 0 10" });
                try
                {
                    WithFileDialog(() => Menu("ImportCameraMenuItem").PerformClick(), cam, ".cam");
                    var cameras = Field<ComboBox>(view, "CameraComboBox");
                    Assert.True(cameras.Enabled);
                    Assert.Equal("front", cameras.Items[1]);
                    cameras.SelectedIndex = 1;
                    Assert.Equal("front", ApplicationManager.Instance.CameraAnimationManager.Current.Name);

                    Field<TabControl>(view, "tabControl").SelectedIndex = 1; // the save tab
                    Field<TextBox>(view, "FolderTextBox").Text = dir + "/";
                    Field<TextBox>(view, "FileNameTextBox").Text = "fx";
                    Field<System.Windows.Forms.Button>(view, "SaveActiveFrameButton").PerformClick();
                    Field<System.Windows.Forms.Button>(view, "SaveButton").PerformClick();
                    Field<ComboBox>(view, "FormatComboBox").SelectedIndex = 2;
                    Field<System.Windows.Forms.Button>(view, "SaveButton").PerformClick();
                    Console.WriteLine(string.Join(" ", Directory.GetFiles(dir).Select(f => Path.GetFileName(f) + ":" + new FileInfo(f).Length)));
                    Assert.True(File.Exists(Path.Combine(dir, "fx.png")));
                    Assert.Equal(4, Directory.GetFiles(dir, "fx_*.png").Length);
                    Assert.Equal("RIFF", new string(File.ReadAllBytes(Path.Combine(dir, "fx")).Take(4).Select(b => (char)b).ToArray()));
                }
                finally
                {
                    plugins.Remove(plugin);
                    ApplicationManager.Instance.CameraAnimationManager.Cameras.Clear();
                    form.Close();
                }
            });
        }

        [Fact]
        public void PlayControl_PlaysStopsStepsLoopsAndTakesFpsRangeAndKeys()
        {
            EditorDomain.Run(() =>
            {
                NewSolutionWithEffect();
                var form = OpenView<PlayControlViewForm>("MainMenu_View_PlayControl");
                var view = Field<PlayControlView>(form, "view_");
                var pm = PlayManager.Instance;
                try
                {
                    Field<Fenvarex.Control.NumberEdit>(view, "EndFrameEdit").Value = 10;
                    Field<Fenvarex.Control.NumberEdit>(view, "StartFrameEdit").Value = 2;
                    Assert.Equal(new[] { 2, 10 }, new[] { pm.StartFrame, pm.EndFrame });
                    Field<ComboBox>(view, "FpsComboBox").SelectedIndex = 2;
                    Assert.Equal(30m, pm.FramePerSecond);

                    Click(view, "PlayButton");
                    Pump(400);
                    Assert.True(pm.IsPlaying);
                    Click(view, "StopButton");
                    Assert.False(pm.IsPlaying);
                    Assert.NotEqual(2, pm.CurrentFrame);

                    Click(view, "FrameStartButton");
                    Click(view, "StepForwardButton");
                    Assert.Equal(3, pm.CurrentFrame);
                    Click(view, "StepBackButton");
                    Click(view, "StepBackButton");
                    Assert.Equal(10, pm.CurrentFrame); // looping wraps below the start
                    Click(view, "RepeatButton");
                    Assert.False(pm.IsRepeat);
                    Click(view, "StepForwardButton");
                    Assert.Equal(10, pm.CurrentFrame);

                    Key(Keys.Home); Assert.Equal(2, pm.CurrentFrame);
                    Key(Keys.Right); Assert.Equal(3, pm.CurrentFrame);
                    Key(Keys.Left); Assert.Equal(2, pm.CurrentFrame);
                    Key(Keys.End); Assert.Equal(10, pm.CurrentFrame);
                    Key(Keys.Up); Assert.True(pm.IsPlaying);
                    Key(Keys.Down); Assert.False(pm.IsPlaying);
                    Key(Keys.Up | Keys.Shift); Assert.True(pm.IsPlaying && pm.CurrentFrame == 2);
                    Key(Keys.Down);
                    Assert.Equal(pm.CurrentFrame, (int)Field<Fenvarex.Control.NumberEdit>(view, "CurrentFrameEdit").Value);
                }
                finally
                {
                    pm.IsPlaying = false;
                    pm.IsRepeat = true;
                    form.Close();
                }
            });
        }
    
        [Fact]
        public void GIFBuilder_JoinsTwoPngFramesIntoAGifThroughConvert()
        {
            EditorDomain.Run(() =>
            {
                NewSolutionWithEffect();
                PlayManager.Instance.StartFrame = 0;
                PlayManager.Instance.EndFrame = 1;
                var form = OpenView<SceneViewForm>("MainMenu_View_SceneView");
                string gif = Path.Combine(NewDir(), "two.gif");
                try
                {
                    using (var builder = new GIFBuilder(Field<SceneView>(form, "view_"), gif))
                        Assert.True(builder.Execute());
                    using (var image = Image.FromFile(gif))
                        Assert.Equal(2, image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
                    Assert.Empty(Directory.GetFiles(ApplicationSetting.ImageTempDir, "two*.png"));
                }
                finally { form.Close(); }
            });
        }

        [Fact]
        public void PlayManager_KeepsTheRangeOpen_AndClampsOrWrapsTheFrame()
        {
            EditorDomain.Run(() =>
            {
                var pm = PlayManager.Instance;
                pm.IsPlaying = false;
                pm.EndFrame = 10;
                pm.StartFrame = 20;
                Assert.Equal(9, pm.StartFrame);
                pm.EndFrame = 5;
                Assert.Equal(10, pm.EndFrame);
                pm.StartFrame = 0;
                pm.IsRepeat = false;
                pm.CurrentFrame = 50;
                Assert.Equal(10, pm.CurrentFrame);
                pm.IsRepeat = true;
                pm.CurrentFrame = 11;
                Assert.Equal(0, pm.CurrentFrame);
            });
        }
    }
}

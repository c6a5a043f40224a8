/*
 * Exercises the editor's scene view, render view, play control and their helpers by driving their
 * controls as a user would. Most tests run in the editor's domain: NewSolutionWithEffect builds a
 * solution with one effect project and a frame range of 0 to 3 at 30 fps, the view is opened from
 * the View menu, its non-public controls are reached through EditorDomain.Field, and its form is
 * closed in finally. Capture and save buttons are answered through WithFileDialog, and their
 * output is checked in a fresh temporary folder; the frame counts asserted follow from the range,
 * four frames for 0 to 3. Two tests build their objects directly, without the domain.
 */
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
        /// <summary>
        /// Invokes a non-public instance method by name, used to feed mouse events straight to a
        /// panel's handlers; an exception from the method arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        // Opens a view from the View menu as the user does and gives back its form.
        static T OpenView<T>(string menu) where T : Form
        {
            // ViewItem clicks the first sub-item where the menu item opens a list of views.
            ViewItem(menu).PerformClick();
            Application.DoEvents();
            // The newest open form of type T is the one just opened; taking the last matters when
            // a second play control is opened.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Keeps the message loop running for ms milliseconds so timers, such as playback's, can
        /// tick.
        /// </summary>
        static void Pump(int ms)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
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
            // Reading Main creates and shows the main form on first use; GetType only forces that
            // getter before the managers are used.
            EditorDomain.Main.GetType();
            Fenvarex.BM.IdeCore.cmd.run.SolutionManager.Initialize();
            Fenvarex.BM.IdeCore.cmd.run.Node.Add(SolutionManager.Instance.Solution,
                new Fenvarex.BM.IDEParam.EffectProject(ApplicationManager.Instance.DefualtNode.UberParam));
            // Playback is stopped before the range is set; frames 0 to 3 give the four frames the
            // capture and save asserts count.
            PlayManager.Instance.IsPlaying = false;
            PlayManager.Instance.EndFrame = 3;
            PlayManager.Instance.StartFrame = 0;
            PlayManager.Instance.FramePerSecond = 30;
            PlayManager.Instance.RefreshCurrentFrame();
            ApplicationManager.Instance.ViewSize = new Size(400, 300); // the captures' size, as Settings gives it
        }

        /// <summary>
        /// Builds the event with one click and no wheel delta and passes it to the named handler.
        /// </summary>
        static void Mouse(System.Windows.Forms.Control panel, string what, MouseButtons button, int x, int y)
        {
            Call(panel, what, new MouseEventArgs(button, 1, x, y, 0));
        }

        static void Click(object o, string button)
        {
            // A toolbar button found by its field name, clicked as the user clicks it.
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
                    // A non-empty effect list shows the scene view picked up the effect project
                    // added above.
                    Assert.NotEmpty(Field<System.Collections.IList>(control, "effect_list_"));
                    // StartFrameCount grows as playback comes round to the start; 400 ms at 30 fps
                    // is about 12 frames against a four-frame range, so it should loop more than
                    // once.
                    int starts = PlayManager.Instance.StartFrameCount;
                    PlayManager.Instance.IsPlaying = true;
                    Pump(400);
                    PlayManager.Instance.IsPlaying = false;
                    Assert.True(PlayManager.Instance.StartFrameCount > starts); // played round the range

                    var was = new[] { view.VisibleGrid, view.VisibleDepthObject, view.VisibleFog, view.VisibleProfile }; // fog and profile start on
                    Click(view, "GridButton"); Click(view, "DepthObjectButton"); Click(view, "FogButton"); Click(view, "ProfileButton");
                    // Grid and depth object are read back from the renderer, fog and profile from
                    // the view; each must be the opposite of its starting value.
                    Assert.Equal(was.Select(b => !b), new[] { view.renderer.VisibleGrid, view.renderer.VisibleDepthObject, view.VisibleFog, view.VisibleProfile });
                    // Index 1 of the draw-mode list is expected to select line drawing in the
                    // renderer.
                    Field<ToolStripComboBox>(view, "DrawModeList").SelectedIndex = 1;
                    Assert.Equal(SceneViewEffectObject.DrawModeType.Line, view.renderer.DrawMode);

                    // A right drag from x 100 to 50 is -50 px, and the camera's Y rotation must
                    // drop by 15, so the turn is 0.3 per pixel; compared to 3 decimals.
                    float rot = view.Camera.Rotation.y_;
                    Mouse(view.ViewPanel, "OnMouseDown", MouseButtons.Right, 100, 100);
                    Mouse(view.ViewPanel, "OnMouseMove", MouseButtons.Right, 50, 100);
                    Mouse(view.ViewPanel, "OnMouseUp", MouseButtons.Right, 50, 100);
                    Assert.Equal(rot - 15f, view.Camera.Rotation.y_, 3);
                    float x = view.Camera.Target.x_;
                    // A middle drag of 10 px pans the camera; only that the target's X changed is
                    // checked, not by how much.
                    Mouse(view.ViewPanel, "OnMouseDown", MouseButtons.Middle, 100, 100);
                    Mouse(view.ViewPanel, "OnMouseMove", MouseButtons.Middle, 90, 100);
                    Mouse(view.ViewPanel, "OnMouseUp", MouseButtons.Middle, 90, 100);
                    Assert.NotEqual(x, view.Camera.Target.x_);

                    string dir = NewDir();
                    // Each button opens a save dialog, answered with the path and the file type
                    // whose text holds the extension.
                    WithFileDialog(() => Click(view, "CaptureImageButton"), Path.Combine(dir, "shot.png"), ".png");
                    // The sequence writes one PNG per frame with the frame number appended:
                    // seq0.png to seq3.png for the 0 to 3 range.
                    WithFileDialog(() => Click(view, "CaptureImagesButton"), Path.Combine(dir, "seq.png"), ".png");
                    WithFileDialog(() => Click(view, "CaptureVideoButton"), Path.Combine(dir, "anim.gif"), ".gif");
                    // The video button is run twice, writing a GIF or an AVI by the chosen file
                    // type.
                    WithFileDialog(() => Click(view, "CaptureVideoButton"), Path.Combine(dir, "movie.avi"), ".avi");
                    // Prints each written file's name and size to the test output, to show what
                    // the captures produced.
                    Console.WriteLine(string.Join(" ", Directory.GetFiles(dir).Select(f => Path.GetFileName(f) + ":" + new FileInfo(f).Length)));
                    // A single capture has the view size set in NewSolutionWithEffect, 400 by 300.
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
    
        // A COLLADA file with the given cameras and the nodes that place them.
        static string Dae(string file, string cameras, string nodes)
        {
            // The document holds only the cameras in library_cameras and the nodes of one
            // visual_scene, which is all the camera import is given here.
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<COLLADA><library_cameras>" + cameras + "</library_cameras>\n<library_visual_scenes><visual_scene id=\"scene\">"
                + nodes + "</visual_scene></library_visual_scenes></COLLADA>");
            return file;
        }

        static string Perspective(string id, string name, string values)
        {
            // name is raw attribute text with its leading space, or empty so the camera has only
            // its id.
            return "<camera id=\"" + id + "\"" + name + "><optics><technique_common><perspective>" + values + "</perspective></technique_common></optics></camera>";
        }

        // The point p as the device's view matrix (row vectors, translation in row 3) sees it.
        static float[] Seen(float[] m, float x, float y, float z)
        {
            // Row-vector transform: component j is x*m[j] + y*m[4+j] + z*m[8+j] + m[12+j], rounded
            // to 4 decimals so exact expected values compare; the identity matrix returns (x, y,
            // z) unchanged.
            return Enumerable.Range(0, 3).Select(j => (float)System.Math.Round(x * m[j] + y * m[4 + j] + z * m[8 + j] + m[12 + j], 4)).ToArray();
        }

        [Fact]
        public void ImportCamera_ListsADaesCamerasInTheRenderView_AndEachGivesTheDeviceItsView()
        {
            EditorDomain.Run(() =>
            {
                NewSolutionWithEffect();
                var form = OpenView<RenderViewForm>("MainMenu_View_RenderView");
                // The render view's camera list, filled by Import Camera.
                var cameras = Field<ComboBox>(Field<RenderView>(form, "view_"), "CameraComboBox");
                var device = Fenvarex.BM.Plugin.RenderDevice.RenderDeviceInterfaceManager.Interface;
                // Item 0 is the editor's own camera, present before any import, and kept as free.
                string dir = NewDir(), free = (string)cameras.Items[0];
                try
                {
                    string none = Dae(Path.Combine(dir, "none.dae"), "", "<node><translate>1 2 3</translate></node>"), fbx = Path.Combine(dir, "shot.fbx");
                    // A .fbx file of raw bytes; it and the camera-less none.dae must each leave
                    // the list with item 0 alone.
                    File.WriteAllBytes(fbx, new byte[] { 0x4b, 0x61, 0x79, 0x64, 0x61, 0x72, 0x61, 0, 0x1a, 0, 0xe8, 0x1c, 0, 0 });
                    foreach (string file in new[] { none, fbx })
                    {
                        // The dialog's file type is the one whose text holds the file's extension.
                        WithFileDialog(() => Menu("ImportCameraMenuItem").PerformClick(), file, Path.GetExtension(file));
                        Assert.Equal(new[] { free }, cameras.Items.Cast<string>());
                    }
                    // "Side" stands at (10, 0, 0) turned 90 degrees about Y, so it looks down -X; "Top" (named by its id) at (0, 2, 8).
                    string two = Dae(Path.Combine(dir, "two.dae"),
                        Perspective("side", " name=\"Side\"", "<yfov>30</yfov><aspect_ratio>1.5</aspect_ratio><znear>0.5</znear><zfar>500</zfar>") + Perspective("Top", "", "<yfov>60</yfov>"),
                        "<node id=\"n1\"><matrix>0 0 1 10\n0 1 0 0\n-1 0 0 0\n0 0 0 1</matrix><instance_camera url=\"#side\"/></node><node><translate>0 2 8</translate><instance_camera url=\"#Top\"/></node>");
                    WithFileDialog(() => Menu("ImportCameraMenuItem").PerformClick(), two, ".dae");
                    // Cameras are added in file order, listed by name, or by id where the camera
                    // has no name.
                    Assert.Equal(new[] { free, "Side", "Top" }, cameras.Items.Cast<string>());
                    float[] view = new float[16], projection = new float[16];

                    // Choosing an entry gives the render device that camera's view and projection.
                    cameras.SelectedIndex = 1;
                    device.GetViewMatrix(ref view);
                    device.GetProjectionMatrix(ref projection);
                    // Side's position maps to the origin, and (9, 0, 0), one unit down -X from it,
                    // maps to (0, 0, -1): one unit in front of a camera looking down -Z in view
                    // space.
                    Assert.Equal(new[] { 0f, 0f, 0f }, Seen(view, 10, 0, 0));
                    Assert.Equal(new[] { 0f, 0f, -1f }, Seen(view, 9, 0, 0));
                    // projection[5] is 1/tan(yfov/2): yfov 30 degrees gives 1/tan(pi/12), about
                    // 3.732, and projection[0] is that over aspect 1.5, about 2.488.
                    Assert.Equal(1 / System.Math.Tan(System.Math.PI / 12), projection[5], 4);
                    Assert.Equal(projection[5] / 1.5, projection[0], 4);

                    cameras.SelectedIndex = 2;
                    device.GetViewMatrix(ref view);
                    device.GetProjectionMatrix(ref projection);
                    // Top is only translated to (0, 2, 8), so it looks down -Z and (0, 2, 7) is
                    // one unit in front of it.
                    Assert.Equal(new[] { 0f, 0f, 0f }, Seen(view, 0, 2, 8));
                    Assert.Equal(new[] { 0f, 0f, -1f }, Seen(view, 0, 2, 7));
                    // yfov 60 degrees gives 1/tan(pi/6), about 1.732.
                    Assert.Equal(1 / System.Math.Tan(System.Math.PI / 6), projection[5], 4);
                }
                finally
                {
                    // The imported cameras are cleared so later tests see the camera list without
                    // them.
                    ApplicationManager.Instance.CameraAnimationManager.Cameras.Clear();
                    form.Close();
                }
            });
        }

        [Fact]
        public void RenderView_SavesFrameSequenceAndMovie()
        {
            EditorDomain.Run(() =>
            {
                NewSolutionWithEffect();
                var form = OpenView<RenderViewForm>("MainMenu_View_RenderView");
                var view = Field<RenderView>(form, "view_");
                string dir = NewDir();
                try
                {
                    Field<TabControl>(view, "tabControl").SelectedIndex = 1; // the save tab
                    Field<TextBox>(view, "FolderTextBox").Text = dir + "/";
                    Field<TextBox>(view, "FileNameTextBox").Text = "fx";
                    // Saves the shown frame as fx.png, then SaveButton with the starting format
                    // writes the range as fx_*.png, four files for frames 0 to 3.
                    Field<System.Windows.Forms.Button>(view, "SaveActiveFrameButton").PerformClick();
                    Field<System.Windows.Forms.Button>(view, "SaveButton").PerformClick();
                    // Format index 2 writes a movie to a file named fx without extension; its
                    // first four bytes must read RIFF, the header of a RIFF container such as AVI.
                    Field<ComboBox>(view, "FormatComboBox").SelectedIndex = 2;
                    Field<System.Windows.Forms.Button>(view, "SaveButton").PerformClick();
                    Assert.True(File.Exists(Path.Combine(dir, "fx.png")));
                    Assert.Equal(4, Directory.GetFiles(dir, "fx_*.png").Length);
                    Assert.Equal("RIFF", new string(File.ReadAllBytes(Path.Combine(dir, "fx")).Take(4).Select(b => (char)b).ToArray()));
                    // With the movie format chosen, the active frame is still saved, as a PNG.
                    File.Delete(Path.Combine(dir, "fx.png"));
                    Field<System.Windows.Forms.Button>(view, "SaveActiveFrameButton").PerformClick();
                    Assert.True(File.Exists(Path.Combine(dir, "fx.png")));
                }
                finally
                {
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
                // A second play control, opened to check that a change in one shows in the other.
                var other = OpenView<PlayControlViewForm>("MainMenu_View_PlayControl");
                var pm = PlayManager.Instance;
                try
                {
                    // Editing the number boxes writes the range through to PlayManager, checked
                    // right after.
                    Field<Fenvarex.Control.NumberEdit>(view, "EndFrameEdit").Value = 10;
                    Field<Fenvarex.Control.NumberEdit>(view, "StartFrameEdit").Value = 2;
                    Assert.Equal(new[] { 2, 10 }, new[] { pm.StartFrame, pm.EndFrame });
                    Field<ComboBox>(view, "FpsComboBox").SelectedIndex = 0;
                    Assert.Equal(0, Field<ComboBox>(Field<PlayControlView>(other, "view_"), "FpsComboBox").SelectedIndex); // a second play control follows
                    Field<ComboBox>(view, "FpsComboBox").SelectedIndex = 2;
                    // Index 2 of the FPS list is 30, held as a decimal by the manager.
                    Assert.Equal(30m, pm.FramePerSecond);

                    Click(view, "PlayButton");
                    Pump(400);
                    Assert.True(pm.IsPlaying);
                    Click(view, "StopButton");
                    Assert.False(pm.IsPlaying);
                    // After 400 ms of play the frame has moved off the start, 2.
                    Assert.NotEqual(2, pm.CurrentFrame);

                    // FrameStart goes to 2 and one step forward to 3; two steps back then go to 2
                    // and, with repeat on, wrap to the end, 10.
                    Click(view, "FrameStartButton");
                    Click(view, "StepForwardButton");
                    Assert.Equal(3, pm.CurrentFrame);
                    Click(view, "StepBackButton");
                    Click(view, "StepBackButton");
                    Assert.Equal(10, pm.CurrentFrame); // looping wraps below the start
                    // RepeatButton turns repeat off, so a step forward at the end stays at 10
                    // instead of wrapping to 2.
                    Click(view, "RepeatButton");
                    Assert.False(pm.IsRepeat);
                    Click(view, "StepForwardButton");
                    Assert.Equal(10, pm.CurrentFrame);

                    // Keys go through the main form's ProcessCmdKey: Home and End jump to the
                    // range's ends, Right and Left step, Up plays, Down stops, and Shift+Up plays
                    // from the start, 2.
                    Key(Keys.Home); Assert.Equal(2, pm.CurrentFrame);
                    Key(Keys.Right); Assert.Equal(3, pm.CurrentFrame);
                    Key(Keys.Left); Assert.Equal(2, pm.CurrentFrame);
                    Key(Keys.End); Assert.Equal(10, pm.CurrentFrame);
                    Key(Keys.Up); Assert.True(pm.IsPlaying);
                    Key(Keys.Down); Assert.False(pm.IsPlaying);
                    Key(Keys.Up | Keys.Shift); Assert.True(pm.IsPlaying && pm.CurrentFrame == 2);
                    Key(Keys.Down);
                    // The current-frame box shows the manager's frame after playback stops.
                    Assert.Equal(pm.CurrentFrame, (int)Field<Fenvarex.Control.NumberEdit>(view, "CurrentFrameEdit").Value);
                }
                finally
                {
                    // The manager is shared by later tests, so playback is stopped and repeat
                    // turned back on.
                    pm.IsPlaying = false;
                    pm.IsRepeat = true;
                    other.Close();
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
                // A range of 0 to 1 makes two frames, the count the GIF must hold.
                PlayManager.Instance.StartFrame = 0;
                PlayManager.Instance.EndFrame = 1;
                var form = OpenView<SceneViewForm>("MainMenu_View_SceneView");
                string gif = Path.Combine(NewDir(), "two.gif");
                try
                {
                    // Execute must report success, the GIF must hold both frames, and no two*.png
                    // frame may be left in the image temp folder after the join.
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
        public void VideoSettingCameraButton_ReadsDottedFieldsInAnyCulture_AndReportsAnEmptyOne()
        {
            // German culture uses a comma as the decimal separator, so "1.5" reads as 1.5 only if
            // the dialog parses its fields independently of the current culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (var dialog = new VideoSetting())
                using (var boxes = new MessageBoxCloser())
                {
                    dialog.Show();
                    foreach (string box in new[] { "Camera_ValueX", "Camera_ValueY", "Camera_ValueZ", "At_ValueX", "At_ValueY", "At_ValueZ" })
                        Field<TextBox>(dialog, box).Text = "1.5";
                    // With all six fields at 1.5, Button_RComera sets Position and Target without
                    // any message.
                    Field<Button>(dialog, "Button_RComera").PerformClick();
                    Assert.Equal(new[] { 1.5f, 1.5f }, new[] { dialog.Position.x_, dialog.Target.z_ });
                    Assert.Equal(0, boxes.Closed);

                    // A lone "-" is not a number, so Button_LCamera reports it with one message
                    // box.
                    Field<TextBox>(dialog, "At_ValueY").Text = "-";
                    Field<Button>(dialog, "Button_LCamera").PerformClick();
                    Assert.Equal(1, boxes.Closed);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ImageLayers_AreListedWhenNoPreviewModelPluginIsRegistered()
        {
            // Built directly, outside the editor domain, where no preview-model plug-in is
            // registered; the constructor must not throw.
            var project = new Fenvarex.BM.IDEParam.Image2dProject();
            project.Add(new Fenvarex.BM.IDEParam.Image2dNode());
            Assert.Null(Record.Exception(() => new SceneViewImage2dObject(project, new Image2dResourceManager())));
        }

        [Fact]
        public void PlayManager_KeepsTheRangeOpen_AndClampsOrWrapsTheFrame()
        {
            EditorDomain.Run(() =>
            {
                // Traced rules: with end 10 a start of 20 becomes 9 (end - 1); with start 9 an end
                // of 5 becomes 10 (start + 1); with repeat off frame 50 clamps to the end, 10;
                // with repeat on 11, one past the end, wraps to the start, 0.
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

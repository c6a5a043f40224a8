using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.Plugin.Converter;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM.Plugin.SceneView;
using Fenvarex.Math;
using Fenvarex.Util;
using Xunit;

namespace Fenvarex.Tests.Plugins
{
    // The default plug-ins as the editor loads them: the device through RenderDeviceInterfaceManager
    // and the others through PluginManager, both from bin/Plugins/.
    public class DefaultPluginTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Lazy makes the plug-in folder get scanned once for the whole class, and only when a test
        /// first asks for a plug-in. Initalize works on the shared PluginManager.Instance.
        /// </summary>
        static readonly Lazy<PluginManager> Plugins = new Lazy<PluginManager>(() =>
        {
            PluginManager.Instance.Initalize(Path.Combine(Bin, "Plugins"));
            return PluginManager.Instance;
        });

        /// <summary>
        /// Each call makes a new folder under the temp path, named by a GUID, so repeated or
        /// parallel runs never share files.
        /// </summary>
        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fenvarex_plugins_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Runs the body with the device up on a window, as MainForm starts it, and takes it down after.
        static void WithDevice(Action<RenderDeviceInterface> body)
        {
            // Reading form.Handle creates the native window. The form is disposed only after
            // Unitialize, so the window outlives the device drawing into it.
            using (Form form = new Form())
            {
                Assert.True(RenderDeviceInterfaceManager.Initialize(Bin, form.Handle.ToInt64()));
                // The finally takes the device down even when the body's asserts fail, so it is
                // never left up after the test.
                try { body(RenderDeviceInterfaceManager.Interface); }
                finally { RenderDeviceInterfaceManager.Unitialize(); }
            }
        }

        [Fact]
        public void DeviceDrawsALineAndATexturedQuad()
        {
            WithDevice(r =>
            {
                Assert.True(r.SetRenderTargetWindow(0));
                LinePoint[] line = new LinePoint[2];
                line[0].Set(0, 0, 0, 0xffff0000); line[1].Set(1, 1, 0, 0xff00ff00);
                TexQuadPoint[] quad = new TexQuadPoint[4];
                quad[0].Set(0, 0, 0, 0xffffffff, 0, 0); quad[1].Set(1, 0, 0, 0xffffffff, 1, 0);
                quad[2].Set(0, 1, 0, 0xffffffff, 0, 1); quad[3].Set(1, 1, 0, 0xffffffff, 1, 1);
                // These objects are disposed when this block ends, which is still inside the body
                // and so before WithDevice uninitializes the device.
                using (DeviceObjectLine l = new DeviceObjectLine())
                using (DeviceObjectTextureQuad q = new DeviceObjectTextureQuad(true))
                using (Bitmap texture = new Bitmap(4, 4))
                {
                    l.Create(line, 0);
                    q.Create(quad, texture, 0);
                    r.Lock();
                    r.Clear(0, 0, 0, 0);
                    r.DrawBegin();
                    l.Draw();
                    q.Draw();
                    r.DrawEnd();
                    r.Swap();
                    r.Unlock();
                }
            });
        }

        [Fact]
        public void SceneViewPluginPlaysAnEffectOfASolution()
        {
            ISceneViewPlugin plugin = Plugins.Value.SceneViewPlugins.Find("DefaultSceneViewPlugin_v1_9_Dx9");
            Assert.NotNull(plugin);
            WithDevice(r =>
            {
                using (Solution solution = new Solution())
                using (IBMEffectSystem system = plugin.CreateEffectSystem())
                {
                    system.InitializeSystem();
                    // The resource manager gets an empty folder of its own, so nothing left by
                    // other runs is found there.
                    system.ResourceManagerInstance().DatabaseDir = NewFolder();
                    IBMEffect effect = system.CreateEffect(solution.UberParam);
                    Assert.NotNull(effect);
                    effect.Update(new UpdateInfo(new Matrix44(), new Matrix44(), 1f));
                    LightInfo light = new LightInfo { Ambient = new ColorRGBA(0.2f, 0.2f, 0.2f, 1), Color = new ColorRGBA(1, 1, 1, 1), Direction = new Vector3(0, -1, 0) };
                    effect.Draw(new DrawInfo(null, false, 1f), light);
                    // The effect is released before FinalizeSystem, and both happen before the
                    // system and the solution are disposed.
                    system.ReleaseEffect(effect);
                    system.FinalizeSystem();
                }
            });
        }

        [Fact]
        public void ConverterNeedsBmconvInTheCurrentFolder()
        {
            IConverterPlugin plugin = Plugins.Value.ConverterPlugins.Find("DefaultConverterPlugin_v1_9_Dx9-32bit");
            Assert.NotNull(plugin);
            string dir = NewFolder(), dae = Path.Combine(dir, "box.dae"), m3r = Path.Combine(dir, "m3r", "box.m3r");
            File.WriteAllText(dae, "<COLLADA xmlns='http://www.collada.org/2005/11/COLLADASchema' version='1.4.1'><library_images><image id='a'><init_from>tex/wood.png</init_from></image><image id='b'><init_from>stone.dds</init_from></image></library_images></COLLADA>");
            // The current directory and Console.Error belong to the whole process. They are saved
            // here and put back in finally whatever the asserts do.
            string cwd = Directory.GetCurrentDirectory();
            TextWriter stderr = Console.Error;
            StringWriter log = new StringWriter();
            try
            {
                // Started elsewhere than the program's folder, the converter is not found.
                Directory.SetCurrentDirectory(dir);
                // The plug-in reports the missing converter on standard error, so capturing it
                // lets the message be checked.
                Console.SetError(log);
                Assert.False(plugin.ConvertToM3R(new ConverterArgs(dae, m3r, "", dir)));
                Assert.Contains("./bmconv.exe は見つかりませんでした。", log.ToString());

                // The program runs from its folder (bin/), which holds bmconv.exe.
                Directory.SetCurrentDirectory(Bin);
                Assert.True(plugin.ConvertToM3R(new ConverterArgs(dae, m3r, "", dir)));
                // Names come back without folder or extension, in the order of the images:
                // "tex/wood.png" gives "wood" and "stone.dds" gives "stone".
                Assert.Equal(new[] { "wood", "stone" }, plugin.GetModelTextureListFromM3R(new ConverterArgs(m3r, "", "--operation=m3r_tex_list", "")));
            }
            finally
            {
                Console.SetError(stderr);
                Directory.SetCurrentDirectory(cwd);
                // The folder is deleted last, once the current directory has moved off it.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TgaExportThenImportKeepsThePixels()
        {
            var plugin = Plugins.Value.ImageIOPlugins.Find("TGAPlugin");
            Assert.NotNull(plugin);
            string dir = NewFolder();
            Uri file = new Uri(Path.Combine(dir, "pixels.tga"));
            try
            {
                using (Bitmap source = new Bitmap(3, 2))
                {
                    // Every channel varies, alpha too. At (2, 1) the pixel is A 120, R 80, G 140,
                    // B 92, so the exact compare below needs a format that keeps alpha and loses
                    // nothing.
                    for (int y = 0; y < 2; y++)
                        for (int x = 0; x < 3; x++)
                            source.SetPixel(x, y, Color.FromArgb(60 + 60 * y, 40 * x, 200 - 30 * x, 90 * y + x));
                    Assert.True(plugin.IsAccept(file));
                    Assert.True(plugin.ImageExporter(file, source));
                    using (Bitmap back = new Bitmap(plugin.ImageImporter(file)))
                    {
                        Assert.Equal(source.Size, back.Size);
                        for (int y = 0; y < 2; y++)
                            for (int x = 0; x < 3; x++)
                                Assert.Equal(source.GetPixel(x, y), back.GetPixel(x, y));
                    }
                }
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}

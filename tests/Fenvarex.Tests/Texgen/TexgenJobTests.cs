/*
 * Tests the texture generator through TexgenHost, which puts the control on a shown form and
 * drives its graph panel, menus and property grid. Each test builds a small node graph that way,
 * then checks the node list, the generated images, the preview panels or the saved files. Expected
 * pixels come from the engine's own painter, drawing the default circle onto a transparent image.
 * Images are compared byte by byte with a tolerance of one. Further tests cover copy and delete
 * from the node menu, output size, XML round trips, PNG output, undo snapshots and refused loops.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvarex.BM.Texgen;
using Xunit;
using EImage = Fenvarex.BM.Texgen.Engine.Image;

namespace Fenvarex.Tests.Texgen
{
    public class TexgenJobTests
    {
        static byte[] Pixels(Bitmap b)
        {
            // Locking as 32bpp ARGB gives four bytes per pixel whatever the bitmap's own format,
            // so the rows are packed and Width * Height * 4 bytes cover the whole image.
            var data = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var px = new byte[b.Width * b.Height * 4];
            System.Runtime.InteropServices.Marshal.Copy(data.Scan0, px, 0, px.Length);
            b.UnlockBits(data);
            return px;
        }

        // libgdiplus premultiplies a bitmap in place once it has been drawn from (the node
        // thumbnails), so channels may differ by one.
        static void SameImage(Bitmap expected, Bitmap actual)
        {
            // Equal sizes first, so both byte arrays have the same length.
            Assert.Equal(expected.Size, actual.Size);
            byte[] e = Pixels(expected), a = Pixels(actual);
            // Each byte may differ by at most one: 200 against 201 passes, 200 against 202 fails.
            for (int i = 0; i < e.Length; i++)
                Assert.True(System.Math.Abs(e[i] - a[i]) <= 1, "pixel byte " + i + ": " + e[i] + " != " + a[i]);
        }

        // The default circle node, painted by the engine itself at the given size.
        static Bitmap EngineCircle(int size)
        {
            var img = new EImage(size, size);
            img.Clear(Color.FromArgb(0, 0, 0, 0));
            // For size 256 the arguments are 128, 128 and 64, and the pixel (128, 128) sampled by
            // later tests lies in the white area. Everything left unpainted keeps alpha 0 from the
            // clear.
            Fenvarex.BM.Texgen.Engine.Painter.Circle(img, size / 2.0, size / 2.0, size / 4.0, Color.White, 255, true);
            return img.Bitmap;
        }

        static string Temp(string name)
        {
            // CreateDirectory does nothing when the folder exists, so all tests share one
            // subfolder.
            string dir = Path.Combine(Path.GetTempPath(), "texgen_tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void PainterAndFilterAreAddedFromTheContextMenu()
        {
            using (var h = new TexgenHost())
            {
                // AddNode right-clicks empty graph space, picks the creation item by its field
                // name and returns the node that ends up selected.
                Node circle = h.AddNode("Menu_Painter_Circle", 40, 60);
                Node blur = h.AddNode("Menu_Filter_GaussBlur", 240, 60);
                Assert.IsType<Fenvarex.BM.Texgen.Painter.Circle>(circle.Element);
                Assert.IsType<Fenvarex.BM.Texgen.Filter.GaussBlur>(blur.Element);
                // The node list keeps the order in which the nodes were added.
                Assert.Equal(new[] { circle, blur }, h.Graph.NodeList);
                // Without a size change the output is 256 pixels wide, the size the expected
                // circle is drawn at.
                SameImage(EngineCircle(256), h.Graph.Generate(circle));
            }
        }

        [Fact]
        public void JackDragConnectsPainterToFilter()
        {
            using (var h = new TexgenHost())
            {
                Node circle = h.AddNode("Menu_Painter_Circle", 40, 60);
                Node nop = h.AddNode("Menu_Filter_Nop", 240, 60);
                // With nothing connected, the pass-through filter yields a transparent centre.
                Assert.Equal(0, h.Graph.Generate(nop).GetPixel(128, 128).A);
                h.Connect(circle, nop);
                // After the wire is dragged, the filter passes the circle through unchanged.
                SameImage(EngineCircle(256), h.Graph.Generate(nop));
            }
        }

        [Fact]
        public void PropertyGridEditChangesThePreview()
        {
            using (var h = new TexgenHost())
            {
                Node circle = h.AddNode("Menu_Painter_Circle", 40, 60);
                // The new node is selected, so preview 0 shows its white centre, and the grid edit
                // must repaint it red.
                Assert.Equal(Color.White.ToArgb(), h.Preview0.GetPixel(128, 128).ToArgb());
                h.Edit(circle, "Color", new ColorType(Color.Red));
                Assert.Equal(Color.Red.ToArgb(), h.Preview0.GetPixel(128, 128).ToArgb());
            }
        }

        [Fact]
        public void HlsRows_TakeTheRangesTheFilterIsClampedTo()
        {
            using (var h = new TexgenHost())
            {
                Node hls = h.AddNode("Menu_Filter_HLS", 40, 60);
                foreach (var row in new[] { new { Name = "MulS", Min = 0.0, Max = 500.0 }, new { Name = "MulL", Min = 1.0, Max = 200.0 } })
                {
                    // What the grid does with the text the user types into the row.
                    GridItem item = h.Row(hls, row.Name);
                    // The row serves as the conversion context. The typed 150 lies within both
                    // ranges and is kept, while the limits come out as 0 to 500 for MulS and 1 to
                    // 200 for MulL.
                    var typed = (DoubleType)item.PropertyDescriptor.Converter.ConvertFrom((System.ComponentModel.ITypeDescriptorContext)item, null, "150");
                    Assert.Equal(new[] { 150.0, row.Min, row.Max }, new[] { typed.Value, typed.Minimum, typed.Maximum });
                }
            }
        }

        [Fact]
        public void NodeIsCopiedAndDeletedFromItsMenu()
        {
            using (var h = new TexgenHost())
            {
                Node circle = h.AddNode("Menu_Painter_Circle", 40, 60);
                Node nop = h.AddNode("Menu_Filter_Nop", 240, 60);
                h.Connect(circle, nop);
                // A radius of 20 is set so the copy can be checked to carry its source's
                // parameters.
                h.Edit(circle, "Radius", new DoubleType(20, 0, 100));

                h.Click(MouseButtons.Right, new Point(circle.ViewX + 40, circle.ViewY + 60));
                h.Field<ToolStripMenuItem>("NodeContextMenu_Copy").PerformClick();
                Node copy = h.Graph.NodeList.Last();
                Assert.Equal(3, h.Graph.NodeList.Count);
                // The copy gets its own element instance with the same radius.
                Assert.NotSame(circle.Element, copy.Element);
                Assert.Equal(20, ((Fenvarex.BM.Texgen.Painter.Circle)copy.Element).Radius.Value);
                // The copy is placed below its source: a node at ViewY 60 with ViewH 100 would put
                // the copy at 60 + 100 + 16 = 176.
                Assert.Equal(circle.ViewY + circle.ViewH + 16, copy.ViewY);

                h.Click(MouseButtons.Right, new Point(circle.ViewX + 40, circle.ViewY + 60));
                // Preview set makes the circle the source of preview 1, whose centre is then
                // opaque.
                h.Field<ToolStripMenuItem>("NodeContextMenu_PreviewSet").PerformClick();
                Assert.NotEqual(0, ((Bitmap)h.Field<Panel>("Preview1Panel").BackgroundImage).GetPixel(128, 128).A);
                // Delete is taken from the same node menu, opened by the right-click before
                // Preview set.
                h.Field<ToolStripMenuItem>("NodeContextMenu_Delete").PerformClick();
                Assert.Equal(new[] { nop, copy }, h.Graph.NodeList);
                // The deleted node was the preview node, so the preview is empty.
                Assert.Equal(0, ((Bitmap)h.Field<Panel>("Preview1Panel").BackgroundImage).GetPixel(128, 128).A);
                // The filter lost its input with the circle, so its output is transparent again.
                Assert.Equal(0, h.Graph.Generate(nop).GetPixel(128, 128).A);
            }
        }

        [Fact]
        public void OutputSizeChangeResizesPreviewsAndNodes()
        {
            using (var h = new TexgenHost())
            {
                Node circle = h.AddNode("Menu_Painter_Circle", 40, 60);
                // Index 1 selects 64x64, which resizes the node images and the preview panel.
                h.Field<ComboBox>("ImageSize").SelectedIndex = 1;
                Assert.Equal("64x64", h.Field<ComboBox>("ImageSize").Text);
                Assert.Equal(64, circle.Image.Width);
                Assert.Equal(new Size(64, 64), h.Field<Panel>("Preview0Panel").Size);
                // Twice: the second one comes from the node's cache.
                SameImage(EngineCircle(64), h.Graph.Generate(circle));
                SameImage(EngineCircle(64), h.Graph.Generate(circle));
            }
        }

        [Fact]
        public void GraphSavedToXmlLoadsBackEqual()
        {
            // Two files, so a save, a load and a second save can be compared as text.
            string first = Temp("graph1.xml"), second = Temp("graph2.xml");
            Bitmap before;
            using (var h = new TexgenHost())
            {
                Node circle = h.AddNode("Menu_Painter_Circle", 40, 60);
                Node blur = h.AddNode("Menu_Filter_GaussBlur", 240, 60);
                h.Connect(circle, blur);
                h.Edit(circle, "Radius", new DoubleType(30, 0, 100));
                // Index 2 is 128x128, as the loaded graph must report.
                h.Field<ComboBox>("ImageSize").SelectedIndex = 2;
                before = h.Graph.Generate(blur);
                h.Control.SaveToFile(first);
            }
            using (var h = new TexgenHost())
            {
                h.Control.LoadFromFile(first);
                Assert.Equal(2, h.Graph.NodeList.Count);
                Assert.Equal(128, h.Graph.ImageWidth);
                Assert.Equal("128x128", h.Field<ComboBox>("ImageSize").Text);
                // Index 1 is the blur, because loading keeps the node order.
                SameImage(before, h.Graph.Generate(h.Graph.NodeList[1]));
                h.Control.SaveToFile(second);
            }
            // Identical text shows that loading and saving again changes nothing.
            Assert.Equal(File.ReadAllText(first), File.ReadAllText(second));
        }

        [Fact]
        public void OutputFileSettingWritesEnginePixelsAsPng()
        {
            string png = Temp("circle.png");
            // The old file is removed so the check reads this run's output.
            File.Delete(png);
            using (var h = new TexgenHost())
            {
                Node circle = h.AddNode("Menu_Painter_Circle", 40, 60);
                h.Edit(circle, "OutputImageFilename", new SavePictureFilenameType(png));
                // The grid must have the filename row selected, inside the output-file group,
                // checked by their displayed labels.
                Assert.Equal("ファイル名", h.Grid.SelectedGridItem.Label);
                Assert.Equal("出力ファイル", h.Grid.SelectedGridItem.Parent.Label);
                h.Control.WriteOutputFile(true);
            }
            byte[] head = File.ReadAllBytes(png).Take(4).ToArray();
            // The first four bytes of the PNG signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, head);
            using (var written = new Bitmap(png))
                SameImage(EngineCircle(256), written);
        }

        [Fact]
        public void UndoSnapshotRestoresParameterEdit()
        {
            using (var h = new TexgenHost())
            {
                Node circle = h.AddNode("Menu_Painter_Circle", 40, 60);
                h.Click(MouseButtons.Left, new Point(circle.ViewX + 40, circle.ViewY + 60));
                // The snapshot is taken before the edit and acts as the undo point.
                MemoryStream snapshot = h.Control.Serialize();
                h.Edit(circle, "Color", new ColorType(Color.Blue));
                Assert.Equal(Color.Blue.ToArgb(), h.Preview0.GetPixel(128, 128).ToArgb());

                h.Control.Deserialize(snapshot);
                h.Control.RefreshAll();   // what the editor's view does on the repaint after an undo
                Node restored = h.Graph.NodeList.Single();
                Assert.Equal(Color.White.ToArgb(), ((Fenvarex.BM.Texgen.Painter.Circle)restored.Element).Color.Value.ToArgb());
                // After the restore, the selection refers to the restored node instance.
                Assert.Same(restored, h.Selected);
                Assert.Equal(Color.White.ToArgb(), h.Preview0.GetPixel(128, 128).ToArgb());
            }
        }

        [Fact]
        public void ConnectionThatMakesALoopIsRefused()
        {
            using (var h = new TexgenHost())
            {
                Node a = h.AddNode("Menu_Filter_Nop", 40, 60);
                Node b = h.AddNode("Menu_Filter_Nop", 240, 60);
                h.Connect(a, b);
                bool refused = false;
                // A refusal shows a dialog. While its modal loop runs, this timer closes every
                // form other than the host's and records that one appeared.
                var closer = new Timer { Interval = 200 };
                closer.Tick += delegate {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != h.Form).ToList())
                    {
                        refused = true;
                        f.Close();
                    }
                };
                closer.Start();
                // Connecting b back to a would close a loop.
                h.Connect(b, a);
                closer.Stop();

                Assert.True(refused);
                Assert.False(a.IsCircuition());
                // Serialize is called before ConnectionInfo is read.
                h.Control.Serialize();
                // The single input of a stays empty, while b's input holds a's Id.
                Assert.Equal(new[] { "" }, a.ConnectionInfo);
                Assert.Equal(new[] { a.Id }, b.ConnectionInfo);
            }
        }
    }
}

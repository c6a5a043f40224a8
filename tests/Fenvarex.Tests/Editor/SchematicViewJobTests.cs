/*
 * Drives the editor's schematic view as a user would and checks the node tree that results. The
 * editor tests fetch the docked view, start a fresh solution and add an effect project from the
 * empty-space menu. They then act through mouse presses, context-menu clicks and key presses, and
 * inspect the nodes a forward traversal of the solution reaches. Mouse input goes straight to the
 * view's panel by invoking Control's protected mouse handlers, at points computed from a node's
 * global position and the view's scroll and zoom. The draw-context test works on a bare solution
 * outside EditorDomain.Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.IdeCore;
using Xunit;
using static Fenvarex.Tests.Editor.EditorDomain;

namespace Fenvarex.Tests.Editor
{
    public class SchematicViewJobTests
    {
        // The schematic view of the shown layout (the default one docks a schematic view).
        static SchematicView View()
        {
            // Takes the first schematic view form among the dock panel's contents. If the layout
            // has none, the default layout is applied and the lookup repeated with First, so a
            // form that is still missing throws instead of yielding null.
            var form = Field<WeifenLuo.WinFormsUI.Docking.DockPanel>(EditorDomain.Main, "DockPanel").Contents.OfType<SchematicViewForm>().FirstOrDefault();
            if (form == null)
            {
                ApplicationSetting.SetDefaultLayout();
                form = Field<WeifenLuo.WinFormsUI.Docking.DockPanel>(EditorDomain.Main, "DockPanel").Contents.OfType<SchematicViewForm>().First();
            }
            // Activation is followed by DoEvents so the pending window messages are processed
            // before the view is handed to the test.
            form.Activate();
            Application.DoEvents();
            return Field<SchematicView>(form, "view_");
        }

        static Panel ViewPanel(SchematicView v) { return Field<Panel>(v, "ViewPanel"); }

        static Point At(SchematicView v, NodeBase n)
        {
            var p = ViewPanel(v);
            // Maps a node's world position to panel pixels: offset by the scroll, scaled by zoom,
            // centred on the panel. For example, node x 100, Scroll.x 40, Zoom 2 and width 600
            // give (100 - 40) * 2 + 300 = 420. The y axis adds the scroll, matching the frame test
            // where framing sets Scroll.y to minus the node's y.
            return new Point((int)((n.GlobalPosition.x_ - v.Scroll.x_) * v.Zoom + p.Width * 0.5f),
                             (int)((n.GlobalPosition.y_ + v.Scroll.y_) * v.Zoom + p.Height * 0.5f));
        }

        static void Mouse(SchematicView v, string what, MouseButtons button, Point at)
        {
            // OnMouseDown, OnMouseUp and OnMouseMove are protected, so they are found as
            // non-public instance methods of Control. They are invoked on the panel with one click
            // and zero wheel delta at the given point, and no window message is involved.
            typeof(System.Windows.Forms.Control).GetMethod(what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(ViewPanel(v), new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });
        }

        static void Press(SchematicView v, MouseButtons button, Point at)
        {
            // Down and up at the same point make a click with no movement in between.
            Mouse(v, "OnMouseDown", button, at);
            Mouse(v, "OnMouseUp", button, at);
        }

        /// <summary>
        /// A move with no button places the cursor over the node, for the keys that act on the node
        /// under the cursor (O, X, I, E).
        /// </summary>
        static void Hover(SchematicView v, NodeBase n) { Mouse(v, "OnMouseMove", MouseButtons.None, At(v, n)); }

        // The right-click menu of a node (or of empty space), as the view builds it.
        static ContextMenuStrip Menu(SchematicView v, Point at)
        {
            Press(v, MouseButtons.Right, at);
            return v.ContextMenuStrip;
        }

        static void ClickItem(ContextMenuStrip menu, string text)
        {
            // Only top-level items are searched, and First throws when no item has exactly this
            // text, so a renamed entry fails here.
            menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == text).PerformClick();
        }

        // A key as the user presses it in the focused schematic view: through the main form's ProcessCmdKey.
        static bool Key(SchematicView v, Keys key)
        {
            // Focusing the panel makes the view the focused control before the key is sent; the
            // text-box test makes another control active, and Key then returns false.
            ViewPanel(v).Focus();
            return EditorDomain.Key(key);
        }

        static List<NodeBase> Nodes()
        {
            var list = new List<NodeBase>();
            // The list keeps traversal order, so Last in the helpers below means the node visited
            // last.
            SolutionManager.Instance.ForwardTraverseNode(n => list.Add(n));
            return list;
        }

        static void NewSolution()
        {
            // Each editor test starts from a freshly initialized solution.
            Fenvarex.BM.IdeCore.cmd.run.SolutionManager.Initialize();
        }

        // A new solution with one effect project added from the view's empty-space menu.
        static EffectProject NewEffect(SchematicView v)
        {
            NewSolution();
            // The point (5, 5) near the panel's top-left corner serves as empty space, where the
            // menu offers Effect Add; the new project is the last one in traversal order.
            ClickItem(Menu(v, new Point(5, 5)), "Effect Add");
            return Nodes().OfType<EffectProject>().Last();
        }

        /// <summary>
        /// Selecting is a left click at the node's screen point.
        /// </summary>
        static void Select(SchematicView v, NodeBase n) { Press(v, MouseButtons.Left, At(v, n)); }

        [Fact]
        public void NodeMenu_AddsEveryNodeKind()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var project = NewEffect(v);
                // The image project is added from a point near the bottom-left corner instead of
                // (5, 5).
                ClickItem(Menu(v, new Point(5, ViewPanel(v).Height - 5)), "Image Add");
                // ToList takes a snapshot of the matching items, so the loop is not enumerating
                // the live item collection while the clicks run.
                foreach (var item in Menu(v, At(v, project)).Items.OfType<ToolStripMenuItem>().Where(i => i.Text.StartsWith("Add ")).ToList())
                    item.PerformClick();
                // Single requires that the project's menu added exactly one null.
                var nul = Nodes().OfType<EffectNull>().Single();
                // The field and wind entries are taken from the null's menu, so the fields are
                // added under it.
                foreach (var item in Menu(v, At(v, nul)).Items.OfType<ToolStripMenuItem>().Where(i => i.Text.StartsWith("Add Gr") || i.Text.EndsWith("Field") || i.Text == "Add Wind").ToList())
                    item.PerformClick();
                ClickItem(Menu(v, At(v, Nodes().OfType<Image2dProject>().Single())), "Add Background Image");

                var nodes = Nodes();
                // Distinct counts each type once, so the menus must yield six different emitter
                // types and seven different field types.
                Assert.Equal(6, nodes.OfType<EffectEmitter>().Select(e => e.EmitterType).Distinct().Count());
                Assert.Equal(7, nodes.OfType<EffectField>().Select(f => f.FieldType).Distinct().Count());
                Assert.Single(nodes.OfType<ObjectNode>());
                Assert.Single(nodes.OfType<Image2dNode>());
                // Every field must hang directly under the null and none under the project.
                Assert.All(nodes.OfType<EffectField>(), f => Assert.Same(nul, f.Parent));
            });
        }

        // Connecting an effect to a control node moves the effect's nodes under it (the emptied effect goes).
        [Fact]
        public void ConnectKeysAndMenu_MoveTheSelectedEffectUnderTheControlNode()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var a = NewEffect(v);
                ClickItem(Menu(v, At(v, a)), "Add Null");
                var nul = Nodes().OfType<EffectNull>().Single();
                ClickItem(Menu(v, new Point(5, ViewPanel(v).Height - 5)), "Effect Add");
                var b = Nodes().OfType<EffectProject>().Single(p => p != a);
                ClickItem(Menu(v, At(v, b)), "Add Quad");
                var quad = Nodes().OfType<EffectEmitter>().Single();
                // Effect b is selected and the cursor rests on the null of effect a when O is
                // pressed.
                Select(v, b);
                Hover(v, nul);
                Assert.True(Key(v, Keys.O));
                Assert.Same(nul, quad.Parent);
                Assert.DoesNotContain(b, Nodes());

                // X on the hovered quad moves it out of the null. Its new parent is an effect
                // project, which is taken as c and connected back through the null's menu instead
                // of the key.
                Hover(v, quad);
                Assert.True(Key(v, Keys.X));
                var c = Assert.IsType<EffectProject>(quad.Parent);
                Select(v, c);
                ClickItem(Menu(v, At(v, nul)), "Connect Selected Effect");
                Assert.Same(nul, quad.Parent);
            });
        }

        /// <summary>
        /// Draws a project with two emitters straight through the renderer without the editor.
        /// Afterwards exactly one more pop must succeed and the next must throw, so the renderer's
        /// pushes and pops balance and only the base position remains.
        /// </summary>
        [Fact]
        public void DrawingTheTree_LeavesTheDrawContextAtItsBasePosition()
        {
            var solution = new Solution();
            var project = new EffectProject { Name = "Project" };
            solution.Add(project);
            project.Add(new EffectEmitter { Name = "A" });
            project.Add(new EffectEmitter { Name = "B" });
            var ndc = new SchematicViewNodeDrawContext();

            SchematicViewNodeRenderer.Draw(solution, ndc);

            ndc.PopPosition();
            Assert.Throws<InvalidOperationException>(() => ndc.PopPosition());
        }

        [Fact]
        public void ImportingASolutionWithNoNodes_AddsNothing()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                NewSolution();
                // A GUID in the name gives each run its own file in the temp folder.
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvarex-empty-" + Guid.NewGuid().ToString("N") + ".bmsln");
                SolutionManager.Instance.SaveToFile(file);
                // The import entry is looked up by item name rather than by its text.
                var import = Menu(v, new Point(5, 5)).Items["BmslnAdd_MenuItem"];
                // The click runs inside WithFileDialog with the path and extension of the empty
                // solution just saved.
                WithFileDialog(() => import.PerformClick(), file, ".bmsln");
                Assert.Empty(SolutionManager.Instance.Solution.ChildList);
            });
        }

        [Fact]
        public void CopyAndDeleteKeysAndMenu_DuplicateAndRemoveNodes()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var project = NewEffect(v);
                ClickItem(Menu(v, At(v, project)), "Add Quad");
                Select(v, project);
                // C on the selected project duplicates it together with its quad, giving two
                // projects and two emitters.
                Assert.True(Key(v, Keys.C));
                Assert.Equal(2, Nodes().OfType<EffectProject>().Count());
                Assert.Equal(2, Nodes().OfType<EffectEmitter>().Count());

                // The copy is the last project in traversal order; Delete removes it, and D then
                // removes the selected emitter.
                Select(v, Nodes().OfType<EffectProject>().Last());
                Assert.True(Key(v, Keys.Delete));
                Assert.Single(Nodes().OfType<EffectProject>());
                Select(v, Nodes().OfType<EffectEmitter>().Single());
                Assert.True(Key(v, Keys.D));
                Assert.Empty(Nodes().OfType<EffectEmitter>());
                // The menu's Copy and Delete do the same to the project under the cursor.
                ClickItem(Menu(v, At(v, project)), "Copy");
                Assert.Equal(2, Nodes().OfType<EffectProject>().Count());
                ClickItem(Menu(v, At(v, project)), "Delete");
                Assert.DoesNotContain(project, Nodes());
            });
        }

        // A node is renamed through the inspector's edit command; the rename is one undo step (Ctrl+Z).
        [Fact]
        public void Rename_IsUndoneByCtrlZ()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var project = NewEffect(v);
                // The name read before the edit is the value the undo must bring back.
                string name = project.Name;
                Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit(project, "Name", "Renamed");
                Assert.Equal("Renamed", project.Name);
                Assert.True(Key(v, Keys.Control | Keys.Z));
                Assert.Equal(name, project.Name);
            });
        }

        [Fact]
        public void FrameAndZoomKeys_MoveAndScaleTheView()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var project = NewEffect(v);
                // The scroll is set far from the node so that framing has to move it.
                v.Scroll = new Fenvarex.Math.Vector3(5000, 5000, 0);
                // A frames with one project in the solution, so the scroll lands on it: x equals
                // the node's x, and y its negated y, to three decimals.
                Assert.True(Key(v, Keys.A));
                Assert.Equal(project.GlobalPosition.x_, v.Scroll.x_, 3);
                Assert.Equal(-project.GlobalPosition.y_, v.Scroll.y_, 3);
                v.Scroll = new Fenvarex.Math.Vector3(5000, 5000, 0);
                Select(v, project);
                Assert.True(Key(v, Keys.S));
                Assert.Equal(project.GlobalPosition.x_, v.Scroll.x_, 3);

                // From the reset zoom of 1.0 the results fit steps of 0.2: W gives 1.2, two Q
                // presses give 1.0 and then 0.8, and the enlarge button brings it back to 1.0.
                v.ScaleReset();
                Assert.True(Key(v, Keys.W));
                Assert.Equal(1.2f, v.Zoom, 3);
                Assert.True(Key(v, Keys.Q));
                Assert.True(Key(v, Keys.Q));
                Assert.Equal(0.8f, v.Zoom, 3);
                Field<ToolStripButton>(v, "ToLargeButton").PerformClick();
                Assert.Equal(1.0f, v.Zoom, 3);
            });
        }

        [Fact]
        public void AutoLayoutKeyAndButton_LineUpTheChildren()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var project = NewEffect(v);
                ClickItem(Menu(v, At(v, project)), "Add Quad");
                ClickItem(Menu(v, At(v, project)), "Add Particle");
                var kids = Nodes().OfType<EffectEmitter>().ToList();
                // The edit command moves the first emitter far off to (900, 900), so a layout that
                // lines it up must change its x.
                Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit(kids[0], "LocalPosition", new Fenvarex.Math.Vector3(900, 900, 0));
                Hover(v, project);
                Assert.True(Key(v, Keys.I));
                Assert.NotEqual(900f, kids[0].LocalPosition.x_);

                Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit(kids[1], "LocalPosition", new Fenvarex.Math.Vector3(900, 900, 0));
                Select(v, project);
                Field<ToolStripButton>(v, "DispositionButton").PerformClick();
                Assert.NotEqual(900f, kids[1].LocalPosition.x_);

                // A deeper level is lined up too, and one Ctrl+Z puts it back.
                ClickItem(Menu(v, At(v, project)), "Add Null");
                var nul = Nodes().OfType<EffectNull>().Single();
                ClickItem(Menu(v, At(v, nul)), "Add Wind");
                var wind = Nodes().OfType<EffectField>().Single();
                Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit(wind, "LocalPosition", new Fenvarex.Math.Vector3(900, 900, 0));
                Hover(v, project);
                Assert.True(Key(v, Keys.I));
                Assert.NotEqual(900f, wind.LocalPosition.x_);
                Assert.True(Key(v, Keys.Control | Keys.Z));
                Assert.Equal(900f, wind.LocalPosition.x_);
            });
        }

        // E flips the expansion of the node under the cursor (it replaces E's zoom reset); V the display of the selection.
        [Fact]
        public void ExpandAndVisibleKeys_FlipTheNode()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var project = NewEffect(v);
                ClickItem(Menu(v, At(v, project)), "Add Null");
                var nul = Nodes().OfType<EffectNull>().Single();
                Select(v, nul);
                // V turns off the display flag of the selected null.
                Assert.True(Key(v, Keys.V));
                Assert.False(nul.UberParam.Basic_Meta_Display);

                // The state is read first, so the test holds whichever way the project starts.
                bool expand = project.IsExpand;
                Hover(v, project);
                Assert.True(Key(v, Keys.E));
                Assert.Equal(!expand, project.IsExpand);
            });
        }

        // Rules and error paths the jobs rest on.

        [Fact]
        public void ConnectWithNoEffectSelected_SaysSoAndChangesNothing()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var project = NewEffect(v);
                ClickItem(Menu(v, At(v, project)), "Add Null");
                var nul = Nodes().OfType<EffectNull>().Single();
                // A left press on empty space at (5, 5) leaves no effect selected before O is
                // pressed.
                Press(v, MouseButtons.Left, new Point(5, 5));
                int shown;
                using (var boxes = new MessageBoxCloser())
                {
                    Hover(v, nul);
                    Assert.True(Key(v, Keys.O));
                    // The count is read inside the using block, before the closer's timer is
                    // disposed.
                    shown = boxes.Closed;
                }
                Assert.Equal(1, shown);
                // The null must still hang under its original project.
                Assert.Same(project, nul.Parent);
            });
        }

        [Fact]
        public void Keys_AreLeftToATextBoxThatHasFocus()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                var project = NewEffect(v);
                Select(v, project);
                var form = (Form)v.Parent;
                // A text box added to the view becomes the form's active control, taking the key
                // away from the panel.
                var box = new TextBox();
                v.Controls.Add(box);
                try
                {
                    form.ActiveControl = box;
                    // Delete must go unhandled, and the selected project must survive.
                    Assert.False(EditorDomain.Key(Keys.Delete));
                    Assert.Single(Nodes().OfType<EffectProject>());
                }
                finally { v.Controls.Remove(box); box.Dispose(); }
            });
        }

        [Fact]
        public void Zoom_IsHeldWithinItsBoundsAndDisablesTheButtonAtEach()
        {
            EditorDomain.Run(() =>
            {
                var v = View();
                // Out-of-range values are clamped: 10 becomes 4 and 0 becomes 0.2. The button for
                // the direction that is exhausted is disabled and the other re-enabled.
                v.Zoom = 10f;
                Assert.Equal(4f, v.Zoom);
                Assert.False(Field<ToolStripButton>(v, "ToLargeButton").Enabled);
                v.Zoom = 0f;
                Assert.Equal(0.2f, v.Zoom);
                Assert.False(Field<ToolStripButton>(v, "ToSmallButton").Enabled);
                Assert.True(Field<ToolStripButton>(v, "ToLargeButton").Enabled);
                // The zoom is reset so later tests start from 1.0.
                v.ScaleReset();
            });
        }
    }
}

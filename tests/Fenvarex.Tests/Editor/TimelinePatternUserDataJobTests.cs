/*
 * These tests exercise the timeline view and the inspector's texture-pattern and user-data forms
 * in the running editor. NewTimeline builds a fresh solution holding one project with two
 * emitters. It opens the timeline view the first time, then forces a rebuild. The mouse tests call
 * Control's protected On* handlers by reflection, placing the pointer through the view's column
 * widths, its scroll values and RowTop. The form tests press buttons by their text and check the
 * emitter parameters and one-step undo. The user-data test runs a timer-driven state machine in
 * the static step_ and ticks_, because Show blocks in a modal loop.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.IDEParam;
using Xunit;
using static Fenvarex.Tests.Editor.EditorDomain;

namespace Fenvarex.Tests.Editor
{
    // The timeline holder and the inspector's pattern and element forms, through the running editor.
    public class TimelinePatternUserDataJobTests
    {
        /// <summary>
        /// Resolves the non-public instance method by name on Control, so the invoke dispatches to
        /// the panel's override; a wrong name throws, because GetMethod returns null.
        /// </summary>
        static void Raise(System.Windows.Forms.Control c, string method, EventArgs e)
        {
            typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static void Mouse(System.Windows.Forms.Control c, string method, int x, int y)
        {
            // Move events carry no button; every other event is a single left click, with no wheel
            // delta.
            Raise(c, method, new MouseEventArgs(method == "OnMouseMove" ? MouseButtons.None : MouseButtons.Left, 1, x, y, 0));
        }

        // A new solution with a project holding two emitters, shown on the editor's timeline.
        static TimelineView NewTimeline(out EffectEmitter a, out EffectEmitter b)
        {
            MainForm main = EditorDomain.Main;
            Fenvarex.BM.IdeCore.cmd.run.SolutionManager.Initialize();
            // Both emitters and the project take their parameters from the default node's
            // UberParam.
            var project = new EffectProject(ApplicationManager.Instance.DefualtNode.UberParam);
            a = new EffectEmitter(ApplicationManager.Instance.DefualtNode.UberParam);
            b = new EffectEmitter(ApplicationManager.Instance.DefualtNode.UberParam);
            // A 60-frame life gives each emitter a life bar of nonzero width, which the first test
            // checks.
            a.UberParam.Basic_Basic_Life = b.UberParam.Basic_Basic_Life = 60;
            a.UberParam.Basic_Basic_EmitterType = b.UberParam.Basic_Basic_EmitterType = Fenvarex.BM.Enums.EmitterType.Quad;
            // Curves whose type filter takes them: translate and rotate by curve value.
            b.UberParam.Translate_Basic_TranslateType = Fenvarex.BM.Enums.TranslateType.CurveValue;
            b.UberParam.Rotate_Basic_RotateType = Fenvarex.BM.Enums.RotateType.CurveValue;
            Fenvarex.BM.IdeCore.cmd.run.Node.Add(SolutionManager.Instance.Solution, project);
            Fenvarex.BM.IdeCore.cmd.run.Node.Add(project, a);
            Fenvarex.BM.IdeCore.cmd.run.Node.Add(project, b);
            a.Selected = b.Selected = true;
            // The view is opened through the menu only once; later calls reuse the first form in
            // form_list_.
            if (TimelineViewForm.form_list_.Count == 0)
            {
                ((ToolStripMenuItem)Field(main, "MainMenu_View_TimelineView")).PerformClick();
            }
            // First throws if the form holds no TimelineView.
            TimelineView view = TimelineViewForm.form_list_[0].Controls.OfType<TimelineView>().First();
            // Forces the holder to rebuild its rows for the new solution; DoEvents then processes
            // the repaint before the view is returned.
            ApplicationManager.Instance.Repaint(new RepaintDetail { TimelineView = true, TimelineViewForceRebuild = true });
            Application.DoEvents();
            return view;
        }

        // Top of the node's row in the view, as the holder stacks the rows.
        static int RowTop(TimelineView view, NodeBase node)
        {
            var rows = ((TimelineViewNodeHolder)Field(view, "nodes")).ObjectList;
            // Sums the heights of the rows before the node, then subtracts the vertical scroll.
            // For example, rows 16 and 40 high with scroll 10 give the third row a top of 46. If
            // the node is absent, every row is summed.
            return rows.TakeWhile(r => r.DataNode != node).Sum(r => r.PanelHeight) - ((ScrollBar)Field(view, "VScrollBar")).Value;
        }

        [Fact]
        public void Timeline_ShowsABarPerNode_AndDraggingABarStartMovesItsActiveStartUndoably()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter a, b;
                TimelineView view = NewTimeline(out a, out b);
                var holder = (TimelineViewNodeHolder)Field(view, "nodes");
                // One row per node, in the solution's AllNode order.
                Assert.Equal(SolutionManager.Instance.AllNode, holder.ObjectList.Select(r => r.DataNode));
                Assert.Contains(holder.ObjectList, r => r.DataNode == a && r.LifeBarRightX > r.LifeBarLeftX);
                Assert.Contains(holder.ObjectList, r => r.DataNode == b && r.LifeBarRightX > r.LifeBarLeftX);

                var panel = (System.Windows.Forms.Control)Field(view, "ViewPanel");
                TimelineNode row = holder.ObjectList.First(r => r.DataNode == b);
                int start = b.UberParam.Basic_Basic_ActiveStart;
                // Panel x: the tag and value columns lie left of the bars, so +2 lands just inside
                // the left end of b's bar, shifted back by the horizontal scroll.
                int x = view.TagWidth + view.ValueWidth + row.LifeBarLeftX + 2 - ((ScrollBar)Field(view, "HScrollBar")).Value;
                // Eight pixels below the row's top, so the point lies inside b's row.
                int y = RowTop(view, b) + 8;
                Mouse(panel, "OnMouseMove", x, y);
                // Hovering over a bar's start edge must switch the view's cursor to VSplit before
                // a drag can start.
                Assert.Equal(Cursors.VSplit, Field(view, "cursor_"));
                Mouse(panel, "OnMouseDown", x, y);
                // The test expects a drag of 2.5 frame widths to move ActiveStart by exactly 2
                // frames.
                Mouse(panel, "OnMouseMove", x + (int)(2.5f * row.FrameWidthUnit), y);
                Mouse(panel, "OnMouseUp", x + (int)(2.5f * row.FrameWidthUnit), y);
                Assert.Equal(start + 2, b.UberParam.Basic_Basic_ActiveStart);
                // Only the dragged node changes; a keeps its start.
                Assert.Equal(start, a.UberParam.Basic_Basic_ActiveStart);

                // A single undo restores b's start, so the whole drag is one command.
                Fenvarex.BM.IdeCore.cmd.run.UndoManager.Undo();
                Assert.Equal(start, b.UberParam.Basic_Basic_ActiveStart);
            });
        }

        [Fact]
        public void Timeline_DoubleClickOnAParameterRowOpensItsCurve()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter a, b;
                TimelineView view = NewTimeline(out a, out b);
                var panel = (System.Windows.Forms.Control)Field(view, "ViewPanel");
                TimelineNode row = ((TimelineViewNodeHolder)Field(view, "nodes")).ObjectList.First(r => r.DataNode == b);
                // Four pixels into the bar area, past the tag and value columns.
                int x = view.TagWidth + view.ValueWidth + 4;
                Raise(panel, "OnMouseEnter", EventArgs.Empty);
                // First b's own row, then 16 pixels lower, the first parameter row. Each pass
                // sends down, double-click and up, in the order a real click gives.
                foreach (int y in new[] { RowTop(view, b) + 8, RowTop(view, b) + 16 + 8 })
                {
                    Mouse(panel, "OnMouseDown", x, y);
                    Raise(panel, "OnDoubleClick", EventArgs.Empty);
                    Mouse(panel, "OnMouseUp", x, y);
                }
                Assert.True(b.IsExpanded);
                // The first double-click expanded the node, and the second expanded only the first
                // parameter panel.
                Assert.True(row.PanelList[0].IsExpanded);
                Assert.False(row.PanelList[1].IsExpanded);
            });
        }

        [Fact]
        public void Timeline_RequestedParamIsOpenedAndScrolledTo()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter a, b;
                TimelineView view = NewTimeline(out a, out b);
                var holder = (TimelineViewNodeHolder)Field(view, "nodes");
                // The second parameter panel of b, so reaching it needs the node opened and the
                // first panel left closed.
                var attr = holder.ObjectList.First(r => r.DataNode == b).PanelList[1].SrcGupAttr;
                var scroll = (ScrollBar)Field(view, "VScrollBar");
                // Read before the request, since opening rows can change the scroll range.
                int maximum = scroll.Maximum;
                ApplicationManager.Instance.RequestCurrentTimelineParam(b, attr.GroupName, attr.UnitName, attr.ParamName);
                TimelineNode row = holder.ObjectList.First(r => r.DataNode == b);
                Assert.True(b.IsExpanded && row.PanelList[1].IsExpanded && !row.PanelList[0].IsExpanded);
                // Earlier rows' heights, plus b's 16-pixel header, plus the first panel's height,
                // which stays closed.
                int expected = holder.ObjectList.TakeWhile(r => r != row).Sum(r => r.PanelHeight) + 16 + row.PanelList[0].PanelHeight;
                Assert.Equal(expected, holder.ParamPosY(b, attr.GroupName, attr.UnitName, attr.ParamName));
                // Scrolled there, as far as the scroll range before the opening allows.
                Assert.Equal(System.Math.Min(expected, maximum), scroll.Value);
            });
        }

        static Button ButtonOf(Form f, string text)
        {
            // Looks only at the form's direct children; First throws if no button has that text.
            return f.Controls.OfType<Button>().First(c => c.Text == text);
        }

        [Fact]
        public void TexturePatternForm_AddedPatternReachesTheNodesClipAnimation_Undoably()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter a, b;
                NewTimeline(out a, out b);
                // Only a stays selected; the check on b's pattern count shows the edit reaches a
                // only.
                b.Selected = false;
                var form = new InspectorTextureEditForm();
                form.Show(a, "Texture_Layer1_Pattern");
                var grid = form.Controls.OfType<DataGridView>().First();
                // Two patterns are added; the second row then gets 4 frames in column 0 and width
                // 0.5 in column 3.
                ButtonOf(form, "Add").PerformClick();
                ButtonOf(form, "Add").PerformClick();
                grid.Rows[1].Cells[0].Value = "4";
                grid.Rows[1].Cells[3].Value = "0.5";
                // The test expects Up to move the edited second row to the front, as the checks on
                // index 0 show.
                ButtonOf(form, "Up").PerformClick();
                ButtonOf(form, "OK").PerformClick();

                var clip = a.UberParam.Texture_Layer1_Pattern;
                Assert.Equal(2, clip.PatternCount);
                Assert.Equal(4, clip.TexturePatternArray[0].FrameCount);
                Assert.Equal(0.5f, clip.TexturePatternArray[0].Width);
                // The pattern left unedited keeps a frame count of 1.
                Assert.Equal(1, clip.TexturePatternArray[1].FrameCount);
                Assert.Equal(0, b.UberParam.Texture_Layer1_Pattern.PatternCount);
                // OK both writes the patterns to the node and disposes the form.
                Assert.True(form.IsDisposed);

                // One undo removes both added patterns, so OK applies them as a single command.
                Fenvarex.BM.IdeCore.cmd.run.UndoManager.Undo();
                Assert.Equal(0, a.UberParam.Texture_Layer1_Pattern.PatternCount);
            });
        }

        /// <summary>
        /// Shared between the test and its timer handler. step_ runs 0 while waiting for the
        /// dialog, 1 once the element form is requested, 2 after the edits, and 3 once the dialog
        /// is accepted. ticks_ counts idle ticks.
        /// </summary>
        static int step_, ticks_;

        [Fact]
        public void UserDataElementForm_ReorderAndDeleteReachTheUserData()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter a, b;
                NewTimeline(out a, out b);
                var data = new UserData();
                // Three Int elements in the order one, two, three.
                foreach (string name in new[] { "one", "two", "three" }) data.AddElement(name, Fenvarex.BM.Enums.UserDataElementType.Int);
                a.UberParam.Basic_Basic_UserData = data;

                // In the user-data dialog: open the element form; there move "one" down and delete
                // "three"; OK both.
                step_ = ticks_ = 0;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Any open element form is taken; the user-data dialog must be visible.
                    var elements = Application.OpenForms.OfType<InspectorUserDataEditElementControlForm>().FirstOrDefault();
                    var dialog = Application.OpenForms.OfType<InspectorUserDataEditForm>().FirstOrDefault(f => f.Visible);
                    // Checked first, so while the element form is open, the dialog beneath it,
                    // still visible, is left alone.
                    if (elements != null && step_ == 1)
                    {
                        var list = elements.Controls.OfType<ListBox>().First();
                        // "one" moves down, giving two, one, three. Index 2 is then "three", and
                        // deleting it leaves two, one, as the final assertion expects.
                        list.SelectedIndex = 0;
                        ButtonOf(elements, "Down").PerformClick();
                        list.SelectedIndex = 2;
                        ButtonOf(elements, "Delete").PerformClick();
                        ButtonOf(elements, "OK").PerformClick();
                        step_ = 2;
                    }
                    else if (dialog != null && step_ == 0)
                    {
                        // Set before the click is posted, so the next tick does not request the
                        // element form again.
                        step_ = 1;
                        // Opened after this tick returns: the timer does not tick again inside its own tick.
                        dialog.BeginInvoke((Action)(() => dialog.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripItem>()).First(i => i.Name == "ControlElementStripButton").PerformClick()));
                    }
                    else if (dialog != null && step_ == 2)
                    {
                        step_ = 3;
                        // Setting DialogResult ends the dialog's modal loop, so Show below
                        // returns.
                        dialog.DialogResult = DialogResult.OK;
                    }
                    else if (++ticks_ > 100) { timer.Stop(); if (dialog != null) dialog.DialogResult = DialogResult.Cancel; }
                };
                timer.Start();
                // Blocks in the dialog's modal loop while the timer drives it; the test expects
                // true once OK is given.
                bool stored = InspectorUserDataEditForm.Instance.Show(a, "Basic_Basic_UserData");
                // Stopped here too, since the timer is not disposed and would keep ticking after
                // the test.
                timer.Stop();

                Assert.True(stored);
                Assert.Equal(new[] { "two", "one" }, a.UberParam.Basic_Basic_UserData.UserDataElementArray.Select(u => u.Name));
            });
        }
    }
}

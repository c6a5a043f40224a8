/*
 * Tests the inspector the editor builds for a solution's selected nodes. It covers which groups
 * show, how row edits reach the nodes' UberParam, undo, multi-selection marks and the rows that a
 * type choice enables or disables. Show starts a fresh solution, adds a project and the given
 * nodes through the command layer, selects them and refreshes the inspector. Group, Row and Menu
 * then reach a named group, a keyed row in it or an item of its popup menu. Input is given as a
 * user gives it, by setting control values or by raising protected key and mouse methods through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.IDEParam;
using Fenvarex.Control;
using Xunit;
using static Fenvarex.Tests.Editor.EditorDomain;

namespace Fenvarex.Tests.Editor
{
    // The inspector as InspectorView builds it (IdeNodeInspectorBuilder.Build) for a solution's selected nodes.
    public class InspectorTests
    {
        // A new solution holding a project with the given nodes, all selected, shown in the editor's inspector.
        static InspectorView Show(params NodeBase[] nodes)
        {
            MainForm main = EditorDomain.Main;
            // Initialize is called on every Show so that each test starts from a new solution,
            // with only its own nodes selected.
            Fenvarex.BM.IdeCore.cmd.run.SolutionManager.Initialize();
            var project = new EffectProject(ApplicationManager.Instance.DefualtNode.UberParam);
            Fenvarex.BM.IdeCore.cmd.run.Node.Add(SolutionManager.Instance.Solution, project);
            foreach (NodeBase node in nodes)
            {
                Fenvarex.BM.IdeCore.cmd.run.Node.Add(project, node);
                // Every added node is selected, and the inspector is built for the selection.
                node.Selected = true;
            }
            // The private list is fetched before the menu click and read after it, so the opened
            // view must land in this same list instance.
            var views = (List<InspectorView>)Field(ApplicationManager.Instance, "inspector_view_list_");
            if (views.Count == 0)
            {
                ((ToolStripMenuItem)Field(main, "MainMenu_View_Inspector")).PerformClick();
                Application.DoEvents();
            }
            // The inspector is refreshed for the current selection, and DoEvents lets it lay out
            // before rows are looked up.
            ApplicationManager.Instance.RefreshInspectorContainer();
            Application.DoEvents();
            return views[0];
        }

        static EffectEmitter Emitter(int life)
        {
            // Main is evaluated before ApplicationManager.Instance is used, as in Show.
            _ = EditorDomain.Main;
            var emitter = new EffectEmitter(ApplicationManager.Instance.DefualtNode.UberParam);
            // The emitter is a Quad with the given life, and its other parameters are copied from
            // the default node's UberParam.
            emitter.UberParam.Basic_Basic_EmitterType = EmitterType.Quad;
            emitter.UberParam.Basic_Basic_Life = life;
            return emitter;
        }

        static RollupControlGridPanel Group(InspectorView view, string name)
        {
            // Single requires exactly one group with that name in the container panel.
            return ((ColumnLayoutPanel)Field(view, "ContainerPanel")).Controls.OfType<RollupControlGridPanel>().Single(g => g.Name == name);
        }

        static T Row<T>(InspectorView view, string group, string key) where T : System.Windows.Forms.Control
        {
            return (T)Group(view, group).FindControlByKey(key);
        }

        static void Menu(InspectorView view, string group, string key)
        {
            // The popup item is found by the parameter key and clicked.
            Group(view, group).EditPopupMenu.Items[key].PerformClick();
        }

        [Fact]
        public void SelectingAnEmitter_ShowsItsGroupsWithItsValues()
        {
            EditorDomain.Run(() =>
            {
                InspectorView view = Show(Emitter(77));
                foreach (string group in new[] { "Basic", "Generate", "GenerateShape", "Translate", "Rotate", "Scale" })
                {
                    // The group name is passed as the failure message, so an assertion failure
                    // names the hidden group.
                    Assert.True(Group(view, group).Visible, group);
                }
                Assert.Equal(77m, Row<NumberEdit>(view, "Basic", "Basic_Basic_Life").Value);
                Assert.IsType<Fenvarex.Control.ComboBox>(Row<System.Windows.Forms.Control>(view, "Translate", "Translate_Basic_TranslateType"));
                // Field stays hidden for an emitter. AGoalFieldsShape_EnablesTheAreaRowsItUses
                // shows that it appears for a field node.
                Assert.False(Group(view, "Field").Visible);
            });
        }

        [Fact]
        public void ANumberEdit_ChangesTheNodesUberParam_Undoably()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter emitter = Emitter(60);
                InspectorView view = Show(emitter);
                // Setting Value alone writes to the node and records an undo step, and
                // UndoManager.Undo returns the life to 60.
                Row<NumberEdit>(view, "Basic", "Basic_Basic_Life").Value = 90;
                Assert.Equal(90, emitter.UberParam.Basic_Basic_Life);
                Fenvarex.BM.IdeCore.cmd.run.UndoManager.Undo();
                Assert.Equal(60, emitter.UberParam.Basic_Basic_Life);
            });
        }

        // Types text into one field (x_, y_ or z_) of a vector row and confirms it with Enter, as the user does.
        static void Type(VectorEdit row, string field, string text)
        {
            NumberEdit edit = Field<NumberEdit>(row, field);
            edit.Text = text;
            // OnKeyDown is protected, so Enter is delivered through reflection. This commit is
            // what writes the typed text to the node.
            typeof(NumberEdit).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { new KeyEventArgs(Keys.Return) });
        }

        static float[] Xyz(Fenvarex.Math.Vector3 v)
        {
            return new[] { v.x_, v.y_, v.z_ };
        }

        [Fact]
        public void AVectorRow_KeepsTheTypedDecimals_Undoably()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter emitter = Emitter(60);
                InspectorView view = Show(emitter);
                var row = Row<VectorEdit>(view, "Translate", "Translate_Value_Initial");
                float z = emitter.UberParam.Translate_Value_Initial.z_;
                // The x text is an expression, so 1+0.5 is stored as 1.5.
                Type(row, "x_", "1+0.5");
                Type(row, "y_", "0.25");
                Type(row, "z_", "-2.125");
                Assert.Equal(new[] { 1.5f, 0.25f, -2.125f }, Xyz(emitter.UberParam.Translate_Value_Initial));
                ((ToolStripMenuItem)Field(EditorDomain.Main, "MainMenu_Edit_Undo")).PerformClick();
                // Each Enter is its own undo step. One Undo reverts only z to its value before the
                // edit, while x and y keep 1.5 and 0.25.
                Assert.Equal(new[] { 1.5f, 0.25f, z }, Xyz(emitter.UberParam.Translate_Value_Initial));
            });
        }

        [Fact]
        public void AVectorRowDrag_StoresTheValueScaledByTheUnitRange_AsTypingDoes()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter emitter = Emitter(60);
                InspectorView view = Show(emitter);
                NumberEdit x = Field<NumberEdit>(Row<VectorEdit>(view, "Translate", "Translate_Value_Initial"), "x_");
                Action<string, int> mouse = (name, y) => typeof(NumberEdit).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(x, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, y, 0) });
                // With a range of 0.1, a displayed 5 would be stored as 0.5. The node holds the
                // displayed value times the range, which matches what typing stores.
                ApplicationManager.Instance.Range = 0.1m;
                try
                {
                    x.UpButton(); // a press on the spin button, then a drag upwards
                    // The press at y = 10 followed by a move to y = 0 drags upwards by 10 pixels
                    // before the release.
                    mouse("OnMouseDown", 10);
                    mouse("OnMouseMove", 0);
                    mouse("OnMouseUp", 0);
                    Assert.Equal((float)x.Value * 0.1f, emitter.UberParam.Translate_Value_Initial.x_, 5);
                }
                finally
                {
                    // The range is put back to 1.0 even when an assertion fails.
                    ApplicationManager.Instance.Range = 1.0m;
                }
            });
        }

        [Fact]
        public void AVectorRowWithNoHandlerClass_SetsEverySelectedNode_AndClearsItsMark()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter a = Emitter(60), b = Emitter(60);
                // b differs from a in Translate_Speed_Range, so its x field starts marked
                // Invalidate.
                b.UberParam.Translate_Speed_Range = new Fenvarex.Math.Vector3(1, 2, 3);
                InspectorView view = Show(a, b);
                var row = Row<VectorEdit>(view, "Translate", "Translate_Speed_Range");
                Assert.Equal(ValueValidateType.Invalidate, row.ValueValidateX);
                Type(row, "x_", "4.5");
                Assert.Equal(4.5f, a.UberParam.Translate_Speed_Range.x_);
                // Only the typed x is written to every selected node, and b keeps its own y and z
                // of 2 and 3. The mark then turns Validate.
                Assert.Equal(new[] { 4.5f, 2f, 3f }, Xyz(b.UberParam.Translate_Speed_Range));
                Assert.Equal(ValueValidateType.Validate, row.ValueValidateX);
            });
        }

        [Fact]
        public void TheFirstTexturesPicture_IsChosenFromTheTextureDatabase()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter emitter = Emitter(60);
                InspectorView view = Show(emitter);
                var box = Row<Fenvarex.BM.InspectorViewResourceSelectBox>(view, "Texture1", "Texture_Layer1_PictureName");
                var open = Field<System.Windows.Forms.Button>(box, "FileopenButton");
                Assert.Equal("...", open.Text);
                // A 4 by 4 PNG named spark.png is written into the texture database folder, with
                // backslashes in the path turned into forward slashes.
                string file = DatabaseManager.Instance.TextureDatabaseDir.Replace('\\', '/') + "spark.png";
                using (var picture = new System.Drawing.Bitmap(4, 4)) picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                WithFileDialog(() => open.PerformClick(), file, ".png");
                // The picture name is stored without its extension, both in the node and in the
                // box.
                Assert.Equal("spark", emitter.UberParam.Texture_Layer1_PictureName);
                Assert.Equal("spark", box.Text);
            });
        }

        [Fact]
        public void AMultiSelection_MarksTheDifferingValuesInvalidate()
        {
            EditorDomain.Run(() =>
            {
                InspectorView view = Show(Emitter(10), Emitter(20));
                // Lives of 10 and 20 differ, so that row is Invalidate. ActiveStart is the same
                // for both nodes and stays Validate.
                Assert.Equal(ValueValidateType.Invalidate, Row<NumberEdit>(view, "Basic", "Basic_Basic_Life").ValueValidate);
                Assert.Equal(ValueValidateType.Validate, Row<NumberEdit>(view, "Basic", "Basic_Basic_ActiveStart").ValueValidate);
            });
        }

        [Fact]
        public void TheTranslateType_DisablesTheRowsItDoesNotUse()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter emitter = Emitter(60);
                InspectorView view = Show(emitter);
                var type = Row<Fenvarex.Control.ComboBox>(view, "Translate", "Translate_Basic_TranslateType");
                // Constant leaves the initial speed row disabled, and NewtonDynamics enables it
                // again.
                type.ChangeSelectedIndexFromTypeConstIndex((int)TranslateType.Constant);
                Assert.Equal(TranslateType.Constant, emitter.UberParam.Translate_Basic_TranslateType);
                Assert.False(Row<VectorEdit>(view, "Translate", "Translate_Speed_Initial").Enabled);
                type.ChangeSelectedIndexFromTypeConstIndex((int)TranslateType.NewtonDynamics);
                Assert.True(Row<VectorEdit>(view, "Translate", "Translate_Speed_Initial").Enabled);
            });
        }

        [Fact]
        public void AGroupMenu_OpensTheParametersCurveOnTheTimeline()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter emitter = Emitter(60);
                // The translate type is set to CurveValue before Show, so the curve parameter is
                // in use when its menu item is clicked.
                emitter.UberParam.Translate_Basic_TranslateType = TranslateType.CurveValue;
                InspectorView view = Show(emitter);
                if (TimelineViewForm.form_list_.Count == 0)
                {
                    ((ToolStripMenuItem)Field(EditorDomain.Main, "MainMenu_View_TimelineView")).PerformClick();
                }
                TimelineView timeline = TimelineViewForm.form_list_[0].Controls.OfType<TimelineView>().First();
                // The timeline is repainted with a forced rebuild so that it holds a row for the
                // new emitter before the menu is used.
                ApplicationManager.Instance.Repaint(new RepaintDetail { TimelineView = true, TimelineViewForceRebuild = true });
                Application.DoEvents();
                Menu(view, "Translate", "Translate_Value_Curve");
                TimelineNode row = ((TimelineViewNodeHolder)Field(timeline, "nodes")).ObjectList.First(r => r.DataNode == emitter);
                Assert.True(row.IsExpanded);
                // The menu must expand the emitter's row and, inside it, the panel of
                // Translate_Value_Curve.
                Assert.True(row.PanelList.Single(p => p.SrcGupAttr.ParamName == "Translate_Value_Curve").IsExpanded);
            });
        }

        [Fact]
        public void AGoalFieldsShape_EnablesTheAreaRowsItUses()
        {
            EditorDomain.Run(() =>
            {
                _ = EditorDomain.Main;
                var field = new EffectField(ApplicationManager.Instance.DefualtNode.UberParam);
                field.UberParam.Basic_Basic_FieldType = FieldType.Goal;
                // A goal field with a Point shape keeps the area rows disabled. Switching to
                // Sphere enables Area_Inside and the horizontal start angle.
                field.UberParam.Field_Basic_FieldGoalShapeType = FieldGoalShapeType.Point;
                InspectorView view = Show(field);
                Assert.True(Group(view, "Field").Visible);
                Assert.False(Row<NumberEdit>(view, "Field", "Field_Area_Inside").Enabled);
                Row<Fenvarex.Control.ComboBox>(view, "Field", "Field_Basic_FieldGoalShapeType").ChangeSelectedIndexFromTypeConstIndex((int)FieldGoalShapeType.Sphere);
                Assert.Equal(FieldGoalShapeType.Sphere, field.UberParam.Field_Basic_FieldGoalShapeType);
                Assert.True(Row<NumberEdit>(view, "Field", "Field_Area_Inside").Enabled);
                Assert.True(Row<NumberEdit>(view, "Field", "Field_HorizontalArea_StartAngle").Enabled);
            });
        }

        [Fact]
        public void AColourEdit_ReachesTheNode()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter emitter = Emitter(60);
                InspectorView view = Show(emitter);
                var button = Row<CustomColorSelectButton>(view, "Color", "Color_Center_Value");
                button.Color = new DecimalColor(1m, 0.25m, 0.5m, 0.75m);
                // The second argument is read back as red and the fourth as blue, 0.25 and 0.75.
                Assert.Equal(0.25f, emitter.UberParam.Color_Center_Value.r_);
                Assert.Equal(0.75f, emitter.UberParam.Color_Center_Value.b_);
            });
        }

        [Fact]
        public void TheTextureGroupMenu_OpensThePatternEditor()
        {
            EditorDomain.Run(() =>
            {
                InspectorView view = Show(Emitter(60));
                Menu(view, "Texture1", "Texture_Layer1_Pattern");
                // Single requires exactly one pattern editor to be open, and it is closed
                // afterwards.
                Form editor = Application.OpenForms.OfType<InspectorTextureEditForm>().Single();
                editor.Close();
            });
        }

        [Fact]
        public void TheUserDataEditor_AddsAnElementToTheNode()
        {
            EditorDomain.Run(() =>
            {
                EffectEmitter emitter = Emitter(60);
                InspectorView view = Show(emitter);
                // The editors that the menu click opens are answered from two timers that tick
                // every 100 ms while the click runs. store drives the user data editor, and add
                // fills in the element form.
                var add = new System.Windows.Forms.Timer { Interval = 100 };
                var store = new System.Windows.Forms.Timer { Interval = 100 };
                bool added = false;
                Exception typed = null;
                add.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<InspectorUserDataEditElementAddForm>().FirstOrDefault();
                    if (f != null)
                    {
                        ((System.Windows.Forms.TextBox)Field(f, "NameTextBox")).Text = "speed";
                        ((System.Windows.Forms.Button)Field(f, "FormOkButton")).PerformClick();
                        added = true;
                        add.Stop();
                    }
                };
                store.Tick += (s, e) =>
                {
                    var f = InspectorUserDataEditForm.Instance;
                    // Ticks before the editor is shown do nothing. Once it is visible, this timer
                    // stops itself and starts the add timer before clicking Add Element, whose
                    // form the add timer answers.
                    if (!f.Visible) return;
                    store.Stop();
                    add.Start();
                    ((ToolStripButton)Field(f, "AddElementStripButton")).PerformClick();
                    // A value beyond the int range is held to it.
                    try { All(f).OfType<NumberEdit>().Single().Value = 3000000000; } catch (Exception ex) { typed = ex; }
                    // OK is given only if the element form was answered, so a failed add closes
                    // the editor with Cancel.
                    f.DialogResult = added ? DialogResult.OK : DialogResult.Cancel;
                };
                store.Start();
                Menu(view, "Basic", "Basic_Basic_UserData");
                Assert.True(added);
                Assert.Null(typed);
                // The element named speed must be stored with its value held at int.MaxValue.
                Assert.Contains(emitter.UberParam.Basic_Basic_UserData.UserDataElementArray, u => u.Name == "speed" && u.IntValue == int.MaxValue);
            });
        }
    }
}

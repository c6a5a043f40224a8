/*
 * Drives the running editor's database view, texture generator view and setting dialogs through
 * their own menu items, buttons and protected event methods. It then checks the resulting state in
 * DatabaseManager, ApplicationManager, CustomColorManager and the saved setting XML files. Each
 * test runs inside EditorDomain.Run and reads EditorDomain.Main first. Menu items are reached by
 * name with Item, private members with Field, and dialogs are handled through Answer, whose
 * callback receives the opened form. The helpers build a throwaway database folder, open a view
 * form and take its control, and reproduce mouse, property grid and file dialog input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.IdeCore.control;
using Fenvarex.BM.Texgen;
using Xunit;
using static Fenvarex.Tests.Editor.HelpJobTests;
using TexControl = Fenvarex.BM.Texgen.Control;
using static Fenvarex.Tests.Editor.EditorDomain;

namespace Fenvarex.Tests.Editor
{
    // The database view, the texture generator view and the setting dialogs of the running editor.
    public class DatabaseTexgenSettingsJobTests
    {
        /// <summary>
        /// Reflection flags that match members of any visibility, instance or static, covering the
        /// private fields and protected methods used below.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static T Open<T>() where T : Form
        {
            // Pending messages are pumped first so that a form just opened by a click appears in
            // OpenForms. Last takes the most recently opened form of that type.
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        static string SettingXml(string name)
        {
            // The property is static, hence GetValue(null), and its value is a file path. The
            // whole file text is returned so callers can check saved elements with Contains.
            return File.ReadAllText((string)typeof(ApplicationSetting).GetProperty(name, Any).GetValue(null));
        }

        // A database folder with texture/fx/wood.png, model/ship.dae (naming wood.png) and bmsln/,
        // made the current database as the program does with a folder it is given.
        static string NewDatabase()
        {
            // A new Guid in N format gives a fresh folder name on each call, so every database
            // starts empty.
            string dir = Path.Combine(Path.GetTempPath(), "fenvarex-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "texture", "fx"));
            Directory.CreateDirectory(Path.Combine(dir, "model"));
            // Only four bytes are written, because the tests need just the file's name and
            // extension.
            File.WriteAllBytes(Path.Combine(dir, "texture", "fx", "wood.png"), new byte[] { 0x89, 0x50, 0x4e, 0x47 });
            File.WriteAllText(Path.Combine(dir, "model", "ship.dae"),
                "<COLLADA xmlns=\"http://www.collada.org/2005/11/COLLADASchema\"><library_images><image id=\"i\"><init_from>wood.png</init_from></image></library_images></COLLADA>");
            // The folder goes through CheckAndCreateDatabaseDir and the result becomes
            // DatabaseDir. The path returned is therefore the one the manager holds, which callers
            // compare against rather than dir.
            DatabaseManager.Instance.DatabaseDir = DatabaseManager.Instance.CheckAndCreateDatabaseDir(dir);
            DatabaseManager.Instance.CreateAllDatabaseDirs();
            return DatabaseManager.Instance.DatabaseDir;
        }

        static DatabaseView OpenDatabaseView()
        {
            // Main is read before its menu items are looked up, and GetType only serves to use the
            // value.
            EditorDomain.Main.GetType();
            Item("MainMenu_View_Database").PerformClick();
            return Open<DatabaseViewForm>().Controls.OfType<DatabaseView>().Single();
        }

        static string[] Listed(AssetBrowserControl browser)
        {
            // The browser must hold exactly one ListView, since Single throws otherwise. The item
            // texts are returned in listing order.
            return browser.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void DatabaseView_BrowsesTheTextureModelAndSolutionFolders()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                // A user who has chosen no database yet: Reload leaves the view empty.
                typeof(DatabaseManager).GetField("DatabaseDir_", Any).SetValue(DatabaseManager.Instance, "");
                DatabaseView empty = OpenDatabaseView();
                // Reload with no database chosen must not throw. The view is then closed and
                // opened again once a database exists.
                Field<ToolStripButton>(empty, "ReloadButton").PerformClick();
                empty.FindForm().Close();
                string db = NewDatabase();
                DatabaseView view = OpenDatabaseView();
                TreeView textures = Field<TreeView>(view, "treeViewTexture");
                // The texture and model trees are rooted at the database's folder names.
                Assert.Equal("texture", textures.Nodes[0].Text);
                Assert.Equal("model", Field<TreeView>(view, "treeViewModel").Nodes[0].Text);
                Field<TabControl>(view, "tabControl").SelectedIndex = 1; // the texture tab, as the user opens it
                // Nodes[0].Nodes[0] is the fx folder under texture, whose listing must contain
                // only wood.png.
                textures.SelectedNode = textures.Nodes[0].Nodes[0];
                Assert.Equal(new[] { "wood.png" }, Listed(Field<AssetBrowserControl>(view, "assetBrowser_Texture")));
                // Mono's WebBrowser has no engine here, so its Url stays null: the folder it is sent to is checked
                Assert.Equal(new Uri(Path.Combine(db, "bmsln")), Field<Uri>(view, "uriBmsln"));
                view.FindForm().Close();
            });
        }

        [Fact]
        public void DatabaseRefresh_ConvertsNewModelsAndListsTheirTextures()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                NewDatabase();
                // Every form except the ProgressDialog is closed as it appears, so the refresh
                // runs through its progress without a user.
                Answer(() => Item("MainMenu_Setting_DatabaseRefresh").PerformClick(), f => { if (!(f is ProgressDialog)) f.Close(); });
                // ship.dae must be converted into ship.m3r in the work model folder. The texture
                // it names is reported without its extension.
                Assert.True(File.Exists(DatabaseManager.Instance.IdeWorkModelDatabaseDir + "ship.m3r"));
                Assert.Equal(new[] { "wood" }, DatabaseManager.Instance.GetModelTextures("ship"));
            });
        }

        [Fact]
        public void DatabaseView_ChangesTheDatabaseFolderFromItsHistory()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                string a = NewDatabase(), b = NewDatabase();
                DatabaseManager.Instance.DatabaseDir = a;
                // a is current and first in the history, and the drop-down must show the history
                // in that order.
                DatabaseManager.Instance.DatabaseDirHistory = new List<string> { a, b };
                DatabaseView view = OpenDatabaseView();
                ToolStripComboBox urls = Field<ToolStripComboBox>(view, "UrlTextBox");
                Assert.Equal(new object[] { a, b }, urls.Items.Cast<object>().ToArray());
                // picked in the drop-down list, as the user does (Mono's ToolStripComboBox.SelectedIndex
                // then also sets Text from the reordered list, which picks the old folder again)
                urls.ComboBox.SelectedIndex = 1;
                // After b is picked it becomes current, moves to the front of the history and is
                // written to the setting file.
                Assert.Equal(b, DatabaseManager.Instance.DatabaseDir);
                Assert.Equal(new[] { b, a }, DatabaseManager.Instance.DatabaseDirHistory);
                Assert.Contains("<DatabaseDir>" + b + "</DatabaseDir>", SettingXml("SettingXmlFilepath"));
                view.FindForm().Close();
            });
        }

        // The texture generator of the open Texgen view, with a circle painter added from its menu.
        static TexControl OpenTexgen()
        {
            Item("MainMenu_View_Texgen").PerformClick();
            // Find with true searches nested controls, so BasePanel is found anywhere on the form.
            // The Texgen control inside it must be the only one.
            TexControl texgen = Open<TexgenViewForm>().Controls.Find("BasePanel", true)[0].Controls.OfType<TexControl>().Single();
            // A right-button press and release on the graph panel at (40, 60) opens its context
            // menu, from which the circle painter is added.
            Mouse(texgen, "Down", MouseButtons.Right, 40, 60);
            Mouse(texgen, "Up", MouseButtons.Right, 40, 60);
            Field<ToolStripMenuItem>(texgen, "Menu_Painter_Circle").PerformClick();
            Application.DoEvents();
            return texgen;
        }

        static void Mouse(TexControl texgen, string what, MouseButtons b, int x, int y)
        {
            // OnMouseDown and OnMouseUp are protected on Control, so the method name is built from
            // what and called through reflection on the graph panel. DoEvents then lets the panel
            // handle whatever the event triggers.
            typeof(System.Windows.Forms.Control).GetMethod("OnMouse" + what, Any)
                .Invoke(Field<Panel>(texgen, "GraphPanel"), new object[] { new MouseEventArgs(b, 1, x, y, 0) });
            Application.DoEvents();
        }

        static Color CircleColor(TexControl texgen)
        {
            // The graph holds only the added circle, so Single picks it, and its colour is read
            // through Value.
            return ((Fenvarex.BM.Texgen.Painter.Circle)Field<CompositionGraph>(texgen, "composition_graph_").NodeList.Single().Element).Color.Value;
        }

        // What the property grid does when the user commits a colour on the selected circle.
        static void EditColor(TexControl texgen, Color color)
        {
            PropertyGrid grid = Field<PropertyGrid>(texgen, "PropertyGrid");
            // SelectedGridItem may be any row, so the loop climbs to the root. Color is then
            // searched two levels down, among the properties under each category.
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            GridItem item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).First(i => i.PropertyDescriptor.Name == "Color");
            object old = item.Value;
            // The value is set through the descriptor first, then OnPropertyValueChanged is raised
            // with the old value. This is what lets the undo test return to the colour before the
            // edit.
            item.PropertyDescriptor.SetValue(grid.SelectedObject, new ColorType(color));
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", Any).Invoke(grid, new object[] { new PropertyValueChangedEventArgs(item, old) });
            Application.DoEvents();
        }

        // Answers a file dialog with the given file name, as the user types it and presses the button.
        static void ChooseFile(Form dialog, string path)
        {
            var all = new List<System.Windows.Forms.Control>();
            Action<System.Windows.Forms.Control> walk = null;
            // walk is declared null first so the lambda can call itself. It collects the dialog
            // and every nested control.
            walk = c => { all.Add(c); foreach (System.Windows.Forms.Control k in c.Controls) walk(k); };
            walk(dialog);
            // The first editable drop-down combo box receives the file name, then the AcceptButton
            // is clicked as a user would confirm.
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        [Fact]
        public void TexgenView_SavesAndLoadsTheGeneratorFromItsButtons()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                TexControl texgen = OpenTexgen();
                TexgenView view = (TexgenView)texgen.Parent.Parent;
                string file = Path.Combine(Path.GetTempPath(), "fenvarex-texgen-" + Guid.NewGuid().ToString("N") + ".xml");
                // The circle is saved while still white, then turned red. Loading the file back
                // must restore white.
                Answer(() => Field<ToolStripButton>(view, "SaveFile").PerformClick(), f => ChooseFile(f, file));
                Assert.True(File.Exists(file));
                EditColor(texgen, Color.Red);
                Answer(() => Field<ToolStripButton>(view, "LoadFile").PerformClick(), f => ChooseFile(f, file));
                Assert.Equal(Color.White.ToArgb(), CircleColor(texgen).ToArgb());
                view.FindForm().Close();
            });
        }

        [Fact]
        public void TexgenView_UndoRestoresTheValueBeforeAPropertyGridEdit()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                TexControl texgen = OpenTexgen();
                EditColor(texgen, Color.Blue);
                Assert.Equal(Color.Blue.ToArgb(), CircleColor(texgen).ToArgb());
                // Undo and Redo come from the main menu, so the property grid edit must have
                // reached the editor's undo history.
                Item("MainMenu_Edit_Undo").PerformClick();
                Assert.Equal(Color.White.ToArgb(), CircleColor(texgen).ToArgb());
                Item("MainMenu_Edit_Redo").PerformClick();
                Assert.Equal(Color.Blue.ToArgb(), CircleColor(texgen).ToArgb());
                texgen.FindForm().Close();
            });
        }

        [Fact]
        public void Settings_ChangesTheCacheClearSettingAndSavesIt()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                // The current setting is flipped so that the test sees a change whichever value it
                // starts from.
                bool now = !ApplicationManager.Instance.CacheClearOnSwitchDatabase;
                Answer(() => Item("MainMenu_Setting_Setting").PerformClick(), f =>
                {
                    ((CheckBox)f.Controls.Find("CheckBoxCacheClearOnSwitchDatabase", true)[0]).Checked = now;
                    f.DialogResult = DialogResult.OK;
                });
                Assert.Equal(now, ApplicationManager.Instance.CacheClearOnSwitchDatabase);
                // bool.ToString gives True or False, which is lowered to match the XML text.
                Assert.Contains("<CacheClearOnSwitchDatabase>" + now.ToString().ToLower() + "</CacheClearOnSwitchDatabase>", SettingXml("SettingXmlFilepath"));
            });
        }

        [Fact]
        public void CameraSettings_MoveTheSceneCameraAndSaveTheFieldOfView()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                // When no scene view exists, one is opened from the first entry of the SceneView
                // submenu, because the camera dialog is checked against SceneViews[0].
                if (ApplicationManager.Instance.SceneViews.Count == 0)
                    ((ToolStripMenuItem)Item("MainMenu_View_SceneView")).DropDownItems[0].PerformClick();
                SceneView scene = ApplicationManager.Instance.SceneViews[0];
                Answer(() => Item("cameraSettingToolStripMenuItem").PerformClick(), f =>
                {
                    ((NumericUpDown)f.Controls.Find("numericUpDown_Fov", true)[0]).Value = 60;
                    ((NumericUpDown)f.Controls.Find("numericUpDown_Distance", true)[0]).Value = 42;
                    // The dialog is only closed, with no OK result, so the edits are expected to
                    // take effect as they are made.
                    f.Close();
                });
                Assert.Equal(42f, scene.Camera.Distance);
                // A field of view of 60 degrees is stored in radians: 60 × π / 180 = π / 3, about
                // 1.0472, compared to five decimal places.
                Assert.Equal(System.Math.PI / 3, (double)ApplicationManager.Instance.FovY, 5);
                Assert.Contains("<FovY>" + ApplicationManager.Instance.FovY + "</FovY>", SettingXml("SettingXmlFilepath"));
            });
        }

        [Fact]
        public void SolutionSettings_SetTheUnitRange()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                decimal range = ApplicationManager.Instance.Range;
                try
                {
                    Answer(() => Item("MainMenu_Solution_Setting").PerformClick(), f =>
                    {
                        ((ComboBox)f.Controls.Find("RangeEdit", true)[0]).SelectedIndex = 1;
                        f.DialogResult = DialogResult.OK;
                    });
                    // Entry 1 of RangeEdit gives a unit range of 0.01.
                    Assert.Equal(0.01m, ApplicationManager.Instance.Range);
                }
                finally { ApplicationManager.Instance.Range = range; } // the other tests type values at the start's range
            });
        }

        [Fact]
        public void CustomColours_AddsAColourToThePaletteAndSavesIt()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType();
                int count = CustomColorManager.Instance.Count;
                Answer(() => Item("CustomColorEdit_MenuItem").PerformClick(), f =>
                {
                    Field<Fenvarex.Control.ColorSelectButton>(f, "CustomColorSelectButton").Color = new Fenvarex.Control.DecimalColor(0.2m, 0.4m, 0.6m);
                    Field<Button>(f, "CustomColorAddButton").PerformClick();
                    Field<Button>(f, "OK_Button").PerformClick();
                });
                Assert.Equal(count + 1, CustomColorManager.Instance.Count);
                // The new colour is appended, so its index is the count from before the dialog.
                CustomColor added = (CustomColor)CustomColorManager.Instance.ColorList()[count];
                // Each channel is scaled by 255: 0.2 × 255 = 51, 0.4 × 255 = 102 and 0.6 × 255 =
                // 153. The red value must then be in the custom colour file.
                Assert.Equal(new[] { 51, 102, 153 }, new[] { added.R, added.G, added.B });
                Assert.Contains("<R>51</R>", SettingXml("CustomColorXmlFilepath"));
            });
        }
    }
}

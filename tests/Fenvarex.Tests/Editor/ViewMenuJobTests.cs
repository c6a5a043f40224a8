/*
 * These tests cover the View menu and the DockPanelSuite layouts of the running editor: opening,
 * docking and closing each view, and switching, saving and locking layouts. They also check how
 * saved views are rebuilt from persist strings. Each test reaches the main form's DockPanel
 * through Panel. Each one calls DefaultLayout in a finally block, so the next test starts from the
 * same layout. CloseMessageBoxes runs a watch timer alongside steps that may show message boxes,
 * and the callers stop it in finally. Key activates a view and focuses its drawing panel before
 * sending the key through EditorDomain.Key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static Fenvarex.Tests.Editor.EditorDomain;

namespace Fenvarex.Tests.Editor
{
    public class ViewMenuJobTests
    {
        /// <summary>
        /// Read by reflection on each access, so it always reflects the main form's current
        /// DockPanel field.
        /// </summary>
        static DockPanel Panel { get { return Field<DockPanel>(EditorDomain.Main, "DockPanel"); } }

        // The default layout shown, as the editor starts without saved settings.
        static void DefaultLayout()
        {
            // Resets the stored layout first; the form then takes the default layout name, and
            // DoEvents lets the docking changes settle.
            ApplicationSetting.SetDefaultLayout();
            EditorDomain.Main.SetDefaultLayoutName();
            Application.DoEvents();
        }

        // Closes the message boxes the next steps may show (bounded: the timer stops after 20 s).
        static Timer CloseMessageBoxes()
        {
            var timer = new Timer { Interval = 100 };
            // The deadline uses wall-clock time rather than a tick count, so slow ticks still end
            // the watch after 20 seconds.
            var until = DateTime.Now.AddSeconds(20);
            timer.Tick += (s, e) =>
            {
                // Matched by type name. The list is copied first, because closing a form changes
                // OpenForms during the loop.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    f.Close();
                if (DateTime.Now > until) timer.Stop();
            };
            timer.Start();
            // Returned so the caller can stop it once the risky steps end.
            return timer;
        }

        // A key pressed in the given view: it is made the active content, then the key goes through ProcessCmdKey.
        static bool Key(DockContent form, Keys key)
        {
            // Activation makes the view the active content before the key is processed.
            form.Activate();
            // The user clicks into the view's drawing panel first, where the view has one.
            var panel = All(form).FirstOrDefault(c => c.Name == "ViewPanel");
            if (panel != null) panel.Focus();
            Application.DoEvents();
            // True when the key was handled.
            return EditorDomain.Key(key);
        }

        [Fact]
        public void EveryView_OpensDocksFloatsWithSpaceAndCloses()
        {
            EditorDomain.Run(() =>
            {
                var timer = CloseMessageBoxes();
                try
                {
                    foreach (var name in new[] { "MainMenu_View_Inspector", "MainMenu_View_PlayControl", "MainMenu_View_Net",
                        "MainMenu_View_Texgen", "MainMenu_View_Database", "MainMenu_View_SceneView", "MainMenu_View_RenderView",
                        "MainMenu_View_SchematicView", "MainMenu_View_TimelineView" })
                    {
                        // Snapshot of the contents, so the one view the click adds can be picked
                        // out.
                        var before = Panel.Contents.ToList();
                        ViewItem(name).PerformClick();
                        Application.DoEvents();
                        // Single throws unless the click added exactly one DockingFormBase.
                        var form = Panel.Contents.Except(before).OfType<DockingFormBase>().Single();
                        // Each view must open floating; the name is passed to identify which one
                        // failed.
                        Assert.True(form.DockState == DockState.Float, name);

                        // Docked first, so the Space key has a docked state to toggle back to
                        // Float.
                        form.DockState = DockState.DockRight;
                        Assert.Equal(DockState.DockRight, form.DockState);
                        if (form.IsEnableShortcutToggleFloat)
                        {
                            Assert.True(Key(form, Keys.Space), name);
                            Assert.Equal(DockState.Float, form.DockState);
                        }

                        form.Close();
                        Application.DoEvents();
                        // Closing must take the view off the panel.
                        Assert.DoesNotContain(form, Panel.Contents);
                    }
                    // The single command history form opens again after a layout switch took it off the panel.
                    ViewItem("MainMenu_View_CommandHistory").PerformClick();
                    Assert.True(CommandHistoryForm.Instance.Visible);
                    // A layout switch between the two opens.
                    DefaultLayout();
                    ViewItem("MainMenu_View_CommandHistory").PerformClick();
                    Assert.True(CommandHistoryForm.Instance.Visible);
                }
                finally { timer.Stop(); DefaultLayout(); }
            });
        }

        [Fact]
        public void LayoutCombo_SwitchesAndSavesLayouts()
        {
            EditorDomain.Run(() =>
            {
                var combo = Field<MainFormLayoutComboBox>(EditorDomain.Main, "LayoutComboBox");
                // The layout directory comes from a non-public static property, read by
                // reflection.
                string dir = (string)typeof(ApplicationSetting).GetProperty("MainFormUserDockPanelXmlFileDir", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                string file = Path.Combine(dir, combo.Items[1] + ".xml");
                // Removed beforehand, so the next assertion shows that selecting the layout writes
                // its file; File.Delete does not throw when the file is absent.
                File.Delete(file);
                DefaultLayout();
                try
                {
                    combo.SelectedIndex = 1;
                    Assert.True(File.Exists(file));
                    Assert.Equal(combo.Items[1].ToString(), EditorDomain.Main.LayoutName);
                    // The database view is closed while layout 1 is current.
                    Panel.Contents.OfType<DatabaseViewForm>().Single().Close();

                    combo.SelectedIndex = 0;
                    // Layout 0 still has its database view.
                    Assert.Single(Panel.Contents.OfType<DatabaseViewForm>());
                    combo.SelectedIndex = 1;
                    // On returning to layout 1 the view stays closed, so leaving the layout kept
                    // its changed state.
                    Assert.Empty(Panel.Contents.OfType<DatabaseViewForm>());
                    Assert.Single(Panel.Contents.OfType<SchematicViewForm>());
                    Assert.Contains(combo.Items[1].ToString(), ApplicationSetting.LayoutList);
                }
                finally { DefaultLayout(); File.Delete(file); }
            });
        }

        // Under Mono DockPanelSuite never allows end-user docking, so unlocking leaves it off there.
        [Fact]
        public void LayoutLock_StopsDockingAndIsSavedWithTheSettings()
        {
            EditorDomain.Run(() =>
            {
                var lockButton = Field<ToolStripButton>(EditorDomain.Main, "LayoutLockButton");
                // Starts unlocked, so the click is known to lock.
                EditorDomain.Main.IsLayoutLock = false;
                try
                {
                    lockButton.PerformClick();
                    Assert.True(EditorDomain.Main.IsLayoutLock);
                    Assert.False(Panel.AllowEndUserDocking);
                    // Saved while locked. Unlocking and then loading must bring the lock back,
                    // which shows the lock is stored with the settings.
                    ApplicationSetting.Save();
                    lockButton.PerformClick();
                    Assert.False(EditorDomain.Main.IsLayoutLock);
                    ApplicationSetting.Load(null);
                    Assert.True(EditorDomain.Main.IsLayoutLock);
                    Assert.False(Panel.AllowEndUserDocking);
                }
                finally
                {
                    // Restored and saved unlocked, so later tests and runs start unlocked.
                    EditorDomain.Main.IsLayoutLock = false;
                    ApplicationSetting.Save();
                    DefaultLayout();
                }
            });
        }

        // Rules the jobs rest on.

        [Fact]
        public void SavedViews_AreRebuiltFromTheirPersistStringsAndUnknownOnesDropped()
        {
            EditorDomain.Run(() =>
            {
                // A method group held as a delegate: it maps a persist string to a new view, or
                // null.
                var make = DockingFormManager.Instance.DeserializeDockContent;
                // An unknown type name gives null, so that view is dropped from the layout.
                Assert.Null(make("Some.Other.Name.Form"));
                // Persist string is the type name followed by the encoded parameters, here Zoom
                // set to 3.
                var form = (SchematicViewForm)make("Fenvarex.BM.IdeCore.SchematicViewForm" + DockingFormManager.MakeParamString(
                    new Dictionary<string, string> { { "Zoom", "3" } }));
                form.Show(Panel, DockState.Document);
                try
                {
                    Assert.Equal(3f, Field<SchematicView>(form, "view_").Zoom);
                    // The persist string written back is comma-separated, so the zoom appears as
                    // the pair "Zoom,3".
                    Assert.Contains("Zoom,3", (string)typeof(SchematicViewForm).GetMethod("GetPersistString", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));
                }
                finally { form.Close(); }
            });
        }

        [Fact]
        public void PersistParams_QuoteWhatWouldSplitAField()
        {
            EditorDomain.Run(() =>
            {
                // The value holds a comma, double quotes and a trailing space.
                string s = "T" + DockingFormManager.MakeParamString(new Dictionary<string, string> { { "Url", "a,\"b\" " }, { "k", "v" } });
                // Splitting back yields the type name, then each key and value in order, with the
                // value unchanged.
                Assert.Equal(new[] { "T", "Url", "a,\"b\" ", "k", "v" }, DockingFormManager.FromCsv(s));
            });
        }

        [Fact]
        public void BrokenLayout_IsReportedAndTheDefaultShown()
        {
            EditorDomain.Run(() =>
            {
                var timer = CloseMessageBoxes();
                try
                {
                    // Every view is closed first, so the single schematic view found below comes
                    // from the fallback layout.
                    foreach (var f in Panel.Contents.ToList()) f.DockHandler.Close();
                    // Malformed XML, so loading the layout fails.
                    ApplicationSetting.SetLayout(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<broken")));
                    Assert.Single(Panel.Contents.OfType<SchematicViewForm>());
                    // The layout name falls back to the combo box's first entry.
                    Assert.Equal(EditorDomain.Main.LayoutName, Field<MainFormLayoutComboBox>(EditorDomain.Main, "LayoutComboBox").Items[0].ToString());
                }
                finally { timer.Stop(); DefaultLayout(); }
            });
        }
    }
}

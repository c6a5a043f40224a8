/*
 * These tests drive the running editor's Help menu and the GUI-control menu by clicking menu items
 * inside EditorDomain.Run. Item looks up a menu item by name across the main form's tool strips.
 * Answer starts a 50 ms timer before calling open, because the click may block in a modal loop.
 * While that loop runs, each tick looks for a new modal dialog in Application.OpenForms and posts
 * it to the answer delegate. Find reads the text of a named control anywhere inside a form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Xunit;

namespace Fenvarex.Tests.Editor
{
    // The Help menu and the GUI-control plug-in menu of the running editor.
    public class HelpJobTests
    {
        /// <summary>
        /// Searches only the ToolStrips that are direct children of the main form, in control
        /// order, and returns the first item with that name or null; a strip nested in a panel is
        /// not searched.
        /// </summary>
        internal static ToolStripItem Item(string name)
        {
            foreach (System.Windows.Forms.Control c in EditorDomain.Main.Controls)
                if (c is ToolStrip && Item(((ToolStrip)c).Items, name) != null) return Item(((ToolStrip)c).Items, name);
            return null;
        }

        /// <summary>
        /// Depth-first search: an item's own name is checked before its drop-down, so a parent wins
        /// over a child of the same name.
        /// </summary>
        static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem i in items)
            {
                if (i.Name == name) return i;
                // Only drop-down items have sub-items; any other item gives null here, and the
                // loop moves on.
                ToolStripItem found = i is ToolStripDropDownItem ? Item(((ToolStripDropDownItem)i).DropDownItems, name) : null;
                if (found != null) return found;
            }
            return null;
        }

        // Runs open; each modal dialog it shows is handed to answer, which sets its DialogResult (or
        // closes it). The answer runs from the dialog's own loop, so it may raise a further dialog
        // (a busy timer does not tick under Mono). Returns the number of dialogs answered.
        internal static int Answer(Action open, Action<Form> answer)
        {
            // The tick counter caps the watch at 400 ticks of 50 ms, about 20 seconds.
            int answered = 0, ticks = 0;
            // Remembers the dialog already handed over, so later ticks do not answer the same form
            // twice while it closes; a different form is counted again.
            Form last = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // After the cap the timer stops, and no further dialogs are answered.
                    if (++ticks > 400) timer.Stop();
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && f.Visible && f != last) { last = f; answered++; f.BeginInvoke(answer, f); return; }
                };
                // Started before open, since open does not return until every modal loop it
                // started has ended; the ticks come from inside those loops.
                timer.Start();
                open();
            }
            // For example, the report test expects 2: the report form, then the prompt raised when
            // it closes.
            return answered;
        }

        internal static string Find(Form form, string name)
        {
            // Searches all descendants; indexing [0] throws if no control has that name.
            return form.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void Licence_SaysTheClientHoldsNoLicenceInformation()
        {
            EditorDomain.Run(() =>
            {
                string user = null;
                int[] x = null;
                int dialogs = Answer(() => Item("MainMenu_Help_License").PerformClick(), f =>
                {
                    user = Find(f, "labelUserID");
                    // Left edges in order caption, value, caption, value, so x[0] < x[1] checks
                    // the user ID caption against its value.
                    x = new[] { "label2", "labelUserID", "label3", "labelSerialID" }.Select(n => f.Controls.Find(n, true)[0].Left).ToArray();
                    f.Close();
                });
                Assert.Equal(1, dialogs);
                Assert.Equal("No licence information", user);
                Assert.True(x[0] < x[1] && x[2] < x[3]); // each caption stands left of its value
            });
        }

        [Fact]
        public void Report_OpensAndAsksBeforeDiscardingTheReport()
        {
            EditorDomain.Run(() =>
            {
                string type = null;
                // The first dialog is the ReportForm, which is read and closed. Any other dialog
                // is taken as the discard prompt and confirmed, giving two dialogs in all.
                int dialogs = Answer(() => Item("MainMenu_Help_Report").PerformClick(), f =>
                {
                    // SelectedItem.ToString throws if the request-type box has nothing selected.
                    if (f is ReportForm) { type = ((ComboBox)f.Controls.Find("requestType", true)[0]).SelectedItem.ToString(); f.Close(); }
                    else f.DialogResult = DialogResult.OK; // the discard prompt
                });
                Assert.Equal(2, dialogs);
                Assert.False(string.IsNullOrEmpty(type));
            });
        }

        [Fact]
        public void About_ShowsTheVersionInformation()
        {
            EditorDomain.Run(() =>
            {
                // The About form is found in OpenForms right after the click, with no Answer
                // watch, so the test expects the click to return while it is open.
                Item("MainMenu_Help_About").PerformClick();
                Form about = null;
                // Matched by type name; if several were open, the last one in OpenForms would be
                // taken.
                foreach (Form f in Application.OpenForms) if (f.GetType().Name == "AboutForm") about = f;
                Assert.True(about.Visible);
                Assert.Contains("IDE", Find(about, "InfoTextBox"));
                about.Hide();
            });
        }

        [Fact]
        public void OnlineManual_OpensItsUrlWithoutThrowingWhenNoBrowserExists()
        {
            // The test passes if no exception escapes; any dialog the click raises is confirmed
            // with OK, and the count is ignored.
            EditorDomain.Run(() => Answer(() => Item("MainMenu_Help_OnlineManual").PerformClick(), f => f.DialogResult = DialogResult.OK));
        }

        [Fact]
        public void Support_OpensItsUrlWithoutThrowingWhenNoBrowserExists()
        {
            EditorDomain.Run(() => Answer(() => Item("MainMenu_Help_SupportBBS").PerformClick(), f => f.DialogResult = DialogResult.OK));
        }

        [Fact]
        public void NetView_OpensTheManualUrlWithoutThrowing()
        {
            EditorDomain.Run(() =>
            {
                Item("MainMenu_View_Net").PerformClick();
                // Lets the new view form show before OpenForms is searched for it.
                Application.DoEvents();
                NetViewForm form = null;
                foreach (Form f in Application.OpenForms) if (f is NetViewForm) form = (NetViewForm)f;
                Assert.True(form.Visible);
                form.Close();
            });
        }

        [Fact]
        public void GUIControlPlugins_NoneShip_SoTheMenuIsRemoved()
        {
            EditorDomain.Run(() =>
            {
                Assert.Empty(PluginManager.Instance.GUIControlPlugins);
                // With no GUI-control plug-ins, the item must not be present in any menu.
                Assert.Null(Item("MainMenu_GUIControl"));
            });
        }
    }
}

/*
 * Drives the editor's progress dialog, its database-folder dialog and its plug-in settings dialog,
 * each inside the editor's domain, by answering modal dialogs from a WinForms timer while the call
 * that opened them blocks. Modal starts a 50 ms timer before calling open, so the ticks run on the
 * UI thread inside the dialog's modal loop, and each tick hands the topmost visible modal form to
 * the test's answer callback. All these tests share the one editor that EditorDomain creates, so a
 * test that changes editor state puts it back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.Plugin;
using Xunit;
using static Fenvarex.Tests.Editor.EditorDomain;

namespace Fenvarex.Tests.Editor
{
    // The progress dialog, and the database and plug-in dialogs of the editor.
    public class ProgressDatabasePluginJobTests
    {
        // Runs open; on each tick the top modal dialog is handed to answer, which closes it when it is done
        // (after 20 s it is closed here).
        static void Modal(Action open, Action<Form> answer)
        {
            // Counts only ticks that find a dialog open; at 50 ms a tick, 400 of them is the 20 s
            // after which the dialog is closed instead of answered.
            int ticks = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Runs on the UI thread within the modal loop that open starts, so the handler can
                // read and click the dialog's controls directly.
                timer.Tick += delegate
                {
                    // The last visible modal form in OpenForms is the newest one, so a message box
                    // over a dialog is answered before the dialog under it.
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible);
                    if (f != null && ++ticks > 400) f.Close();
                    else if (f != null) answer(f);
                };
                timer.Start();
                // Blocks until the dialogs it shows are closed; leaving the using disposes the
                // timer, so no tick reaches a later test.
                open();
            }
        }

        /// <summary>
        /// First control of type T in a depth-first walk below parent (parent itself excluded), or
        /// null when none matches.
        /// </summary>
        static T Find<T>(System.Windows.Forms.Control parent)
        {
            return All(parent).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A new empty folder on each call; the GUID keeps runs and tests apart.
        /// </summary>
        static string Temp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fvx_pdp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void LongTask_ShowsItsRatioInTheProgressDialog_AndCancelStopsIt()
        {
            EditorDomain.Run(() =>
            {
                // The -1 and null starting values make the asserts fail if the dialog is never
                // seen with a nonzero bar.
                int bar = -1; string log = null; bool stopped = false;
                // Constructing and disposing the ProgressProcess is the blocking call the timer
                // answers; the body spins until the dialog's cancel sets IsCanceled.
                Modal(() => new ProgressProcess(null, "Long task", true, true, arg =>
                {
                    arg.PrintLog("half way");
                    // A ratio of 0.5 is expected on the bar as 500, so the bar counts ratio times
                    // 1000.
                    arg.ProgressRatio = 0.5f;
                    while (!arg.IsCanceled) Thread.Sleep(5);
                    stopped = true;
                }).Dispose(), f =>
                {
                    // Skips other forms, and ticks before the ratio has reached the bar (value
                    // still 0), so the values are read after the update.
                    if (!(f is ProgressDialog) || Find<ProgressBar>(f).Value == 0) return;
                    bar = Find<ProgressBar>(f).Value; log = Find<Label>(f).Text;
                    // The first button is the cancel; clicking it sets IsCanceled, which ends the
                    // loop and sets stopped.
                    Find<Button>(f).PerformClick();
                });
                Assert.Equal(500, bar);
                Assert.Equal("half way", log);
                Assert.True(stopped);
            });
        }

        [Fact]
        public void TaskThatFails_IsReportedWhenItsDialogCloses()
        {
            EditorDomain.Run(() =>
            {
                var reported = new List<string>();
                Modal(() => new ProgressProcess(null, "Failing task", true, true, arg =>
                {
                    throw new IOException("disk full");
                }).Dispose(), f =>
                {
                    // Leaves the progress dialog alone; any other modal form is taken as the
                    // failure report, recorded by its title and closed.
                    if (f is ProgressDialog) return;
                    reported.Add(f.Text);
                    f.Close();
                });
                // Exactly one report, titled with the task's name, so the IOException reached the
                // user once.
                Assert.Equal(new[] { "Failing task" }, reported);
            });
        }

        [Fact]
        public void DatabaseAssignment_MovesTheDatabaseToTheChosenFolder()
        {
            EditorDomain.Run(() =>
            {
                string old_dir = DatabaseManager.Instance.DatabaseDir, dir = Temp();
                List<string> old_history = DatabaseManager.Instance.DatabaseDirHistory;
                try
                {
                    Modal(() => Menu("MainMenu_Setting_DatabaseAssignment").PerformClick(), f =>
                    {
                        if (!(f is DatabaseAssignmentForm)) { f.Close(); return; }
                        // The folder is typed into the dialog's combo box and then accepted, as a
                        // user enters a new path.
                        Find<ComboBox>(f).Text = dir;
                        ((Button)f.AcceptButton).PerformClick();
                    });
                    // The chosen folder comes back with a trailing backslash and is put first in
                    // the history.
                    Assert.Equal(dir + "\\", DatabaseManager.Instance.DatabaseDir);
                    Assert.Equal(dir + "\\", DatabaseManager.Instance.DatabaseDirHistory[0]);
                    Assert.True(Directory.Exists(DatabaseManager.Instance.TextureDatabaseDir));
                }
                finally
                {
                    // Restores the folder and history and saves, so the stored settings no longer
                    // name the temporary folder.
                    DatabaseManager.Instance.DatabaseDir = old_dir;
                    DatabaseManager.Instance.DatabaseDirHistory = old_history;
                    ApplicationSetting.Save();
                }
            });
        }

        [Fact]
        public void PluginSettings_ListTheLoadedPlugins_AndTheCheckSwitchesThem()
        {
            EditorDomain.Run(() =>
            {
                var names = new List<string>(); bool enable_after_uncheck = true;
                Modal(() => Menu("MainMenu_Setting_Plugin").PerformClick(), f =>
                {
                    ListView list = Find<ListView>(f);
                    names.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    // The first plug-in in the manager's order, taken as the one shown in the
                    // list's first row; the name assert below checks that order.
                    IPlugin first = PluginManager.Instance.PlugsEnumerater().SelectMany(k => k.Value).First();
                    list.Items[0].Checked = false;
                    // Read before the row is checked again, so it shows the uncheck switched the
                    // plug-in off while the test leaves it enabled.
                    enable_after_uncheck = first.Enable;
                    list.Items[0].Checked = true;
                    f.Close();
                });
                // The list shows every loaded plug-in by display name, in the manager's order.
                Assert.Equal(PluginManager.Instance.PlugsEnumerater().SelectMany(k => k.Value).Select(p => p.DisplayName), names);
                Assert.Contains("Camera Animation Plugin", names);
                Assert.False(enable_after_uncheck);
            });
        }
    }
}

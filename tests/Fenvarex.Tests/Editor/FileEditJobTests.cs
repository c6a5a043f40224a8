/*
 * Drives the running editor as a user would and checks the solution, files and settings that
 * result. It works through menu items, keys, and handlers reached by reflection. Each test runs
 * inside EditorDomain.Run, so the editor, SolutionManager, UndoManager and settings are shared
 * across tests; most tests begin with NewSavedSolution to get a known state of one saved effect.
 * Answering replies to the modal dialogs a click opens, from a timer, because the click itself
 * does not return while its dialog is open. Output goes to fresh temporary folders.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.IdeCore;
using Xunit;

namespace Fenvarex.Tests.Editor
{
    // The File and Edit menus of the running editor, its undo keys, the command history and /language=.
    public class FileEditJobTests
    {
        /// <summary>
        /// One flag set covers public, non-public, instance and static members, so it reaches
        /// MainForm's private fields and handlers and Program's static methods alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// An unknown name makes GetField return null, and the GetValue call then throws
        /// NullReferenceException.
        /// </summary>
        static ToolStripMenuItem Menu(string name)
        {
            return (ToolStripMenuItem)typeof(MainForm).GetField(name, Any).GetValue(EditorDomain.Main);
        }

        static object Call(object target, string method, params object[] args)
        {
            // Passing a Type calls a static method of that type with no instance; otherwise the
            // method is looked up on the object's runtime type.
            Type type = target as Type ?? target.GetType();
            // The first method with that name and argument count is taken, so overloads are told
            // apart only by how many arguments they have.
            return type.GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length)
                .Invoke(target is Type ? null : target, args);
        }

        static IEnumerable<System.Windows.Forms.Control> Descend(System.Windows.Forms.Control c)
        {
            // Yields each child before that child's own children, depth first; the starting
            // control itself is not included.
            foreach (System.Windows.Forms.Control child in c.Controls)
            {
                yield return child;
                foreach (System.Windows.Forms.Control d in Descend(child)) yield return d;
            }
        }

        // Runs the action while a timer answers the modal dialogs it opens, in order: a DialogResult
        // picks the message box button, a string is typed into a file dialog and accepted, an
        // Action<Form> works any other form. A dialog left unanswered is cancelled after 5 s.
        // Returns one line per dialog shown: its caption, texts (and a file dialog's filter).
        static List<string> Answering(Action action, params object[] answers)
        {
            // Answers are used in the order the dialogs appear. last is the dialog just answered,
            // and it is skipped so it is not answered again while it closes.
            var queue = new Queue<object>(answers);
            var shown = new List<string>();
            Form last = null;
            int waited = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The topmost visible modal form is taken as the one waiting for an answer.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != last);
                if (dialog == null) return;
                // Non-null only where the form's owner field holds a FileDialog, which is what
                // lets a string answer fill in a file name.
                FileDialog file = dialog.GetType().GetField("owner", Any)?.GetValue(dialog) as FileDialog;
                // With answers queued, the dialog is answered on the first tick that sees it. With
                // none left, 50 ticks of 100 ms pass before it gets Cancel, and waited restarts
                // for each dialog.
                if (queue.Count == 0 && ++waited < 50) return;
                last = dialog;
                waited = 0;
                // Recorded before answering: the caption, then each nested control's text, then a
                // file dialog's filter, joined by |. Tests print these lines when an assertion
                // fails.
                shown.Add(dialog.Text + "|" + string.Join("|", Descend(dialog).Select(c => c.Text)) + (file != null ? "|" + file.Filter : ""));
                object a = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
                // answered from the dialog's own loop, so the answer may raise a further dialog
                // (a busy timer does not tick under Mono)
                dialog.BeginInvoke(new Action(() =>
                {
                    if (a is string path && file != null)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(file)).Text = path;
                        ((System.Windows.Forms.Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(file)).PerformClick();
                    }
                    else if (a is Action<Form> act) act(dialog);
                    else
                    {
                        // Clicking the button whose DialogResult matches runs its Click handler as
                        // a user's click would. The form's DialogResult is set directly only when
                        // no such button exists.
                        var button = Descend(dialog).OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.DialogResult == (DialogResult)a);
                        if (button != null) button.PerformClick(); else dialog.DialogResult = (DialogResult)a;
                    }
                }));
            };
            // The timer starts before the action because the click blocks inside the dialog. The
            // DoEvents afterwards runs answers still posted through BeginInvoke.
            timer.Start();
            try { action(); Application.DoEvents(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Answers left over mean fewer dialogs appeared than the test expected, which fails
            // it.
            Assert.Empty(queue);
            return shown;
        }

        static string TempDir()
        {
            // Eight hex characters of a new GUID give each call a folder of its own.
            string dir = Path.Combine(Path.GetTempPath(), "fe_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A fresh, clean solution with one effect, saved through File > Save As to a new file.
        static string NewSavedSolution()
        {
            var main = EditorDomain.Main;
            // Clearing IsDirty first means File > Create finds no unsaved work from an earlier
            // test to ask about. That click is made outside Answering, so nothing would answer
            // such a question.
            SolutionManager.Instance.IsDirty = false;
            Menu("MainMenu_File_Create").PerformClick();
            AddEffect();
            string path = Path.Combine(TempDir(), "a.bmsln");
            // The path is typed into the Save As dialog and accepted.
            Answering(() => Menu("MainMenu_File_SaveAs").PerformClick(), path);
            return path;
        }

        static EffectProject AddEffect()
        {
            // The effect copies the default node's parameters and is added through the command
            // layer. The undo, redo and history tests and the dirty check after AddEffect rely on
            // adds going this way.
            var effect = new EffectProject(ApplicationManager.Instance.DefualtNode.UberParam);
            Fenvarex.BM.IdeCore.cmd.run.Node.Add(SolutionManager.Instance.Solution, effect);
            return effect;
        }

        /// <summary>
        /// Counts the solution's top-level children, which are its effects.
        /// </summary>
        static int Effects { get { return SolutionManager.Instance.Solution.ChildList.Count; } }

        [Fact]
        public void FileNew_StartsAnEmptyUntitledSolution()
        {
            EditorDomain.Run(() =>
            {
                // Saved first, so File > Create replaces a named solution; afterwards the filename
                // is empty and nothing is dirty.
                NewSavedSolution();
                Menu("MainMenu_File_Create").PerformClick();
                Assert.Equal("", SolutionManager.Instance.Filename);
                Assert.Equal(0, Effects);
                Assert.False(SolutionManager.Instance.IsDirty);
            });
        }

        [Fact]
        public void FileSaveAs_WritesTheSolutionAndNamesIt()
        {
            EditorDomain.Run(() =>
            {
                string path = NewSavedSolution();
                Assert.True(File.Exists(path));
                Assert.Equal(path, SolutionManager.Instance.Filename);
                Assert.False(SolutionManager.Instance.IsDirty);
                // The main window's caption shows the saved file's name.
                Assert.Contains("a.bmsln", EditorDomain.Main.Text);
            });
        }

        [Fact]
        public void FileOpen_LoadsTheChosenSolution()
        {
            EditorDomain.Run(() =>
            {
                string path = NewSavedSolution();
                Menu("MainMenu_File_Create").PerformClick();
                // File > Create emptied the solution first, so the one effect counted comes from
                // the opened file.
                Answering(() => Menu("MainMenu_File_Open").PerformClick(), path);
                Assert.Equal(path, SolutionManager.Instance.Filename);
                Assert.Equal(1, Effects);
            });
        }

        [Fact]
        public void FileOpen_FromTheCommandLineArgument_LoadsWhenShown()
        {
            EditorDomain.Run(() =>
            {
                string path = NewSavedSolution();
                Menu("MainMenu_File_Create").PerformClick();
                // InputBmslnName is reset before and after, because ApplicationManager is shared
                // by all tests. The startup directory is the saved file's folder, so the relative
                // name a.bmsln resolves to path.
                ApplicationManager.Instance.InputBmslnName = null;
                ApplicationManager.Instance.StartupCurrentDirectory = Path.GetDirectoryName(path);
                Call(typeof(Program), "ProcessCommandline", new ReadOnlyCollection<string>(new[] { "a.bmsln" }));
                // ProcessCommandline is followed by OnShown, and only then are the filename and
                // effect count checked.
                Call(EditorDomain.Main, "OnShown", EventArgs.Empty);
                ApplicationManager.Instance.InputBmslnName = null;
                Assert.Equal(path, SolutionManager.Instance.Filename);
                Assert.Equal(1, Effects);
            });
        }

        [Fact]
        public void FileOpen_ByDragAndDrop_TakesOnlySolutionFiles()
        {
            EditorDomain.Run(() =>
            {
                string path = NewSavedSolution();
                Menu("MainMenu_File_Create").PerformClick();
                // Builds a drag carrying a single file path in the FileDrop format, with Copy
                // allowed and no effect set yet.
                DragEventArgs Drag(string file) => new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                var other = Drag(Path.ChangeExtension(path, ".txt"));
                Call(EditorDomain.Main, "OnDragEnter", other);
                // The .txt file is refused with None; the .bmsln gets Copy, and dropping it loads
                // the solution.
                Assert.Equal(DragDropEffects.None, other.Effect);
                var drop = Drag(path);
                Call(EditorDomain.Main, "OnDragEnter", drop);
                Assert.Equal(DragDropEffects.Copy, drop.Effect);
                Call(EditorDomain.Main, "OnDragDrop", drop);
                Assert.Equal(path, SolutionManager.Instance.Filename);
                Assert.Equal(1, Effects);
            });
        }

        [Fact]
        public void RecentFiles_ListsSavedSolutionsAndOpensOne()
        {
            EditorDomain.Run(() =>
            {
                string first = NewSavedSolution();
                string second = NewSavedSolution();
                // Each recent item is named with its full path, newest first, so after two saves
                // the list starts with second, then first.
                var items = SolutionManager.Instance.MruList.DropDownItems.Cast<ToolStripItem>().Select(i => i.Name).ToList();
                Assert.Equal(new[] { second, first }, items.Take(2));
                // Clicking the second entry reopens the older solution.
                SolutionManager.Instance.MruList.DropDownItems[1].PerformClick();
                Assert.Equal(first, SolutionManager.Instance.Filename);
            });
        }

        [Fact]
        public void FileSave_OverwritesAfterAskingAndKeepsABackup()
        {
            EditorDomain.Run(() =>
            {
                string path = NewSavedSolution();
                AddEffect();
                // Backups are counted before saving, and the Yes answers the question the save
                // asks.
                int backups = Directory.GetFiles(ApplicationSetting.OverwriteSolutionDir).Length;
                Answering(() => Menu("MainMenu_File_Save").PerformClick(), DialogResult.Yes);
                Assert.False(SolutionManager.Instance.IsDirty);
                // Reading the saved file back shows that both effects were written.
                Assert.Equal(2, ((Solution)NodeBase.LoadFromFile<Solution>(path, null)).ChildList.Count);
                // Passes when a backup was added, or when the folder already held 100 or more
                // files before the save.
                Assert.True(Directory.GetFiles(ApplicationSetting.OverwriteSolutionDir).Length > backups || backups >= 100);
            });
        }

        [Fact]
        public void FileExportToFolder_CopiesTheSolutionWithItsTexturesModelsAndModelTextures()
        {
            EditorDomain.Run(() =>
            {
                // Reading Main creates the editor if no earlier test has done so.
                EditorDomain.Main.GetType();
                // a database folder of its own, so no other test's refresh converts the stand-in model
                DatabaseManager.Instance.DatabaseDir = DatabaseManager.Instance.CheckAndCreateDatabaseDir(TempDir());
                DatabaseManager.Instance.CreateAllDatabaseDirs();
                // A random six-character id keeps these file names apart from files left by other
                // runs.
                string id = Guid.NewGuid().ToString("N").Substring(0, 6);
                File.WriteAllText(DatabaseManager.Instance.TextureDatabaseDir + "t" + id + ".tga", "t");
                File.WriteAllText(DatabaseManager.Instance.ModelDatabaseDir + "m" + id + ".dae", "m");
                File.WriteAllText(DatabaseManager.Instance.ModelDatabaseDir + "mt" + id + ".tga", "mt");
                // The .m3r file in the work model folder names the model's texture on a line. The
                // test expects the export to follow it and copy mt<id>.tga as well.
                File.WriteAllText(DatabaseManager.Instance.IdeWorkModelDatabaseDir + "m" + id + ".m3r", "mt" + id + ".tga\n");
                NewSavedSolution();
                var emitter = new EffectEmitter(ApplicationManager.Instance.DefualtNode.UberParam);
                emitter.UberParam.Texture_Layer1_PictureName = "t" + id;
                emitter.EmitterType = Fenvarex.BM.Enums.EmitterType.Model;
                emitter.UberParam.Model_Basic_ModelName = "m" + id;
                // The emitter uses the texture and model just written and is added under the
                // solution's first effect.
                Fenvarex.BM.IdeCore.cmd.run.Node.Add((GroupNodeBase)SolutionManager.Instance.Solution.ChildList[0], emitter);
                string out_dir = TempDir();
                // The four answers go, in order, to the dialogs the export shows. The third sets
                // the output folder on the ExportForm and accepts it, and the recorded dialogs
                // become the first assertion's message.
                var shown = Answering(() => Menu("MainMenu_File_ExportToFolder").PerformClick(),
                    DialogResult.OK, DialogResult.Yes,
                    (Action<Form>)(f => { ((ExportForm)f).ExportPath = out_dir; f.AcceptButton.PerformClick(); }),
                    DialogResult.OK);
                Assert.True(File.Exists(Path.Combine(out_dir, "texture/t" + id + ".tga")), string.Join("\n", shown));
                Assert.True(File.Exists(Path.Combine(out_dir, "model/m" + id + ".dae")));
                Assert.True(File.Exists(Path.Combine(out_dir, "model/mt" + id + ".tga")));
                Assert.True(File.Exists(Path.Combine(out_dir, "bmsln/a.bmsln")));
            });
        }

        [Fact]
        public void FileConvert_WritesTheBmbBesideTheSolution()
        {
            EditorDomain.Run(() =>
            {
                string path = NewSavedSolution();
                var shown = Answering(() => Menu("Convert_ToolStripMenuItem").PerformClick(), DialogResult.OK);
                // The .bmb file takes the solution's name and folder.
                Assert.True(File.Exists(Path.ChangeExtension(path, ".bmb")), string.Join("\n", shown));
            });
        }

        [Fact]
        public void FileExit_WhenDirty_AsksAndCancelKeepsTheEditorOpen()
        {
            EditorDomain.Run(() =>
            {
                NewSavedSolution();
                AddEffect();
                var shown = Answering(() => Menu("MainMenu_File_Exit").PerformClick(), DialogResult.Cancel);
                // Exactly one dialog appears. Cancel leaves the form visible and the solution
                // still dirty.
                Assert.Single(shown);
                Assert.True(EditorDomain.Main.Visible);
                Assert.True(SolutionManager.Instance.IsDirty);
            });
        }

        [Fact]
        public void FileExit_WhenClosed_SavesSettingsLayoutAndTheLastSolution()
        {
            EditorDomain.Run(() =>
            {
                NewSavedSolution();
                string dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Fenvarex/Fenvarex.Bm3.Ide/";
                // Set one second early, so a write in the same second still passes where the file
                // system keeps coarse times.
                DateTime start = DateTime.Now.AddSeconds(-1);
                // Calling the closed handler directly, rather than closing the form, runs the
                // saving without closing the shared main form.
                Call(EditorDomain.Main, "MainForm_FormClosed", EditorDomain.Main, new FormClosedEventArgs(CloseReason.UserClosing));
                Assert.True(File.GetLastWriteTime(dir + "Setting.xml") >= start);
                Assert.True(File.GetLastWriteTime(dir + "MainForm.DockPanel.xml") >= start);
                // At least one file in the on-terminate folder must have been written since start.
                Assert.Contains(Directory.GetFiles(ApplicationSetting.OnTerminateSolutionDir), f => File.GetLastWriteTime(f) >= start);
            });
        }

        [Fact]
        public void EditMenu_UndoRedoAndClearBuffer()
        {
            EditorDomain.Run(() =>
            {
                NewSavedSolution();
                AddEffect();
                // The effect from NewSavedSolution plus AddEffect makes two: undo gives 1 and redo
                // gives 2. After another undo, the clear must empty both buffers.
                Menu("MainMenu_Edit_Undo").PerformClick();
                Assert.Equal(1, Effects);
                Menu("MainMenu_Edit_Redo").PerformClick();
                Assert.Equal(2, Effects);
                Menu("MainMenu_Edit_Undo").PerformClick();
                Menu("MainMenu_Edit_UndoBufferClear").PerformClick();
                Assert.True(UndoManager.Instance.IsEmptyUndoBuffer && UndoManager.Instance.IsEmptyRedoBuffer);
            });
        }

        [Fact]
        public void EditKeys_CtrlZUndoes_CtrlYAndCtrlShiftZRedo()
        {
            EditorDomain.Run(() =>
            {
                NewSavedSolution();
                AddEffect();
                // Key returns ProcessCmdKey's result, so true means the main form handled the
                // shortcut itself.
                Assert.True(EditorDomain.Key(Keys.Control | Keys.Z));
                Assert.Equal(1, Effects);
                Assert.True(EditorDomain.Key(Keys.Control | Keys.Y));
                Assert.Equal(2, Effects);
                EditorDomain.Key(Keys.Control | Keys.Z);
                // Ctrl+Shift+Z after an undo must redo, bringing the count back to 2.
                Assert.True(EditorDomain.Key(Keys.Control | Keys.Shift | Keys.Z));
                Assert.Equal(2, Effects);
            });
        }

        [Fact]
        public void CommandHistory_SelectingAnEntryJumpsThere()
        {
            EditorDomain.Run(() =>
            {
                NewSavedSolution();
                // Clearing first leaves the history with one entry before the three adds, and
                // entry i stands for i adds applied. So index 1 gives 1 + 1 = 2 effects and index
                // 3 gives 1 + 3 = 4.
                UndoManager.Instance.ClearBuffer();
                AddEffect(); AddEffect(); AddEffect();
                Menu("MainMenu_View_CommandHistory").PerformClick();
                var list = Descend(CommandHistoryForm.Instance).OfType<ListBox>().Single();
                Assert.Equal(1 + 3, list.Items.Count);
                list.SelectedIndex = 1;
                Assert.Equal(2, Effects);
                list.SelectedIndex = 3;
                Assert.Equal(4, Effects);
                // Hidden again so the history window does not stay open over later tests.
                CommandHistoryForm.Instance.Hide();
            });
        }

        [Fact]
        public void LanguageOption_SelectsTheCulture_AnUnknownCodeKeepsTheSavedOne()
        {
            EditorDomain.Run(() =>
            {
                EditorDomain.Main.GetType(); // settings are saved only once the editor exists
                var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                var saved = LocalizationManager.Instance.Language;
                try
                {
                    // English is saved first. So the unknown code zz falls back to the saved
                    // language, and the culture reads as en.
                    LocalizationManager.Instance.Language = ApplicationSetting.Setting.LanguageType.English;
                    ApplicationSetting.Save();
                    Call(typeof(Program), "ProcessCommandline", new ReadOnlyCollection<string>(new[] { "/language=ja" }));
                    Assert.Equal("ja", System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                    Call(typeof(Program), "ProcessCommandline", new ReadOnlyCollection<string>(new[] { "/language=zz" }));
                    Assert.Equal("en", System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                }
                finally
                {
                    // The language, UI culture and saved settings are put back even when an
                    // assertion fails, since later tests share them.
                    LocalizationManager.Instance.Language = saved;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
                    ApplicationSetting.Save();
                }
            });
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Fenvarex.Control;

namespace Fenvarex.Tests.Editor
{
    // Runs editor test bodies in a domain whose entry assembly is this test exe in bin/, as
    // Fenvarex.BM.exe is beside MLBMCore.dll when the program runs (ApplicationManager.EntryAssemblyDir,
    // the Plugins/ folder, the converters). The editor is created there once, as Program.Run does after
    // the licence check; the tests never pass that check.
    public static class EditorDomain
    {
        static AppDomain domain_;

        // The body runs in the editor's domain: it must capture nothing (a static lambda).
        public static void Run(Action body)
        {
            if (domain_ == null)
            {
                string bin = Path.GetDirectoryName(typeof(EditorDomain).Assembly.Location);
                domain_ = AppDomain.CreateDomain("editor", null, new AppDomainSetup { ApplicationBase = bin });
                domain_.ExecuteAssembly(Path.Combine(bin, "Fenvarex.Tests.exe"));
            }
            domain_.DoCallBack(new Call { Body = body }.Invoke);
        }

        [Serializable]
        class Call
        {
            public Action Body;
            public void Invoke()
            {
                try { Body(); }
                catch (Exception e) { throw new Exception(e.ToString()); }
            }
        }

        static MainForm main_;

        // The editor's main form, created and shown as Program.OnCreateMainForm does.
        public static MainForm Main
        {
            get
            {
                if (main_ == null)
                {
                    Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                    MultiSelectManager.Create();
                    ApplicationManager.Instance.MainForm = new MainForm();
                    main_ = ApplicationManager.Instance.MainForm;
                    main_.Show();
                    // A database folder of this run, as the saved settings give one, so the start's check finds it.
                    DatabaseManager.Instance.DatabaseDir = DatabaseManager.Instance.CheckAndCreateDatabaseDir(Path.Combine(Path.GetTempPath(), "fenvarex-tests-db-" + System.Diagnostics.Process.GetCurrentProcess().Id));
                    DatabaseManager.Instance.CreateAllDatabaseDirs();
                    Application.DoEvents();
                }
                return main_;
            }
        }

        // A field of an editor object (its own or a base class's), as the tests reach the controls a user sees.
        public static T Field<T>(object o, string name)
        {
            for (var t = o.GetType(); ; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
        }

        public static object Field(object o, string name)
        {
            return Field<object>(o, name);
        }

        // A menu item or button of the main form, by its field name.
        public static ToolStripItem Menu(string name)
        {
            return Field<ToolStripItem>(Main, name);
        }

        // A View menu item, or the first item under it where it opens a list of views.
        public static ToolStripMenuItem ViewItem(string name)
        {
            var item = Field<ToolStripMenuItem>(Main, name);
            return item.DropDownItems.Count > 0 ? (ToolStripMenuItem)item.DropDownItems[0] : item;
        }

        // The control and all controls inside it.
        public static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
        {
            return parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // Runs open while answering the file dialog it shows as the user does: the file type whose
        // text holds ext, the typed name, then the accept button. Any other modal form is closed. The
        // answer waits half a second, for Mono's dialog to finish its thumbnails (closing it while it
        // makes them deadlocks).
        public static void WithFileDialog(Action open, string path, string ext)
        {
            int ticks = 0, seen = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (++ticks > 600) timer.Stop();
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible);
                    if (f == null || ++seen < 10) return;
                    seen = 0;
                    var boxes = All(f).OfType<System.Windows.Forms.ComboBox>().Where(c => c.GetType() == typeof(System.Windows.Forms.ComboBox)).ToList();
                    var type = boxes.FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDownList);
                    var name = boxes.FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (type == null || name == null || !(f.AcceptButton is System.Windows.Forms.Button)) { f.Close(); return; }
                    type.SelectedIndex = type.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(ext));
                    name.Text = path;
                    ((System.Windows.Forms.Button)f.AcceptButton).PerformClick();
                };
                timer.Start();
                open();
            }
        }

        [System.Runtime.InteropServices.DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [System.Runtime.InteropServices.DllImport("libX11")] static extern int XSetInputFocus(IntPtr display, IntPtr window, int revert_to, IntPtr time);
        [System.Runtime.InteropServices.DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);

        // Xvfb has no window manager, so no window is ever active (Form.ActiveForm, which Mono reads from the
        // X input focus, is null) and the editor takes only its global keys. The test gives the X input focus
        // to the window as a window manager would, and gives it back to the pointer (PointerRoot) after.
        static void XFocus(IntPtr window)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, window, 2, IntPtr.Zero);
            XCloseDisplay(display);
            Application.DoEvents();
        }

        // A key pressed in the editor with its main form active, into the focused view.
        public static bool Key(Keys key)
        {
            // Mono marks a form closed whenever Close is called, even when FormClosing cancels it (as File > Exit
            // answered with Cancel does), and Form.ActiveForm then passes over it; the editor is still open.
            typeof(Form).GetField("closed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(EditorDomain.Main, false);
            XFocus(EditorDomain.Main.Handle);
            try
            {
                var m = new Message();
                return (bool)typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(EditorDomain.Main, new object[] { m, key });
            }
            finally { XFocus((IntPtr)1); }
        }
    }
}

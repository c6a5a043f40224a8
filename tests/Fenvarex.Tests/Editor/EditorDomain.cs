using System;
using System.IO;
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
    }
}

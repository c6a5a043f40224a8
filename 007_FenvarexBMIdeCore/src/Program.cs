/*
 * Starts the IDE through the Visual Basic application framework. The constructor reads the command
 * line to choose the UI language and the solution path. The framework then creates the splash
 * screen and the main form, and shuts down after the main form closes. MultiSelectManager is
 * created before the main form and destroyed on shutdown. A lowest-priority thread can walk the
 * types of the IDE assemblies in the background.
 */
using Fenvarex.BM.IdeCore.Resources;
using Fenvarex.Control;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    public class Program : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        public Program()
            : base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
        {
            // Runs before Run builds the splash screen and main form, so those load their
            // resources in the culture chosen here.
            ProcessCommandline(this.CommandLineArgs);
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = false;
            ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
        protected override void OnCreateSplashScreen()
        {
            SplashScreen = new SplashScreenForm();
        }
        protected override void OnCreateMainForm()
        {
            // Created before MainForm is constructed and destroyed again in OnShutdown; the form
            // is kept on ApplicationManager and handed to the framework as its main form.
            MultiSelectManager.Create();
            ApplicationManager.Instance.MainForm = new MainForm();
            MainForm = ApplicationManager.Instance.MainForm;
        }
        protected override void OnShutdown()
        {
            MultiSelectManager.Destroy();
            base.OnShutdown();
        }
        static void ProcessCommandline(ReadOnlyCollection<string> args)
        {
            bool lang_option = false;
            foreach (string arg in args)
            {
                // Matches only arguments of ten or more characters that begin with /language=; for
                // /language=ja the name is ja, and the first culture whose two-letter ISO code
                // equals it becomes the UI culture.
                if (10 <= arg.Length && arg.Substring(0, 10) == "/language=")
                {
                    string name = arg.Substring(10);
                    foreach (var info in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures))
                    {
                        if (info.TwoLetterISOLanguageName == name)
                        {
                            Thread.CurrentThread.CurrentUICulture = info;
                            lang_option = true;
                            break;
                        }
                    }
                }
                else if (ApplicationManager.Instance.InputBmslnName == null)
                {
                    // Any other argument is resolved against the startup directory into a full
                    // path; once InputBmslnName is set, later arguments of this kind are skipped.
                    string path = Path.Combine(ApplicationManager.Instance.StartupCurrentDirectory, arg);
                    path = Path.GetFullPath(path);
                    ApplicationManager.Instance.InputBmslnName = path;
                }
            }
            // Falls back to the saved language setting when no /language= argument matched a
            // culture, including when the code given matched none.
            if (!lang_option)
            {
                ApplicationSetting.LoadLanguage();
            }
        }
        void StartThreadForPreJIT()
        {
            var ci = Thread.CurrentThread.CurrentUICulture;
            Thread th = new Thread(
                () =>
                {
                    // Applies the caller's UI culture, captured above, to the worker thread.
                    Thread.CurrentThread.CurrentUICulture = ci;
                    PreJIT(typeof(CommandHistoryForm).Assembly);
                    PreJIT(typeof(DebugForm).Assembly);
                    PreJIT(typeof(AboutForm).Assembly);
                    PreJIT(typeof(IdeNodeInspectorBuilder).Assembly);
                    PreJIT(typeof(DatabaseAssignmentForm).Assembly);
                    PreJIT(typeof(MainForm).Assembly);
                    PreJIT(typeof(InspectorView).Assembly);
                    PreJIT(typeof(NetView).Assembly);
                    PreJIT(typeof(PlayControlView).Assembly);
                    PreJIT(typeof(SceneView).Assembly);
                    PreJIT(typeof(SchematicView).Assembly);
                    PreJIT(typeof(TimelineView).Assembly);
                })
                {
                    Priority = ThreadPriority.Lowest,
                };
            th.Start();
        }
        private void PreJIT(System.Reflection.Assembly asm)
        {
            var flags = System.Reflection.BindingFlags.DeclaredOnly
                | System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.Static
                | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.NonPublic;
            foreach (var t in asm.GetTypes())
            {
                // Skips interfaces, abstract types and generic types, and below that generic
                // methods; only methods declared on the type itself are visited, at every access
                // level, static or instance.
                if (t.IsInterface || t.IsAbstract || t.IsGenericType)
                    continue;
                foreach (var m in t.GetMethods(flags))
                {
                    if (m.IsGenericMethod)
                        continue;
                }
            }
        }
    }
}

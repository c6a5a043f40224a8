/*
 * Starts the application: it installs crash handlers, runs a reflection-loaded dialog from
 * MLBMOcean.dll to obtain a Whale, checks that three Direct3D DLLs load, and then hands args to an
 * IdeCore Program loaded from MLBMCore.dll. A named global mutex stays open while the core runs.
 * Afterwards, if the Whale reports fls_authenticated, a DEACTIVATION command is sent through it.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Fenvarex.BM.IdeCore;

using Fenvarex.Ocean;

namespace Fenvarex.BM
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(AppThreadException);
            // CatchException sends UI-thread exceptions to AppThreadException, and it must be set
            // before any form is created. Exceptions on other threads go to AppUnhandleException
            // instead.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(AppUnhandleException);
            string cur_dir = Directory.GetCurrentDirectory();
            string dir = Application.StartupPath;        
            // The launch directory is stored before it is replaced, so the core can still read it.
            ApplicationManager.Instance.StartupCurrentDirectory = cur_dir;
            // Later relative paths such as MLBMOcean.dll, MLBMCore.dll and the LoadLibrary probes
            // are resolved against the executable's folder, so this must run before them.
            Directory.SetCurrentDirectory(dir);

            Fenvarex.Ocean.Whale whale = null;

            var assembly = Assembly.LoadFrom("MLBMOcean.dll");

            dynamic f = assembly.GetType("Fenvarex.Ocean.FormWasabi").GetConstructor(new Type[] { }).Invoke(new object[] { });

            // Disposes the dialog on both the cancel and the OK path.
            using (f)
            {
                if (f.ShowDialog() != DialogResult.OK)
                {
                    // If the dialog is closed with anything other than OK, the program exits
                    // before the DLL check or the core runs.
                    return;
                }
                else
                {
                    whale = f.GetWhale();
                    ApplicationManager.Instance.whale = whale;
                }
            }
            try
            {
                CheckRequiredDLL();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "BISHAMON ERROR");
                return;
            }
            // GetValue(0) reads the GuidAttribute that Fenvarex.BM.csproj gives the assembly.
            var attribute = (GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0);

            string unique_id = attribute.Value.ToString();
            // The doubled braces produce literal braces, so a GUID value g becomes Global\{g}. The
            // Global prefix places the name in the session-wide namespace.
            string id = string.Format("Global\\{{{0}}}", unique_id);

            bool canCreateNew;
            var securitySettings = new MutexSecurity();
            // Granting the world SID full control lets processes under any account open the same
            // named mutex.
            securitySettings.AddAccessRule(
                new MutexAccessRule(
                    new SecurityIdentifier(
                        System.Security.Principal.WellKnownSidType.WorldSid, null),
                    MutexRights.FullControl,
                    AccessControlType.Allow));

            // initiallyOwned is false, so this call opens or creates the mutex without acquiring
            // it.
            var mutex = new Mutex(false, id, out canCreateNew, securitySettings);

            using (mutex)
            {
                dynamic commonCore = null;
                var assemblyCore = Assembly.LoadFrom("MLBMCore.dll");
                commonCore = assemblyCore.GetType("Fenvarex.BM.IdeCore.Program").GetConstructor(new Type[] { }).Invoke(new object[] { });

                // The mutex stays open until Run returns.
                commonCore.Run(args);
            }

            if (whale != null && whale.fls_authenticated)
            {
                whale.SendCommandToFLS(OperationType.DEACTIVATION);
            }
        }

        public static void AppThreadException(object sender, ThreadExceptionEventArgs arg)
        {
            try
            {
                MessageBox.Show(arg.Exception.ToString(), "BISHAMON ERROR : AppThreadException", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
            finally
            {
                // Because this is in finally, the application exits even if showing the message
                // throws.
                Application.Exit();
            }
        }

        public static void AppUnhandleException(object sender, UnhandledExceptionEventArgs arg)
        {
            // ExceptionObject need not be an Exception. In that case no message is shown, but the
            // process still exits.
            Exception ex = arg.ExceptionObject as Exception;
            try
            {
                if (ex != null)
                {
                    MessageBox.Show(ex.ToString(), "BISHAMON ERROR : AppUnhandleException", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            finally
            {
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Each DLL is loaded only as a probe and then freed at once. The first one that fails to
        /// load throws, and Main shows that message and ends startup.
        /// </summary>
        private static void CheckRequiredDLL()
        {
            string[] dlls = { "d3d9.dll", "d3dx9_43.dll", "d3dCompiler_43.dll" };

            foreach (var dll in dlls)
            {
                IntPtr ptr = Win32.LoadLibrary(dll);

                if (ptr == IntPtr.Zero)
                {
                    throw new Exception(dll + " が読み込めないため起動できませんでした。\n");
                }
                else
                {
                    Win32.FreeLibrary(ptr);
                }
            }
        }

        internal class Win32
        {
            [DllImport("kernel32.dll")]
            public static extern IntPtr LoadLibrary(string filename);

            [DllImport("kernel32.dll")]
            public static extern bool FreeLibrary(IntPtr handle);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Fenvarex.Ocean;
using Xunit;

using Fenvarex.Tests.Licence;

namespace Fenvarex.Tests.Launcher
{
    // The built launcher, bin/Fenvarex.BM.exe, run as its own process on an X display of its own (Xvfb), so the
    // editor tests' windows and keyboard focus don't stand in its way, and driven from outside with xdotool
    // (clicks, keys) and xclip (the licence log, copied out with Ctrl+A, Ctrl+C).
    public class LauncherTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void StandInServerRefusesAndClosingTheDialogEndsTheLauncherWithoutTheEditor()
        {
            int port = LicenceDialogTests.FreePort();
            using (var server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "LicenseServerStub.exe") + "\" " + port) { UseShellExecute = false }))
            {
                try
                {
                    LicenceDialogTests.WaitUntilListening(port);
                    string log = ActivateAndClose(port);
                    Assert.Contains(LicenceDialogTests.FirstLine(Strings.ACTIVATION_OPERATION_FAILED), log);
                    Assert.Contains(LicenceDialogTests.FirstLine(Strings.LICENCE_INFORMATION_ERROR), log);
                }
                finally { server.Kill(); server.WaitForExit(5000); }
            }
        }

        [Fact]
        public void UnreachableServerLogsTheConnectionErrorAndClosingEndsTheLauncher()
        {
            string log = ActivateAndClose(LicenceDialogTests.FreePort());
            Assert.Contains(LicenceDialogTests.FirstLine(Strings.ERROR_CONNECTION), log);
            Assert.DoesNotContain(LicenceDialogTests.FirstLine(Strings.LICENCE_INFORMATION_ERROR), log);
        }

        // Points the dialog at 127.0.0.1:port through user_input.settings, which it reads beside the
        // launcher, starts the launcher, clicks Activation on the floating licence server tab, reads the
        // log, checks the dialog is still open, closes it with its title bar's close box and checks the
        // launcher ends at once with 0: had the dialog said OK, the editor would be running instead.
        static string ActivateAndClose(int port)
        {
            string settings = Path.Combine(Bin, "user_input.settings");
            string saved = File.Exists(settings) ? File.ReadAllText(settings) : null;
            File.WriteAllText(settings, "{\"use_fs\":true,\"fs_ip_address\":\"127.0.0.1\",\"fs_port\":\"" + port + "\"}");
            int n = 50;
            while (File.Exists("/tmp/.X" + n + "-lock")) n++;
            Display = ":" + n;
            var xvfb = Process.Start(new ProcessStartInfo("Xvfb", Display + " -screen 0 1280x1024x24 -nolisten tcp") { UseShellExecute = false });
            WaitFor(() => File.Exists("/tmp/.X11-unix/X" + n) ? "up" : null, 10);
            var psi = new ProcessStartInfo("mono", "Fenvarex.BM.exe") { WorkingDirectory = Bin, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["DISPLAY"] = Display;
            var launcher = Process.Start(psi);
            try
            {
                string dialog = WaitFor(() => Run("xdotool", "search --onlyvisible --name '^Licence$'"), 60).Split('\n')[0];
                string button = Run("xdotool", "search --onlyvisible --name '^" + Strings.ACTIVATION + "$'").Split('\n')[0];
                Run("xdotool", "mousemove --window " + button + " 20 10 click 1");
                // The log lies just above the Activation button; its messages end in an error code (0020....).
                string log = WaitFor(() =>
                {
                    Run("xdotool", "mousemove --window " + button + " 20 10 mousemove_relative -- 0 -50 click 1 key ctrl+a key ctrl+c");
                    string text = Run("xclip", "-o -selection clipboard");
                    return text.Contains("(0020") ? text : null;
                }, 30);
                Assert.False(launcher.HasExited);

                int width = int.Parse(Regex.Match(Run("xdotool", "getwindowgeometry " + dialog), @"Geometry: (\d+)x").Groups[1].Value);
                Run("xdotool", "mousemove --window " + dialog + " " + (width - 13) + " 10 click 1"); // the title bar's close box
                Assert.True(launcher.WaitForExit(20000), "the launcher is still running after its dialog closed");
                Assert.Equal(0, launcher.ExitCode);
                return log;
            }
            finally
            {
                if (!launcher.HasExited) { launcher.Kill(); launcher.WaitForExit(5000); }
                launcher.Dispose();
                xvfb.Kill();
                xvfb.Dispose();
                if (saved != null) File.WriteAllText(settings, saved); else File.Delete(settings);
            }
        }

        static string Display;

        // Runs a tool on the launcher's display for at most 10 s and returns its output.
        static string Run(string tool, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("sh", "-c \"DISPLAY=" + Display + " " + tool + " " + args + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(10000)) { p.Kill(); throw new TimeoutException(tool + " " + args); }
                return output.Result.Trim();
            }
        }

        static string WaitFor(Func<string> probe, int seconds)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            for (string s; ; Thread.Sleep(500))
            {
                s = probe();
                if (!string.IsNullOrEmpty(s)) return s;
                if (DateTime.UtcNow > until) throw new TimeoutException("waited " + seconds + " s");
            }
        }
    }
}

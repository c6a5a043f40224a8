using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Fenvarex.Ocean;
using Xunit;

namespace Fenvarex.Tests.Licence
{
    // The licence dialog (FormWasabi) driven through its own controls, found by their names.
    public class LicenceDialogTests
    {
        static T Find<T>(System.Windows.Forms.Control root, string name) where T : System.Windows.Forms.Control => (T)root.Controls.Find(name, true).Single();

        static FormWasabi OpenDialog(int tab)
        {
            var form = new FormWasabi();
            form.Show();
            Find<TabControl>(form, "tabControl1").SelectedIndex = tab;
            return form;
        }

        [Fact]
        public void DialogOpensOnEachTab()
        {
            using (var form = OpenDialog(0))
            {
                var tabs = Find<TabControl>(form, "tabControl1");
                var activate = Find<Button>(form, "button_certification");
                var deactivate = Find<Button>(form, "buttonDeactivate");
                Assert.True(form.Visible);
                Assert.True(deactivate.Visible);

                tabs.SelectedIndex = 1;
                Assert.Equal(Strings.ACTIVATION, activate.Text);
                Assert.True(activate.Enabled);
                Assert.False(deactivate.Visible);

                tabs.SelectedIndex = 2;
                Assert.Equal(Strings.STR_Trial, activate.Text);

                tabs.SelectedIndex = 3;
                Assert.False(activate.Visible);
                Assert.False(Find<TextBox>(form, "textBoxProxyAddress").Enabled);
                form.Close();
            }
        }

        [Fact]
        public void ActivateAgainstTheStandInServerIsRefusedAndTheDialogStaysOpen()
        {
            int port = FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseServerStub.exe");
            using (var server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false }))
            using (var form = OpenDialog(1))
            {
                try
                {
                    WaitUntilListening(port);
                    Find<TextBox>(form, "textBoxFLSIPAddress").Text = "127.0.0.1";
                    Find<TextBox>(form, "textBoxFLSPort").Text = port.ToString();
                    Find<Button>(form, "button_certification").PerformClick();

                    string log = Find<RichTextBox>(form, "textLog").Text;
                    Assert.Contains(FirstLine(Strings.ACTIVATION_OPERATION_FAILED), log);
                    Assert.Contains(FirstLine(Strings.LICENCE_INFORMATION_ERROR), log);
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    Assert.True(form.Visible);
                    Assert.False(form.GetWhale().fls_authenticated);
                    form.Close();
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit(5000);
                }
            }
        }

        [Fact]
        public void EmptyMailOrSerialIsRefusedBeforeAnyRequest()
        {
            using (var form = OpenDialog(0))
            {
                var mail = Find<TextBox>(form, "textBoxMLSMailAddress");
                var serial = Find<TextBox>(form, "textBoxSerialID");
                var activate = Find<Button>(form, "button_certification");
                Find<PasswordTextBox>(form, "textBoxMLSPassword").Text = "password1";

                mail.Text = "user@example.com";
                serial.Text = "";
                Assert.False(activate.Enabled);
                activate.PerformClick();
                Assert.Equal(Strings.PLEASE_ACTIVATION, Find<RichTextBox>(form, "textLog").Text);

                serial.Text = new string('A', Whale.LENGTH_SERIALID);
                mail.Text = "";
                Assert.False(activate.Enabled);
                Assert.False(Find<Button>(form, "buttonDeactivate").Enabled);
                form.Close();
            }
        }

        [Fact]
        public void TypingThePasswordLastEnablesActivate()
        {
            using (var form = OpenDialog(0))
            {
                var password = Find<PasswordTextBox>(form, "textBoxMLSPassword");
                var activate = Find<Button>(form, "button_certification");
                password.Text = "";
                Find<TextBox>(form, "textBoxMLSMailAddress").Text = "user@example.com";
                Find<TextBox>(form, "textBoxSerialID").Text = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
                Assert.False(activate.Enabled);

                password.Text = "password1";
                Assert.True(activate.Enabled);
                form.Close();
            }
        }

        [Fact]
        public void FloatingServerWithoutPortIsRefusedBeforeAnyRequest()
        {
            using (var form = OpenDialog(1))
            {
                Find<TextBox>(form, "textBoxFLSIPAddress").Text = "127.0.0.1";
                Find<TextBox>(form, "textBoxFLSPort").Text = "";
                Find<Button>(form, "button_certification").PerformClick();

                string log = Find<RichTextBox>(form, "textLog").Text;
                Assert.Contains("ポート番号を入力して下さい", log);
                Assert.DoesNotContain(FirstLine(Strings.ACTIVATION_OPERATION_FAILED), log);
                Assert.Equal(DialogResult.None, form.DialogResult);
                form.Close();
            }
        }

        [Fact]
        public void RegulationOpensTheTermsViewer()
        {
            using (var form = OpenDialog(0))
            {
                FormMaguro seen = null;
                int ticks = 0;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var terms = Application.OpenForms.OfType<FormMaguro>().FirstOrDefault();
                    if (terms != null && terms.Visible)
                    {
                        seen = terms;
                        Find<Button>(terms, "buttonClose").PerformClick();
                    }
                    if (terms != null || ++ticks > 100) timer.Stop();
                };
                timer.Start();
                Find<Button>(form, "buttonRegulation").PerformClick();
                timer.Dispose();

                Assert.NotNull(seen);
                Assert.True(seen.IsDisposed || !seen.Visible);
                form.Close();
            }
        }

        internal static string FirstLine(string s) => s.Split('\n')[0].TrimEnd('\r');

        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        internal static void WaitUntilListening(int port)
        {
            var until = DateTime.UtcNow.AddSeconds(15);
            while (true)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return; } }
                catch (SocketException) when (DateTime.UtcNow < until) { System.Threading.Thread.Sleep(100); }
            }
        }
    }
}

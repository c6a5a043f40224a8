using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono is not thread-safe: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenvarex.Tests
{
    static class TestAssembly
    {
        // Run by the editor tests in their own domain, so that it is that domain's entry assembly,
        // as Fenvarex.BM.exe is beside the editor when the program runs.
        static void Main() { }
    }

    // While it lives, closes the message boxes that the steps show (their modal loops run its timer) and
    // counts them.
    sealed class MessageBoxCloser : IDisposable
    {
        readonly Timer timer_ = new Timer { Interval = 50 };

        public int Closed { get; private set; }

        public MessageBoxCloser()
        {
            timer_.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { Closed++; f.Close(); }
            };
            timer_.Start();
        }

        public void Dispose() { timer_.Dispose(); }
    }
}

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
}

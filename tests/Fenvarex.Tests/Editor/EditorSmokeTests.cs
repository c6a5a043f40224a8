/*
 * Starts the editor in the shared test domain and checks that its main form is visible and that
 * scene view plugins were loaded.
 */
using Fenvarex.BM.IdeCore;
using Xunit;

namespace Fenvarex.Tests.Editor
{
    public class EditorSmokeTests
    {
        [Fact]
        public void MainForm_StartsWithThePluginsOfTheProgramFolder()
        {
            EditorDomain.Run(() =>
            {
                Assert.True(EditorDomain.Main.Visible);
                Assert.NotEmpty(PluginManager.Instance.SceneViewPlugins);
            });
        }
    }
}

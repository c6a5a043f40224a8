using System.Linq;
using WeifenLuo.WinFormsUI.Docking;

namespace Fenvarex.BM.IdeCore
{
    public static class DockContentCollectionExtension
    {
        /// <summary>
        /// Closes every content of the panel; one that only hides on close is then taken off the
        /// panel, so the collection ends empty.
        /// </summary>
        public static void RemoveAll(this DockContentCollection contents)
        {
            foreach (IDockContent content in contents.ToArray())
            {
                // DockContentHandler.Close closes the form whatever HideOnClose says, which would
                // dispose a single-instance view; one that only hides on close is hidden instead.
                if (content.DockHandler.HideOnClose) content.DockHandler.Hide(); else content.DockHandler.Close();
                if (content.DockHandler.DockPanel != null)
                {
                    content.DockHandler.DockPanel = null;
                }
            }
        }
    }
}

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
                content.DockHandler.Close();
                if (content.DockHandler.DockPanel != null)
                {
                    content.DockHandler.DockPanel = null;
                }
            }
        }
    }
}

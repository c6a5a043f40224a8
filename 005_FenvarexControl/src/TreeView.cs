/*
 * Derives from the standard tree view without changes, reusing its toolbox icon.
 */
namespace Fenvarex.Control
{
	using System.Drawing;
	using System.Windows.Forms;

	[ToolboxBitmap(typeof(System.Windows.Forms.TreeView))]
	public class TreeView : System.Windows.Forms.TreeView
	{
		public TreeView()
		{
		}
	}
}

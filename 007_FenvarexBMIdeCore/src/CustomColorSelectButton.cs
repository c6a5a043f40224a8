/*
 * A color button that adds a right-click menu for its color and the shared custom-color list. The
 * menu can reset the button to its DifferentValue, add the current color to CustomColorManager and
 * save it, or open CustomColorEditor, which reports a chosen color back through AttachColor.
 */
using Fenvarex.BM.IdeCore.Resources;
using Fenvarex.Control;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
	public class CustomColorSelectButton : ColorSelectButton
	{
		public CustomColorSelectButton()
			: base()
		{
		}

		/// <summary>
		/// Callback for the editor, which only assigns src to the button.
		/// </summary>
		public void AttachColor(int id, DecimalColor src)
		{
			Color = src;
		}

		/// <summary>
		/// A new menu is built on every right-click, so each item's enabled state reflects the
		/// color at that moment; other buttons go to the base handling.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ContextMenuStrip cms = new ContextMenuStrip();
				// True when the color already equals DifferentValue; alpha is compared only when
				// VisibleAlpha is set.
				bool defaultEnablitity = !VisibleAlpha ? (DifferentValue.R == Color.R && DifferentValue.G == Color.G && DifferentValue.B == Color.B) : (DifferentValue.R == Color.R && DifferentValue.G == Color.G && DifferentValue.B == Color.B && DifferentValue.A == Color.A);

				ToolStripMenuItem resetMenuItem = new ToolStripMenuItem(ApplicationManagerString.ColorPickerPopup_Default);
				resetMenuItem.Enabled = DifferentValueDraw && UseDifferentValueReset && !defaultEnablitity;
				resetMenuItem.Click += (s, ee) =>
				{
                    Color = DifferentValue;
				};
				cms.Items.Add(resetMenuItem);


				ToolStripMenuItem addMenuItem = new ToolStripMenuItem(ApplicationManagerString.ColorPickerPopup_AddCustomColor);
				addMenuItem.Enabled = true;
				addMenuItem.Click += (s, ee) =>
				{
					CustomColorManager.Instance.Add(new CustomColor(Color));
					// Persists the settings right after the add so the new color is saved
					// immediately.
					ApplicationSetting.SaveCustomColor();
				};
				cms.Items.Add(addMenuItem);

				ToolStripMenuItem openCustomColorMenuItem = new ToolStripMenuItem(ApplicationManagerString.ColorPickerPopup_OpenCustomColor);
				openCustomColorMenuItem.Enabled = true;
				openCustomColorMenuItem.Click += (s, ee) =>
				{
					// The editor is modal, and the 0 passed here is the id that AttachColor
					// ignores.
					CustomColorEditor ed = new CustomColorEditor(new CustomColorEditor.AttachColorDelegate(AttachColor), 0,  Color);
					ed.ShowDialog();
				};
				cms.Items.Add(openCustomColorMenuItem);

				cms.Show(Cursor.Position);
			}
			else
			{
				base.OnMouseUp(e);
			}
		}
	}
}

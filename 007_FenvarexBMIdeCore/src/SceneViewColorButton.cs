/*
 * Wraps a color-picker button so it can be placed on any tool strip, including from the designer.
 * Every property reads and writes the hosted control, cast to ColorSelectButton, and the inner
 * button's ColorChange event is raised again from this item.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Fenvarex.Control;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
	[ToolboxItem(typeof(SceneViewColorButtonToolboxItem))]
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
	public class SceneViewColorButton : ToolStripControlHost
	{
		/// <summary>
		/// The alpha channel is hidden in the picker. The forwarding handler ignores the inner
		/// event's arguments and raises ColorChange with this item as sender and empty EventArgs.
		/// </summary>
		public SceneViewColorButton() : base(new CustomColorSelectButton())
		{
			((ColorSelectButton)Control).VisibleAlpha = false;
			((ColorSelectButton)Control).ColorChange += 
				(param0, param1) =>
				{
					if (ColorChange != null) ColorChange(this, new EventArgs());
				};
		}
		
		public DecimalColor Color {
			get { return ((ColorSelectButton)Control).Color; }
			set { ((ColorSelectButton)Control).Color = value; }
		}
		
		/// <summary>
		/// Exposed as DefaultColor but stored in the hosted button's DifferentValue.
		/// </summary>
		public DecimalColor DefaultColor {
			get { return ((ColorSelectButton)Control).DifferentValue; }
			set { ((ColorSelectButton)Control).DifferentValue = value; }
		}
		
		public bool DifferentValueDraw {
			get { return ((ColorSelectButton)Control).DifferentValueDraw; }
			set { ((ColorSelectButton)Control).DifferentValueDraw = value; }		
		}
		
		public bool DisableDifferentValueBackColor {
			get { return ((ColorSelectButton)Control).DisableDifferentValueBackColor; }
			set { ((ColorSelectButton)Control).DisableDifferentValueBackColor = value; }					
		}
		
		public event EventHandler ColorChange;
	}

	public class SceneViewColorButtonToolboxItem : ToolboxItem
	{
		public SceneViewColorButtonToolboxItem()
		{
		}
	}
}

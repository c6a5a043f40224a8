using System.Windows.Forms;
using System.Drawing;
using Fenvarex.Control;

namespace Fenvarex.Control
{
	/// <summary>
	/// RadioButton.
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.RadioButton))]
	public class RadioButton : System.Windows.Forms.RadioButton
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RadioButton"/> class.
		/// </summary>
		public RadioButton()
		{
		}
	}
}

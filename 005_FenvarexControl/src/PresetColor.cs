/*
 * Holds two fixed opaque background colors, read only; TextBox uses Invalidate for rejected values
 * and Different for changed text.
 */
namespace Fenvarex.Control
{
	using System.Drawing;

	public class PresetColor
	{
		static Color Invalidate_ = Color.FromArgb(255, 255, 192, 192);
		public static Color Invalidate { get { return Invalidate_; } }

		static Color Different_ = Color.FromArgb(255, 181, 188, 255);
		public static Color Different { get { return Different_; } }
	}
}

/*
 * Each test acts as a user would by setting a value on an inner control, then checks the events
 * raised and the values the other parts of the control hold afterwards. VectorEdit's Y box is
 * reached as its second child control. The colour pickers' bar and circle parts and their red
 * boxes are found by control name. The message box test answers a modal dialog from a timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvarex.Control;
using Xunit;

namespace Fenvarex.Tests.Controls
{
	/// <summary>
	/// Tests in one xUnit collection never run in parallel, so these window-creating tests stay
	/// apart from the other WinForms tests.
	/// </summary>
	[Collection("WinForms")]
	public class PickerTests
	{
		[Fact]
		public void VectorEditRaisesTheAxisChangeWithTheNewValue()
		{
			using (var vector = new VectorEdit { Maximum = 10, DecimalPlaces = 1 })
			{
				var seen = new List<string>();
				// Each handler records the axis letter and the value read back from the sender.
				// The single expected entry proves that an edit to Y raises only the Y event, and
				// that the event already sees 2.5.
				vector.ValueXChanged += (s, e) => seen.Add("X" + ((VectorEdit)s).ValueX);
				vector.ValueYChanged += (s, e) => seen.Add("Y" + ((VectorEdit)s).ValueY);
				// The user edits the Y box.
				((NumberEdit)vector.Controls[1]).Value = 2.5m;
				Assert.Equal(new[] { "Y2.5" }, seen);
			}
		}

		[Fact]
		public void ColorPickerReturnsTheColourChosenInItsBars()
		{
			using (var picker = new ColorPicker())
			{
				int changes = 0;
				picker.ColorChange += (s, e) => changes++;
				// Find with false searches only direct children; the red boxes sit deeper, so they
				// are found with true.
				var bars = picker.Controls.Find("BarPicker", false)[0];
				var circle = picker.Controls.Find("CirclePicker", false)[0];
				// The user types 0.25 into the red box of the bar picker.
				((NumberEdit)bars.Controls.Find("RedEdit", true)[0]).Value = 0.25m;
				Assert.Equal(new DecimalColor(1, 0.25m, 1, 1), picker.Color);
				// Exactly one change event, and the circle picker's red box must show the 0.25
				// typed into the bars, so the two parts stay in step.
				Assert.Equal(1, changes);
				Assert.Equal(0.25m, ((NumberEdit)circle.Controls.Find("RedEdit", true)[0]).Value);
			}
		}

		[Fact]
		public void ColorPickerMaximum_ReachesBothPickers()
		{
			using (var picker = new ColorPicker())
			{
				// The red limit is set on the outer picker only. The 1.5 entered later in the
				// circle picker can then reach Color.R and the bars' box only if that limit was
				// passed on to both parts.
				picker.MaximumR = 2;
				var bars = picker.Controls.Find("BarPicker", false)[0];
				var circle = picker.Controls.Find("CirclePicker", false)[0];
				// The user types 1.5 into the red box of the circle picker.
				((NumberEdit)circle.Controls.Find("RedEdit", true)[0]).Value = 1.5m;
				Assert.Equal(1.5m, picker.Color.R);
				Assert.Equal(1.5m, ((NumberEdit)bars.Controls.Find("RedEdit", true)[0]).Value);
			}
		}

		[Fact]
		public void ColorBarGivesTheColourAtItsPosition()
		{
			using (var bar = new ColorBar { MaxColor = new DecimalColor(1, 0, 0.5m, 1) })
			{
				var seen = new List<DecimalColor>();
				bar.ColorChange += (s, e) => seen.Add(((ColorBar)s).Color);
				bar.Position = 0.5m;
				// At position 0.5 with MaxColor (1, 0, 0.5, 1), the expected colour is (1, 0,
				// 0.25, 0.5). The last three components are halved (0 to 0, 0.5 to 0.25, 1 to
				// 0.5), while the first stays 1.
				Assert.Equal(new[] { new DecimalColor(1, 0, 0.25m, 0.5m) }, seen);
			}
		}

		[Fact]
		public void MessageBoxShowsTheButtonsAskedFor()
		{
			string[] shown = null;
			var timer = new Timer { Interval = 50 };
			// Show blocks in its modal loop, but timer ticks still arrive on this thread. The
			// handler polls every 50 ms until the box is open, then stops the timer so it clicks
			// only once.
			timer.Tick += (s, e) =>
			{
				var box = Application.OpenForms.OfType<Fenvarex.Control.MessageBox>().FirstOrDefault();
				if (box == null) return;
				timer.Stop();
				// Hidden buttons are dropped and the rest are sorted by Left to get their
				// on-screen order. buttons[1] is therefore the middle one, "No", which Show must
				// return.
				var buttons = box.Controls.OfType<System.Windows.Forms.Button>().Where(b => b.Visible).OrderBy(b => b.Left).ToArray();
				shown = buttons.Select(b => b.Text).ToArray();
				buttons[1].PerformClick();
			};
			timer.Start();
			DialogResult result = Fenvarex.Control.MessageBox.Show("Save?", "Fenvarex", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			timer.Dispose();
			Assert.Equal(new[] { "Yes", "No", "Cancel" }, shown);
			Assert.Equal(DialogResult.No, result);
		}
	}
}

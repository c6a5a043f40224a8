/*
 * A test surface where sample controls drive one another: numberEdit2 sets the slider's Value,
 * numberEdit3 sets its Position, and trackBar1_ValueChanged writes both back into label1 and
 * label2. The constructor changes ranges after the designer setup, and the popup handler decides
 * whether colorSelectButton3's popup closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Fenvarex.Control
{
	public partial class Test : UserControl
	{
		public Test()
		{
			InitializeComponent();

			// Runs after InitializeComponent, so it replaces the designer's range of -10 to 10
			// with 1 to 100.
			numberEdit3.Minimum = 1;
			numberEdit3.Maximum = 100;
            circleColorPicker1.Color = new DecimalColor(0.2M, 0.3M, 0.4M);
		}

		private void colorPicker1_Load(object sender, EventArgs e)
		{

		}

		private void colorPicker1_Load_1(object sender, EventArgs e)
		{

		}

		private void colorPicker1_ColorChange(object sender, EventArgs e)
		{

		}

		private void numberEdit1_ValueChanged(object sender, EventArgs e)
		{

		}

		private void trackBar2_Scroll(object sender, EventArgs e)
		{

		}

		private void trackBar1_ValueChanged(object sender, EventArgs e)
		{
			// The designer attaches this handler only to trackBar1, so the cast to Slider holds
			// there.
			label1.Text = ((Slider)sender).Value.ToString();
			label2.Text = ((Slider)sender).Position.ToString();
		}

		private void numberEdit2_ValueChanged(object sender, EventArgs e)
		{
			// numberEdit2 feeds the slider's Value, and numberEdit3 below feeds its Position.
			trackBar1.Value = numberEdit2.Value;
		}

		private void numberEdit3_ValueChanged(object sender, EventArgs e)
		{
			trackBar1.Position = numberEdit3.Value;
		}

		private void barColorPicker1_ColorChange(object sender, EventArgs e)
		{
			hColorBar1.MaxColor = barColorPicker1.Color;
		}

		private void numberEdit4_ValueChanged(object sender, EventArgs e)
		{

		}

		private void Test_Load(object sender, EventArgs e)
		{

		}

		private void numberEdit4_ControlAdded(object sender, ControlEventArgs e)
		{

		}

		private void numberEdit5_ValueChanged(object sender, EventArgs e)
		{

		}

		private void button2_Click(object sender, EventArgs e)
		{

		}

		private void button2_Click_1(object sender, EventArgs e)
		{

		}

		private void circleColorPicker1_ColorChange(object sender, EventArgs e)
		{

		}

		private void vectorEdit1_ValueChanged(object sender, EventArgs e)
		{

		}

		private void colorSelectButton4_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void comboBox1_Validated(object sender, EventArgs e)
		{

		}

		private void colorSelectButton3_PopupButtonClick(object sender, ColorSelectButton.PopupButtonClickEventArgs e)
		{
			if (e.Type == ColorSelectButton.PopupButtonClickEventArgs.ButtonType.Ok)
			{
				// Casting the popup to IWin32Window makes it the owner of the message box.
				System.Windows.Forms.MessageBox.Show((IWin32Window)e.Popup, "OKが押されました。ポップアップを閉じます。");
			}
			else if(e.Type == ColorSelectButton.PopupButtonClickEventArgs.ButtonType.Cancel)
			{
				System.Windows.Forms.MessageBox.Show((IWin32Window)e.Popup, "キャンセルが押されました。ポップアップを閉じません");
				// Only Cancel clears IsClosePopup; on Ok the flag is left as it came in.
				e.IsClosePopup = false;
			}
		}
	}
}

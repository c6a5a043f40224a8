/*
 * Backs a modal dialog that collects save paths for the right and left views, a resolution choice,
 * and a camera position, target, distance and field of view. The designer part builds the controls
 * and wires the click, key-press and check-changed handlers defined here. Its OK and Cancel
 * buttons carry DialogResult values, so ShowDialog reports which one closed it. The public getters
 * return raw box text and leave parsing to the caller, while the three camera buttons parse the
 * six coordinate boxes into position_ and target_.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
   public partial class VideoSetting : Form
	{
		/// <summary>
		/// Created up front so the camera buttons can write components before any caller assigns
		/// Position or Target; assigning through a setter swaps in the object those buttons then
		/// write into.
		/// </summary>
		private Vector3 position_ = new Vector3();
		private Vector3 target_ = new Vector3();
		public Vector3 Position
		{
			get { return position_; }
			set { position_ = value; }
		}
		public Vector3 Target
		{
			get { return target_; }
			set { target_ = value; }
		}

		/// <summary>
		/// Must be non-null before the current-camera box is ticked, because
		/// checkCurrentCamera_CheckedChanged reads the camera target through it.
		/// </summary>
		public SceneView pointer;

		public VideoSetting()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies the chosen path only on OK; cancelling keeps the previous text, and
		/// GetSaveRightViewFileName returns whatever the box holds, whether it was typed or chosen.
		/// </summary>
		private void OpenSaveRightViewbutton_Click(object sender, EventArgs e)
		{
			if (saveRightViewFileDialog.ShowDialog() == DialogResult.OK)
			{
				textRightViewFileName.Text = saveRightViewFileDialog.FileName;
			}
		}

		private void OpenSaveLeftViewbutton_Click(object sender, EventArgs e)
		{
			if (saveLeftViewFileDialog.ShowDialog() == DialogResult.OK)
			{
				textLeftViewFileName.Text = saveLeftViewFileDialog.FileName;
			}
		}

		/// <summary>
		/// Ticking locks all six coordinate boxes and overwrites only the three target boxes with
		/// the scene camera's target, written in invariant form so the camera buttons' invariant
		/// parse reads it back; the position boxes keep their text. Unticking re-enables the boxes
		/// without restoring earlier values.
		/// </summary>
		private void checkCurrentCamera_CheckedChanged(object sender, EventArgs e)
		{
			if (checkCurrentCamera.Checked == true)
			{
				Camera_ValueX.Enabled = false;
				Camera_ValueY.Enabled = false;
				Camera_ValueZ.Enabled = false;
				At_ValueX.Enabled     = false;
				At_ValueY.Enabled     = false;
				At_ValueZ.Enabled     = false;
				At_ValueX.Text = pointer.Camera.GetTargetX().ToString(CultureInfo.InvariantCulture);
				At_ValueY.Text = pointer.Camera.GetTargetY().ToString(CultureInfo.InvariantCulture);
				At_ValueZ.Text = pointer.Camera.GetTargetZ().ToString(CultureInfo.InvariantCulture);

			}
			else
			{
				Camera_ValueX.Enabled = true;
				Camera_ValueY.Enabled = true;
				Camera_ValueZ.Enabled = true;
				At_ValueX.Enabled     = true;
				At_ValueY.Enabled     = true;
				At_ValueZ.Enabled     = true;
			}
		}

		/// <summary>
		/// Returns the box text unchanged, which is empty when no path was typed or chosen.
		/// </summary>
		public String GetSaveRightViewFileName()
		{
			return textRightViewFileName.Text;
		}

		public String GetSaveLeftViewFileName()
		{
			return textLeftViewFileName.Text;
		}

		public bool GetCurrentCamera()
		{
			return checkCurrentCamera.Checked;
		}

		/// <summary>
		/// The coordinate getters return unparsed text; the key filters let through "", "-" or
		/// "-.", which float.Parse rejects, so callers must expect a FormatException.
		/// </summary>
		public String GetCamera_PosX()
		{
			return Camera_ValueX.Text;
		}

		public String GetCamera_PosY()
		{
			return Camera_ValueY.Text;
		}

		public String GetCamera_PosZ()
		{
			return Camera_ValueZ.Text;
		}

		public String GetTargetX()
		{
			return At_ValueX.Text;
		}

		public String GetTargetY()
		{
			return At_ValueY.Text;
		}

		public String GetTargetZ()
		{
			return At_ValueZ.Text;
		}

		public String GetDistance()
		{
			return DistanceValue.Text;
		}
		 
		/// <summary>
		/// Keeps the box to a signed decimal: '-' is accepted only while the box is empty, '.' only
		/// when the text is non-empty and has no dot yet, and digits and backspace (0x08) always;
		/// anything else is swallowed by setting Handled. The checks look at the whole text rather
		/// than the caret, so typing "-1.5" in order passes, while in "1-" the minus is dropped, as
		/// is a leading "." typed first. The five handlers below apply the same rule to their own
		/// box.
		/// </summary>
		private void Camera_ValueX_KeyPress(object sender, KeyPressEventArgs e)
		{
				if (e.KeyChar == '-')
				{
					if (Camera_ValueX.Text.IndexOf("-") >= 0 || Camera_ValueX.Text.Length > 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar == '.')
				{
					if (Camera_ValueX.Text.IndexOf(".") >= 0 || Camera_ValueX.Text.Length == 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != 0x08)
					{
						e.Handled = true;
					}
				}
		}

		private void Camera_ValueY_KeyPress(object sender, KeyPressEventArgs e)
		{
				if (e.KeyChar == '-')
				{
					if (Camera_ValueY.Text.IndexOf("-") >= 0 || Camera_ValueY.Text.Length > 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar == '.')
				{
					if (Camera_ValueY.Text.IndexOf(".") >= 0 || Camera_ValueY.Text.Length == 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != 0x08)
					{
						e.Handled = true;
					}
				}
		}

		private void Camera_ValueZ_KeyPress(object sender, KeyPressEventArgs e)
		{
				if (e.KeyChar == '-')
				{
					if (Camera_ValueZ.Text.IndexOf("-") >= 0 || Camera_ValueZ.Text.Length > 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar == '.')
				{
					if (Camera_ValueZ.Text.IndexOf(".") >= 0 || Camera_ValueZ.Text.Length == 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != 0x08)
					{
						e.Handled = true;
					}
				}
		}

		private void At_ValueX_KeyPress(object sender, KeyPressEventArgs e)
		{
				if (e.KeyChar == '-')
				{
					if (At_ValueX.Text.IndexOf("-") >= 0 || At_ValueX.Text.Length > 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar == '.')
				{
					if (At_ValueX.Text.IndexOf(".") >= 0 || At_ValueX.Text.Length == 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != 0x08)
					{
						e.Handled = true;
					}
				}
		}

		private void At_ValueY_KeyPress(object sender, KeyPressEventArgs e)
		{
				if (e.KeyChar == '-')
				{
					if (At_ValueY.Text.IndexOf("-") >= 0 || At_ValueY.Text.Length > 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar == '.')
				{
					if (At_ValueY.Text.IndexOf(".") >= 0 || At_ValueY.Text.Length == 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != 0x08)
					{
						e.Handled = true;
					}
				}
		}

		private void At_ValueZ_KeyPress(object sender, KeyPressEventArgs e)
		{
				if (e.KeyChar == '-')
				{
					if (At_ValueZ.Text.IndexOf("-") >= 0 || At_ValueZ.Text.Length > 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar == '.')
				{
					if (At_ValueZ.Text.IndexOf(".") >= 0 || At_ValueZ.Text.Length == 0)
					{
						e.Handled = true;
					}
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != 0x08)
					{
						e.Handled = true;
					}
				}
		}

		/// <summary>
		/// Accepts digits, backspace and '.', and rejects '-'; unlike the coordinate filters, it
		/// does not limit the text to one dot.
		/// </summary>
		private void DistanceValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				if (e.KeyChar != 0x08 && e.KeyChar != '.')
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Same rule as DistanceValue_KeyPress, applied to the field-of-view box.
		/// </summary>
		private void FovValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				if (e.KeyChar != 0x08 && e.KeyChar != '.')
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Writing a field through Position compiles only because Vector3 is a reference type, so
		/// this updates position_ itself. The fields are read with a dot as the decimal separator,
		/// the only one the key filter allows. An empty field or a lone "-", both of which the key
		/// filter allows, is reported in a message box, and the fields after it are not written.
		/// </summary>
		private void Button_RComera_Click(object sender, EventArgs e)
		{
			try
			{
				Position.x_ = float.Parse(GetCamera_PosX(), CultureInfo.InvariantCulture);
				Position.y_ = float.Parse(GetCamera_PosY(), CultureInfo.InvariantCulture);
				Position.z_ = float.Parse(GetCamera_PosZ(), CultureInfo.InvariantCulture);
				Target.x_ = float.Parse(GetTargetX(), CultureInfo.InvariantCulture);
				Target.y_ = float.Parse(GetTargetY(), CultureInfo.InvariantCulture);
				Target.z_ = float.Parse(GetTargetZ(), CultureInfo.InvariantCulture);
			}
			catch (FormatException ex)
			{
				MessageBox.Show(ex.Message, Text);
			}
		}

		/// <summary>
		/// Parses exactly as Button_RComera_Click does. Values parsed before a failing field stay
		/// written: with X "1" and Y empty, position_.x_ becomes 1 and y_ keeps its old value.
		/// </summary>
		private void Button_LCamera_Click(object sender, EventArgs e)
		{
			try
			{
				Position.x_ = float.Parse(GetCamera_PosX(), CultureInfo.InvariantCulture);
				Position.y_ = float.Parse(GetCamera_PosY(), CultureInfo.InvariantCulture);
				Position.z_ = float.Parse(GetCamera_PosZ(), CultureInfo.InvariantCulture);
				Target.x_ = float.Parse(GetTargetX(), CultureInfo.InvariantCulture);
				Target.y_ = float.Parse(GetTargetY(), CultureInfo.InvariantCulture);
				Target.z_ = float.Parse(GetTargetZ(), CultureInfo.InvariantCulture);
			}
			catch (FormatException ex)
			{
				MessageBox.Show(ex.Message, Text);
			}
		}

		/// <summary>
		/// Same parsing again, so which of the three camera buttons was pressed makes no difference
		/// to the result.
		/// </summary>
		private void Button_CCamera_Click(object sender, EventArgs e)
		{
			try
			{
				Position.x_ = float.Parse(GetCamera_PosX(), CultureInfo.InvariantCulture);
				Position.y_ = float.Parse(GetCamera_PosY(), CultureInfo.InvariantCulture);
				Position.z_ = float.Parse(GetCamera_PosZ(), CultureInfo.InvariantCulture);
				Target.x_ = float.Parse(GetTargetX(), CultureInfo.InvariantCulture);
				Target.y_ = float.Parse(GetTargetY(), CultureInfo.InvariantCulture);
				Target.z_ = float.Parse(GetTargetZ(), CultureInfo.InvariantCulture);
			}
			catch (FormatException ex)
			{
				MessageBox.Show(ex.Message, Text);
			}
		}
   }
}

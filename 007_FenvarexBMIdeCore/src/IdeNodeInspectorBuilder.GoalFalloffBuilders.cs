/*
 * Builds inspector controls for goal and falloff settings and binds each one to a solution value
 * named by a string key. Each builder asks the IdeInspectorContainer for a control, then attaches
 * handlers that write through SolutionManager.Instance.SetValue and request a scene-view repaint
 * from ApplicationManager.Instance. Number and vector inputs write on every value change, passing
 * true as the first argument only when no drag is active. On mouse-up they write the drag-start
 * value with false, followed by the final value with true. Colour buttons use the same
 * begin-then-final pairing when a selection changes, and every handler does nothing while
 * InRefreshInspectorContainer is set.
 */
#region Using directives
using System;
using System.Windows.Forms;
using Fenvarex.BM.ModelCore;
using Fenvarex.BM.SceneCore;
using Fenvarex.BM.SolutionCore;
using Fenvarex.Control;
using Fenvarex.Math;
using Fenvarex.Util;
#endregion
namespace Fenvarex.BM.IdeCore
{
	public partial class IdeNodeInspectorBuilder
	{
		#region Goal Buid
		/// <summary>
		/// Builds the vertical-area start angle input. Live changes during a drag are stored without
		/// recording; mouse-up then writes one recorded step.
		/// </summary>
		public void InspectorBuild_Goal_VerticalArea_StartAngle(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			// Angle in degrees, limited to -85..85 with a step of 1 and two decimals.
			NumberEdit ctrNumber = (NumberEdit) inspectorCrl.SetupNumber(area, text, -85.0f, 85.0f, 1.0f, true, 2, "°", null, null, null);
			// Runs on each value change of the control. The InDragging check below separates
			// changes made during a drag from all others.
			ctrNumber.ValueChangedHandler = delegate(object sender, EventArgs e)
			{
				// Skipped while ApplicationManager reports InRefreshInspectorContainer, so values
				// pushed into the control in that state are not written back to the solution and
				// request no repaint.
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					// The first argument is the negation of InDragging: a change made mid-drag
					// passes false, and any other change passes true. For example, dragging from
					// 10 to 12 calls this with false at each intermediate value, while a change to
					// 12 made outside a drag calls it once with true.
					SolutionManager.Instance.SetValue(ctrNumber.InDragging == false, "Goal_VerticalArea_StartAngle", (float) ctrNumber.Value);
					// Resets the control's validation state to None after the write, as every
					// handler in this file does after writing.
					ctrNumber.ValueValidate = ValueValidateType.None;
					// A fresh RepaintDetail with only SceneView set asks for a scene-view repaint;
					// no other field of the detail is set here.
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			// Runs when the mouse button is released and settles the gesture into one pair of
			// writes, reading the value the control had when the drag began from DragBeginValue.
			ctrNumber.MouseUpHandler = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					// Equal start and end values mean the press changed nothing, so nothing is
					// written and no repaint is requested. Both sides are cast to float, so this
					// is an exact float comparison.
					if((float) ctrNumber.DragBeginValue != (float) ctrNumber.Value)
					{
						// The drag-start value is written first with false and the final value
						// second with true. Reversing the two calls would leave the start value in
						// the solution.
						SolutionManager.Instance.SetValue(false, "Goal_VerticalArea_StartAngle", (float) ctrNumber.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Goal_VerticalArea_StartAngle", (float) ctrNumber.Value);
						ctrNumber.ValueValidate = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
		}
		/// <summary>
		/// Same handler pair as the start-angle builder, bound to Goal_VerticalArea_EndAngle with
		/// the same range, step, decimals and degree unit.
		/// </summary>
		public void InspectorBuild_Goal_VerticalArea_EndAngle(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			NumberEdit ctrNumber = (NumberEdit) inspectorCrl.SetupNumber(area, text, -85.0f, 85.0f, 1.0f, true, 2, "°", null, null, null);
			ctrNumber.ValueChangedHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					SolutionManager.Instance.SetValue(ctrNumber.InDragging == false, "Goal_VerticalArea_EndAngle", (float) ctrNumber.Value);
					ctrNumber.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrNumber.MouseUpHandler = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					if((float) ctrNumber.DragBeginValue != (float) ctrNumber.Value)
					{
						SolutionManager.Instance.SetValue(false, "Goal_VerticalArea_EndAngle", (float) ctrNumber.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Goal_VerticalArea_EndAngle", (float) ctrNumber.Value);
						ctrNumber.ValueValidate = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
		}
		/// <summary>
		/// Integer-style input with range 0..30, step 1, zero decimals and no unit. The value is
		/// still stored as a float under Goal_Term_Start, so 7 is written as 7.0f.
		/// </summary>
		public void InspectorBuild_Goal_Term_Start(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			NumberEdit ctrNumber = (NumberEdit) inspectorCrl.SetupNumber(area, text, 0.0f, 30.0f, 1.0f, true, 0, null, null, null, null);
			ctrNumber.ValueChangedHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					SolutionManager.Instance.SetValue(ctrNumber.InDragging == false, "Goal_Term_Start", (float) ctrNumber.Value);
					ctrNumber.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrNumber.MouseUpHandler = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					if((float) ctrNumber.DragBeginValue != (float) ctrNumber.Value)
					{
						SolutionManager.Instance.SetValue(false, "Goal_Term_Start", (float) ctrNumber.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Goal_Term_Start", (float) ctrNumber.Value);
						ctrNumber.ValueValidate = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
		}
		/// <summary>
		/// Mirrors the Goal_Term_Start builder with the same 0..30 range, but writes Goal_Term_End.
		/// The two keys are written independently of each other.
		/// </summary>
		public void InspectorBuild_Goal_Term_End(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			NumberEdit ctrNumber = (NumberEdit) inspectorCrl.SetupNumber(area, text, 0.0f, 30.0f, 1.0f, true, 0, null, null, null, null);
			ctrNumber.ValueChangedHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					SolutionManager.Instance.SetValue(ctrNumber.InDragging == false, "Goal_Term_End", (float) ctrNumber.Value);
					ctrNumber.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrNumber.MouseUpHandler = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					if((float) ctrNumber.DragBeginValue != (float) ctrNumber.Value)
					{
						SolutionManager.Instance.SetValue(false, "Goal_Term_End", (float) ctrNumber.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Goal_Term_End", (float) ctrNumber.Value);
						ctrNumber.ValueValidate = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
		}
		//Goal\Position\Initial
		public void InspectorBuild_Goal_Position_Initial(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			// Three-field input whose fields run from -1 to 1 with two decimals. Every write
			// multiplies all three components by ApplicationManager.Instance.Range, so the
			// solution holds values scaled by Range while the control edits them in -1..1.
			VectorEdit ctrVector = ((IdeInspectorContainer) inspectorCrl).SetupVector(area, text, null, -1.0f, 1.0f, null, 2, null, null, null, null);
			// Each axis has its own change and mouse-up handlers, but every one of them writes the
			// whole Vector3. The trailing three flags mark which axis triggered the write, which
			// here is X.
			ctrVector.ChangedHandlerX = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					// With Range 20 and fields (0.5, -0.25, 1), this writes (10, -5, 20).
					// InDragging is a single flag on the vector control, and all three axes read
					// it the same way.
					SolutionManager.Instance.SetValue(ctrVector.InDragging == false, "Goal_Position_Initial", new Vector3((float) ctrVector.ValueX * ApplicationManager.Instance.Range, (float) ctrVector.ValueY * ApplicationManager.Instance.Range, (float) ctrVector.ValueZ * ApplicationManager.Instance.Range), true, false, false);
					ctrVector.ValueValidateX = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			// Compares only the X field with its drag-start value; a drag on X that ends back at
			// its start value writes nothing.
			ctrVector.MouseUpHandlerX = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					if((float) ctrVector.DragBeginValueX != (float) ctrVector.ValueX)
					{
						// The before-state uses DragBeginValueX but keeps the current Y and Z, so
						// only X differs between the two writes. Example: with Range 20, X dragged
						// from 0.1 to 0.3, and Y and Z at 0, this writes (2, 0, 0) with false,
						// then (6, 0, 0) with true.
						SolutionManager.Instance.SetValue(false, "Goal_Position_Initial", new Vector3((float) ctrVector.DragBeginValueX * ApplicationManager.Instance.Range, (float) ctrVector.ValueY * ApplicationManager.Instance.Range, (float) ctrVector.ValueZ * ApplicationManager.Instance.Range), true, false, false);
						SolutionManager.Instance.SetValue(true, "Goal_Position_Initial", new Vector3((float) ctrVector.ValueX * ApplicationManager.Instance.Range, (float) ctrVector.ValueY * ApplicationManager.Instance.Range, (float) ctrVector.ValueZ * ApplicationManager.Instance.Range), true, false, false);
						ctrVector.ValueValidateX = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
			// Y axis, with the same scaling and write pattern as X and flags false, true, false.
			ctrVector.ChangedHandlerY = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					SolutionManager.Instance.SetValue(ctrVector.InDragging == false, "Goal_Position_Initial", new Vector3((float) ctrVector.ValueX * ApplicationManager.Instance.Range, (float) ctrVector.ValueY * ApplicationManager.Instance.Range, (float) ctrVector.ValueZ * ApplicationManager.Instance.Range), false, true, false);
					ctrVector.ValueValidateY = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrVector.MouseUpHandlerY = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					if((float) ctrVector.DragBeginValueY != (float) ctrVector.ValueY)
					{
						// Only Y comes from DragBeginValueY; X and Z use their current values in
						// both writes.
						SolutionManager.Instance.SetValue(false, "Goal_Position_Initial", new Vector3((float) ctrVector.ValueX * ApplicationManager.Instance.Range, (float) ctrVector.DragBeginValueY * ApplicationManager.Instance.Range, (float) ctrVector.ValueZ * ApplicationManager.Instance.Range), false, true, false);
						SolutionManager.Instance.SetValue(true, "Goal_Position_Initial", new Vector3((float) ctrVector.ValueX * ApplicationManager.Instance.Range, (float) ctrVector.ValueY * ApplicationManager.Instance.Range, (float) ctrVector.ValueZ * ApplicationManager.Instance.Range), false, true, false);
						ctrVector.ValueValidateY = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
			// Z axis, with flags false, false, true.
			ctrVector.ChangedHandlerZ = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					SolutionManager.Instance.SetValue(ctrVector.InDragging == false, "Goal_Position_Initial", new Vector3((float) ctrVector.ValueX * ApplicationManager.Instance.Range, (float) ctrVector.ValueY * ApplicationManager.Instance.Range, (float) ctrVector.ValueZ * ApplicationManager.Instance.Range), false, false, true);
					ctrVector.ValueValidateZ = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrVector.MouseUpHandlerZ = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					if((float) ctrVector.DragBeginValueZ != (float) ctrVector.ValueZ)
					{
						// Pairs the drag-start Z with the current X and Y, then writes the full
						// current vector.
						SolutionManager.Instance.SetValue(false, "Goal_Position_Initial", new Vector3((float) ctrVector.ValueX * ApplicationManager.Instance.Range, (float) ctrVector.ValueY * ApplicationManager.Instance.Range, (float) ctrVector.DragBeginValueZ * ApplicationManager.Instance.Range), false, false, true);
						SolutionManager.Instance.SetValue(true, "Goal_Position_Initial", new Vector3((float) ctrVector.ValueX * ApplicationManager.Instance.Range, (float) ctrVector.ValueY * ApplicationManager.Instance.Range, (float) ctrVector.ValueZ * ApplicationManager.Instance.Range), false, false, true);
						ctrVector.ValueValidateZ = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
		}
		#endregion
		#region Falloff Buid
		/// <summary>
		/// Takes area as an int, unlike the float area of the other builders. The checkbox writes
		/// to the key Falloff_EnableFalloff and always passes true as the first argument. With no
		/// drag state and no mouse-up handler, each toggle is a single write.
		/// </summary>
		public void InspectorBuild_Falloff_AutoFalloff(IdeInspectorContainer inspectorCrl, int area, string text)
		{
			Fenvarex.Control.CheckBox ctrCheckBox = (Fenvarex.Control.CheckBox) inspectorCrl.SetupCheckBox(area, text, 0, 0, false);
			ctrCheckBox.CheckedChangeHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					// Checked is read through a cast to System.Windows.Forms.CheckBox, so
					// Fenvarex.Control.CheckBox must be convertible to that type; otherwise the
					// cast throws InvalidCastException.
					SolutionManager.Instance.SetValue(true, "Falloff_EnableFalloff", ((System.Windows.Forms.CheckBox) ctrCheckBox).Checked);
					ctrCheckBox.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
		}
		public void InspectorBuild_Falloff_Rate_Value_Initial(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			// Range 0..1 with step 0.01 and three decimals. The boolean after the step is false
			// here, where the goal inputs pass true.
			NumberEdit ctrNumber = (NumberEdit) inspectorCrl.SetupNumber(area, text, 0.0f, 1.0f, 0.01f, false, 3, null, null, null, null);
			ctrNumber.ValueChangedHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					SolutionManager.Instance.SetValue(ctrNumber.InDragging == false, "Falloff_Rate_Value_Initial", (float) ctrNumber.Value);
					ctrNumber.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrNumber.MouseUpHandler = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					if((float) ctrNumber.DragBeginValue != (float) ctrNumber.Value)
					{
						// A drag from 0.25 to 0.40 ends with two writes: 0.25 with false, then
						// 0.40 with true.
						SolutionManager.Instance.SetValue(false, "Falloff_Rate_Value_Initial", (float) ctrNumber.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Falloff_Rate_Value_Initial", (float) ctrNumber.Value);
						ctrNumber.ValueValidate = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
		}
		//Falloff\Begin\Rgb_Value_Initial
		public void InspectorBuild_Falloff_Begin_Rgb_Value_Initial(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			// Colour input with no numeric range. It has a popup handler and a change handler, and
			// both write to Falloff_Begin_Rgb_Value_Initial.
			CustomColorSelectButton ctrColorChoice = (CustomColorSelectButton) inspectorCrl.SetupColorChoice(area, text);
			// Writes the button's current Color with false as the first argument and makes no
			// write with true. A write with true comes only from the change handler below.
			ctrColorChoice.SelectedHandlerPopup = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					// Each channel is widened to float exactly as Color reports it. No scaling
					// happens here, so whatever range Color uses reaches ColorRGBA unchanged.
					float defaultAngleAlpha = ctrColorChoice.Color.A;
					float defaultAngleRed = ctrColorChoice.Color.R;
					float defaultAngleGreen = ctrColorChoice.Color.G;
					float defaultAngleBlue = ctrColorChoice.Color.B;
					// Channels are read in A, R, G, B order but passed to ColorRGBA as red, green,
					// blue, alpha, so alpha goes last.
					SolutionManager.Instance.SetValue(false, "Falloff_Begin_Rgb_Value_Initial", new ColorRGBA(defaultAngleRed, defaultAngleGreen, defaultAngleBlue, defaultAngleAlpha));
					ctrColorChoice.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			// Pairs the colour held in PopupBeginColor with the current Color, the colour
			// counterpart of the numeric mouse-up handlers.
			ctrColorChoice.SelectedChangeHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					float defaultAngleAlphaBegin = ctrColorChoice.PopupBeginColor.A;
					float defaultAngleRedBegin = ctrColorChoice.PopupBeginColor.R;
					float defaultAngleGreenBegin = ctrColorChoice.PopupBeginColor.G;
					float defaultAngleBlueBegin = ctrColorChoice.PopupBeginColor.B;
					float defaultAngleAlpha = ctrColorChoice.Color.A;
					float defaultAngleRed = ctrColorChoice.Color.R;
					float defaultAngleGreen = ctrColorChoice.Color.G;
					float defaultAngleBlue = ctrColorChoice.Color.B;
					// Unlike the numeric mouse-up handlers, there is no equality check here, so
					// both writes happen even when PopupBeginColor equals Color.
					SolutionManager.Instance.SetValue(false, "Falloff_Begin_Rgb_Value_Initial", new ColorRGBA(defaultAngleRedBegin, defaultAngleGreenBegin, defaultAngleBlueBegin, defaultAngleAlphaBegin));
					SolutionManager.Instance.SetValue(true, "Falloff_Begin_Rgb_Value_Initial", new ColorRGBA(defaultAngleRed, defaultAngleGreen, defaultAngleBlue, defaultAngleAlpha));
					ctrColorChoice.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
		}
		public void InspectorBuild_Falloff_Begin_Alpha_Value_Initial(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			// Range 0..1 with step 0.1 but three decimals, so a value such as 0.125 can be shown
			// while each step moves by 0.1.
			NumberEdit ctrNumber = (NumberEdit) inspectorCrl.SetupNumber(area, text, 0.0f, 1.0f, 0.1f, false, 3, null, null, null, null);
			ctrNumber.ValueChangedHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					SolutionManager.Instance.SetValue(ctrNumber.InDragging == false, "Falloff_Begin_Alpha_Value_Initial", (float) ctrNumber.Value);
					ctrNumber.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrNumber.MouseUpHandler = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					if((float) ctrNumber.DragBeginValue != (float) ctrNumber.Value)
					{
						SolutionManager.Instance.SetValue(false, "Falloff_Begin_Alpha_Value_Initial", (float) ctrNumber.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Falloff_Begin_Alpha_Value_Initial", (float) ctrNumber.Value);
						ctrNumber.ValueValidate = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
		}
		/// <summary>
		/// Same popup and change handlers as the Begin colour, writing to
		/// Falloff_End_Rgb_Value_Initial. The Begin and End colours are stored under separate keys,
		/// and neither handler reads the other.
		/// </summary>
		public void InspectorBuild_Falloff_End_Rgb_Value_Initial(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			CustomColorSelectButton ctrColorChoice = (CustomColorSelectButton) inspectorCrl.SetupColorChoice(area, text);
			ctrColorChoice.SelectedHandlerPopup = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					float defaultAngleAlpha = ctrColorChoice.Color.A;
					float defaultAngleRed = ctrColorChoice.Color.R;
					float defaultAngleGreen = ctrColorChoice.Color.G;
					float defaultAngleBlue = ctrColorChoice.Color.B;
					SolutionManager.Instance.SetValue(false, "Falloff_End_Rgb_Value_Initial", new ColorRGBA(defaultAngleRed, defaultAngleGreen, defaultAngleBlue, defaultAngleAlpha));
					ctrColorChoice.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrColorChoice.SelectedChangeHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					float defaultAngleAlphaBegin = ctrColorChoice.PopupBeginColor.A;
					float defaultAngleRedBegin = ctrColorChoice.PopupBeginColor.R;
					float defaultAngleGreenBegin = ctrColorChoice.PopupBeginColor.G;
					float defaultAngleBlueBegin = ctrColorChoice.PopupBeginColor.B;
					float defaultAngleAlpha = ctrColorChoice.Color.A;
					float defaultAngleRed = ctrColorChoice.Color.R;
					float defaultAngleGreen = ctrColorChoice.Color.G;
					float defaultAngleBlue = ctrColorChoice.Color.B;
					// Writes PopupBeginColor first with false, then the current Color with true,
					// again without comparing the two.
					SolutionManager.Instance.SetValue(false, "Falloff_End_Rgb_Value_Initial", new ColorRGBA(defaultAngleRedBegin, defaultAngleGreenBegin, defaultAngleBlueBegin, defaultAngleAlphaBegin));
					SolutionManager.Instance.SetValue(true, "Falloff_End_Rgb_Value_Initial", new ColorRGBA(defaultAngleRed, defaultAngleGreen, defaultAngleBlue, defaultAngleAlpha));
					ctrColorChoice.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
		}
		/// <summary>
		/// Same settings and handlers as the Begin alpha input, bound to
		/// Falloff_End_Alpha_Value_Initial.
		/// </summary>
		public void InspectorBuild_Falloff_End_Alpha_Value_Initial(IdeInspectorContainer inspectorCrl, float area, string text)
		{
			NumberEdit ctrNumber = (NumberEdit) inspectorCrl.SetupNumber(area, text, 0.0f, 1.0f, 0.1f, false, 3, null, null, null, null);
			ctrNumber.ValueChangedHandler = delegate(object sender, EventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					SolutionManager.Instance.SetValue(ctrNumber.InDragging == false, "Falloff_End_Alpha_Value_Initial", (float) ctrNumber.Value);
					ctrNumber.ValueValidate = ValueValidateType.None;
					RepaintDetail paintDetail = new RepaintDetail();
					paintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(paintDetail);
				}
			};
			ctrNumber.MouseUpHandler = delegate(object sender, MouseEventArgs e)
			{
				if(ApplicationManager.Instance.InRefreshInspectorContainer == false)
				{
					// As with the other number inputs, a release that leaves the value at its
					// drag-start value writes nothing and requests no repaint.
					if((float) ctrNumber.DragBeginValue != (float) ctrNumber.Value)
					{
						SolutionManager.Instance.SetValue(false, "Falloff_End_Alpha_Value_Initial", (float) ctrNumber.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Falloff_End_Alpha_Value_Initial", (float) ctrNumber.Value);
						ctrNumber.ValueValidate = ValueValidateType.None;
						RepaintDetail paintDetail = new RepaintDetail();
						paintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(paintDetail);
					}
				}
			};
		}
		#endregion
	}
}

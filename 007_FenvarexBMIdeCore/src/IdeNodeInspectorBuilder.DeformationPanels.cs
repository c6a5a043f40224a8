/*
 * Builds the inspector rows for the deformation settings and the basic null type, and hooks each
 * row's edit events so they write into SolutionManager and repaint the scene view. Every handler
 * first returns while ApplicationManager reports that the inspector container is being refreshed,
 * so values pushed into the controls at that time are not written back. Scalar and vector rows
 * share a two-phase pattern. Change events send the live value with a flag that is false during a
 * drag. Confirm events send the drag-start value with the flag false and then the final value with
 * the flag true. Vector components are multiplied by the shared Range property at the moment each
 * event fires, and the null-type combo drives a filter that enables or disables the facing-type
 * row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Fenvarex.Math;
using Fenvarex.Control;

namespace Fenvarex.BM.IdeCore
{
	public partial class IdeNodeInspectorBuilder
	{
		/// <summary>
		/// Adds the smoothing limit-angle number row and wires it to the
		/// Deformation_Smoothing_LimitAngle value. The number is sent exactly as entered, with no
		/// Range scaling, since the row describes it in degrees.
		/// </summary>
		private void BuildDeformationPanel(RollupControlGridPanel panel)
		{
			{
				NumberEdit ctrl = panel.Entry3DNumber("Detail_Deformation_Smoothing", "LimitAngle", "Limit Angle",
					"Specifies angle limit when solving the Laplacian smoothing.\nThe unit is degrees.", 0.0f, false);

				// A null control means the row was not created, so no handlers are attached and
				// the method ends here.
				if (ctrl == null)
					return;

				// Fires on every edit, including each intermediate step of a drag. The first
				// SetValue argument is the negation of InDragging, so drag steps go out with false
				// and a non-drag edit goes out with true.
				ctrl.ValueChanged += (sender, e) =>
				{
					// Skipped while the inspector is refreshing, so loading the stored value into
					// the control does not write that same value straight back.
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_Smoothing_LimitAngle", (float)ctrl.Value);

					// The control is marked valid only after the value has been written, and then
					// only the scene view is repainted.
					ctrl.ValueValidate = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				// Fires once an edit is finished, after any drag steps have already been sent with
				// the flag false.
				ctrl.ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Both sides are cast to float before the comparison. A drag that ends where
					// it began, such as 30 to 50 and back to 30, writes nothing and skips the
					// repaint.
					if ((float)ctrl.DragBeginValue != (float)ctrl.Value)
					{
						// The value is first set back to the drag-start value with the flag false,
						// then to the final value with the flag true. The one call made with true
						// therefore goes from the drag-start value, say 30, to the final one, say
						// 45, rather than from the last intermediate drag step.
						SolutionManager.Instance.SetValue(false, "Deformation_Smoothing_LimitAngle", (float)ctrl.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Deformation_Smoothing_LimitAngle", (float)ctrl.Value);

						ctrl.ValueValidate = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
			}
		}

		/// <summary>
		/// Scale shared by every vector row below. It is read from ApplicationManager each time a
		/// handler runs, not captured when the rows are built, so a later change to it affects the
		/// next write. Example: a control component of 0.5 with Range 20 is stored as 10.
		/// </summary>
		private float Range
		{
			get { return ApplicationManager.Instance.Range; }
		}


		/// <summary>
		/// Adds five vector rows under Detail_Deformation_Vertex: right-top range, left-bottom
		/// value and range, and right-bottom value and range. Each is wired to its own
		/// Deformation_Vertex key. Each block returns from the whole method when its control is
		/// null, so rows after a missing one get no handlers.
		/// </summary>
		private void BuildDeformationVertexPanel(RollupControlGridPanel panel)
		{
			{
				// Components start at 0 and accept any finite float from -float.MaxValue to
				// float.MaxValue. That bound applies to the control value before Range scaling.
				Fenvarex.Control.VectorEdit ctrl = panel.EntryL2Value3("Detail_Deformation_Vertex", "RightTop_Range", "Range",
					"Specifies the amount of movement in XYZ space.\nThis controls the movement range of selected vertices when moving them.\nLowering this value increases responsiveness for precise work.\nRaising this value makes vertex operations faster.",
					0, 0, 0, -float.MaxValue, float.MaxValue, false, true);

				if (ctrl == null)
					return;

				// On an X change, all three components are scaled by Range and sent as one
				// Vector3. The trailing flags true,false,false mark X as the changed component.
				// With Range 10 and control values (1, 2, 3), the vector sent is (10, 20, 30).
				ctrl.ValueX_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightTop_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
					ctrl.ValueValidateX = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				// On confirm, only the X slot of the drag-start vector comes from DragBeginValueX.
				// Y and Z use their current values, which a drag on X leaves untouched.
				ctrl.ValueX_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// The X component is compared as a float. If it is unchanged since the drag
					// began, both writes and the repaint are skipped.
					if ((float)ctrl.DragBeginValueX != (float)ctrl.ValueX)
					{
						// Two-step write: first the drag-start vector with the flag false, then
						// the final vector with the flag true. Example with Range 10, Y=2 and Z=3,
						// and X dragged from 1 to 4: the calls write (10,20,30) and then
						// (40,20,30).
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Range", new Vector3(
							(float)ctrl.DragBeginValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);

						ctrl.ValueValidateX = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				// The Y handlers mirror the X ones with flags false,true,false, and they touch
				// only ValueValidateY.
				ctrl.ValueY_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightTop_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
					ctrl.ValueValidateY = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueY_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Compared on Y alone; a confirm whose drag did not move Y writes nothing.
					if ((float)ctrl.DragBeginValueY != (float)ctrl.ValueY)
					{
						// Here only the Y slot takes the drag-start value, so the vector passed
						// with the flag false differs from the final one in Y only.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.DragBeginValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);

						ctrl.ValueValidateY = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				// The Z handlers follow the same shape with flags false,false,true and touch only
				// ValueValidateZ.
				ctrl.ValueZ_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightTop_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);
					ctrl.ValueValidateZ = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueZ_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueZ != (float)ctrl.ValueZ)
					{
						// The drag-start vector carries DragBeginValueZ in the Z slot, while X and
						// Y keep their current scaled values.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.DragBeginValueZ * Range), false, false, true);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);

						ctrl.ValueValidateZ = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
			}

			{
				// Left-bottom value row, wired like the range row above but writing
				// Deformation_VertexLeftBottom_Value. Its components are also multiplied by Range,
				// so 0.25 with Range 8 is stored as 2.
				Fenvarex.Control.VectorEdit ctrl = panel.EntryL2Value3("Detail_Deformation_Vertex", "LeftBottom_Value", "Value",
					"Specifies the amount added to the offset of each vertex.\nThis sets the amount to move selected vertices on their normal direction.\nSetting a negative value allows movement in the reverse direction.",
					0, 0, 0, -float.MaxValue, float.MaxValue, false, true);

				// Returning here also leaves the left-bottom range row and both right-bottom rows
				// without handlers.
				if (ctrl == null)
					return;

				// On an X change, the full scaled vector is sent with the flags true,false,false,
				// and the flag is false while dragging.
				ctrl.ValueX_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexLeftBottom_Value", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
					ctrl.ValueValidateX = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueX_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// An X that ends at its drag-start value, for example 0.5 moved out and back
					// to 0.5, causes no writes.
					if ((float)ctrl.DragBeginValueX != (float)ctrl.ValueX)
					{
						// Example with Range 2, Y=1 and Z=0, and X confirmed from 0.5 to 1.5: the
						// calls write (1,2,0) with the flag false and then (3,2,0) with the flag
						// true.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Value", new Vector3(
							(float)ctrl.DragBeginValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);

						ctrl.ValueValidateX = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				ctrl.ValueY_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Y changes send the whole scaled vector and flag Y as the changed component.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexLeftBottom_Value", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
					ctrl.ValueValidateY = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueY_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueY != (float)ctrl.ValueY)
					{
						// Only Y uses DragBeginValueY, so the first write restores Y to its
						// drag-start value while X and Z stay current.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.DragBeginValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);

						ctrl.ValueValidateY = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				ctrl.ValueZ_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Z changes flag the third component.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexLeftBottom_Value", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);
					ctrl.ValueValidateZ = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueZ_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueZ != (float)ctrl.ValueZ)
					{
						// DragBeginValueZ goes in the Z slot of the first write. The second write
						// carries all three current values.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.DragBeginValueZ * Range), false, false, true);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);

						ctrl.ValueValidateZ = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
			}

			{
				// Left-bottom range row, writing Deformation_VertexLeftBottom_Range with the same
				// per-axis change and confirm handlers and the same Range scaling.
				Fenvarex.Control.VectorEdit ctrl = panel.EntryL2Value3("Detail_Deformation_Vertex", "LeftBottom_Range", "Range",
					"Specifies the amount of movement in XYZ space.\nThis controls the movement range of selected vertices when moving them.\nLowering this value increases responsiveness for precise work.\nRaising this value makes vertex operations faster.",
					0, 0, 0, -float.MaxValue, float.MaxValue, false, true);

				// A null control here skips both right-bottom rows as well.
				if (ctrl == null)
					return;

				ctrl.ValueX_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Each X step during a drag is written with the flag false. A typed value is
					// written once with the flag true.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexLeftBottom_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
					ctrl.ValueValidateX = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueX_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Example with Range 4: X dragged from 1 to 3 gives 4 with the flag false,
					// then 12 with the flag true, in the X slot.
					if ((float)ctrl.DragBeginValueX != (float)ctrl.ValueX)
					{
						SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Range", new Vector3(
							(float)ctrl.DragBeginValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);

						ctrl.ValueValidateX = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				ctrl.ValueY_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// For Y, the whole scaled vector is sent, and the flags mark Y as the changed
					// component.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexLeftBottom_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
					ctrl.ValueValidateY = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueY_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueY != (float)ctrl.ValueY)
					{
						// The drag-start Y is scaled by the current Range, not by the Range in
						// effect when the drag began.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.DragBeginValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);

						ctrl.ValueValidateY = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				ctrl.ValueZ_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Z changes send the full vector flagged on Z.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexLeftBottom_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);
					ctrl.ValueValidateZ = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueZ_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueZ != (float)ctrl.ValueZ)
					{
						// Restore-then-commit for Z: the drag-start Z is written first with the
						// flag false, then the current Z with the flag true.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.DragBeginValueZ * Range), false, false, true);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);

						ctrl.ValueValidateZ = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
			}

			{
				// Right-bottom value row, writing Deformation_VertexRightBottom_Value. The wiring
				// matches the left-bottom value row.
				Fenvarex.Control.VectorEdit ctrl = panel.EntryL2Value3("Detail_Deformation_Vertex", "RightBottom_Value", "Value",
					"Specifies the amount added to the offset of each vertex.\nThis sets the amount to move selected vertices on their normal direction.\nSetting a negative value allows movement in the reverse direction.",
					0, 0, 0, -float.MaxValue, float.MaxValue, false, true);

				// A null control here also leaves the right-bottom range row below unwired.
				if (ctrl == null)
					return;

				ctrl.ValueX_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Sent as a scaled Vector3 flagged on X. The flag argument is false for as
					// long as InDragging is true.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightBottom_Value", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
					ctrl.ValueValidateX = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueX_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// A confirm with no X change does nothing, including no validation update and
					// no repaint.
					if ((float)ctrl.DragBeginValueX != (float)ctrl.ValueX)
					{
						// The drag-start X is multiplied by Range just like the live components,
						// so both writes use the same scale.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Value", new Vector3(
							(float)ctrl.DragBeginValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);

						ctrl.ValueValidateX = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				ctrl.ValueY_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Y change: the full scaled vector is sent, flagged on Y.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightBottom_Value", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
					ctrl.ValueValidateY = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueY_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueY != (float)ctrl.ValueY)
					{
						// Only the Y slot takes DragBeginValueY in the flag-false write.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.DragBeginValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);

						ctrl.ValueValidateY = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				ctrl.ValueZ_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Z change: the full scaled vector is sent, flagged on Z.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightBottom_Value", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);
					ctrl.ValueValidateZ = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueZ_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueZ != (float)ctrl.ValueZ)
					{
						// Restores the drag-start Z with the flag false before the committing
						// write.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.DragBeginValueZ * Range), false, false, true);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Value", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);

						ctrl.ValueValidateZ = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
			}

			{
				// Right-bottom range row, the last block, writing
				// Deformation_VertexRightBottom_Range.
				Fenvarex.Control.VectorEdit ctrl = panel.EntryL2Value3("Detail_Deformation_Vertex", "RightBottom_Range", "Range",
					"Specifies the amount of movement in XYZ space.\nThis controls the movement range of selected vertices when moving them.\nLowering this value increases responsiveness for precise work.\nRaising this value makes vertex operations faster.",
					0, 0, 0, -float.MaxValue, float.MaxValue, false, true);

				// Returning here ends the method just as reaching the end would, since no rows
				// follow.
				if (ctrl == null)
					return;

				ctrl.ValueX_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// X change: all three components are scaled by Range, with the flags
					// true,false,false.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightBottom_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
					ctrl.ValueValidateX = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueX_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Compared as float, so differences below float precision count as unchanged.
					if ((float)ctrl.DragBeginValueX != (float)ctrl.ValueX)
					{
						// Example with Range 5, Y=1 and Z=1, and X dragged from 0 to 2: the calls
						// write (0,5,5) with the flag false, then (10,5,5) with the flag true.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Range", new Vector3(
							(float)ctrl.DragBeginValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), true, false, false);

						ctrl.ValueValidateX = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				ctrl.ValueY_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Y change flagged false,true,false.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightBottom_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
					ctrl.ValueValidateY = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueY_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueY != (float)ctrl.ValueY)
					{
						// The drag-start Y goes in the Y slot and the other slots stay current.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.DragBeginValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, true, false);

						ctrl.ValueValidateY = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
				ctrl.ValueZ_ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// Z change flagged false,false,true.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_VertexRightBottom_Range", new Vector3(
						(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);
					ctrl.ValueValidateZ = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueZ_ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					if ((float)ctrl.DragBeginValueZ != (float)ctrl.ValueZ)
					{
						// The drag-start Z goes in the Z slot before the final write with the flag
						// true.
						SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.DragBeginValueZ * Range), false, false, true);
						SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Range", new Vector3(
							(float)ctrl.ValueX * Range, (float)ctrl.ValueY * Range, (float)ctrl.ValueZ * Range), false, false, true);

						ctrl.ValueValidateZ = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
			}
		}

		/// <summary>
		/// Adds a single number row for Deformation_Vertex_Value. Unlike the vector rows, this
		/// number is written without Range scaling.
		/// </summary>
		private void BuildDeformationVertexValuePanel(RollupControlGridPanel panel)
		{
			{
				NumberEdit ctrl = panel.Entry3DNumber("Detail_Deformation_Vertex", "Value", "Value",
					"Specifies the amount to move selected vertices along their normal direction.", 0.0f, false);

				// With no control there is nothing to wire, so the method returns.
				if (ctrl == null)
					return;

				ctrl.ValueChanged += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// The value is sent as entered. The flag is false only while the control is
					// dragging.
					SolutionManager.Instance.SetValue(!ctrl.InDragging, "Deformation_Vertex_Value", (float)ctrl.Value);

					ctrl.ValueValidate = ValueValidateType.Valid;
					ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
				};
				ctrl.ValueConfirmed += (sender, e) =>
				{
					if (ApplicationManager.Instance.InRefreshInspectorContainer)
						return;

					// If the value is unchanged since the drag began, for example 0 moved out and
					// back to 0, nothing is written.
					if ((float)ctrl.DragBeginValue != (float)ctrl.Value)
					{
						// Restores the drag-start value with the flag false, then writes the final
						// value with the flag true. Going from 0 to 0.3 gives two calls, with 0
						// and then 0.3.
						SolutionManager.Instance.SetValue(false, "Deformation_Vertex_Value", (float)ctrl.DragBeginValue);
						SolutionManager.Instance.SetValue(true, "Deformation_Vertex_Value", (float)ctrl.Value);

						ctrl.ValueValidate = ValueValidateType.Valid;
						ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
					}
				};
			}
		}

		/// <summary>
		/// Wires the null-type combo. A selection change writes the NullType and updates whether
		/// Detail_Basic_FacingType is enabled. A null combo leaves nothing wired and registers no
		/// filters.
		/// </summary>
		private void BuildBasicNullTypeFilter(RollupControlGridPanel panel, Fenvarex.Control.ComboBox ctrl)
		{
			if (ctrl == null)
				return;

			// This filter is shared by the selection handler and the two registered filters. It
			// takes the panel to act on as its argument rather than capturing one.
			Action<RollupControlGridPanel> type_filter = (p) =>
			{
				// The selected index goes through TypeConstIndexFromSelectedIndex and is then cast
				// to NullType, so the switch sees the enum constant rather than the list position.
				switch ((Fenvarex.BM.Enums.NullType)ctrl.TypeConstIndexFromSelectedIndex())
				{
					// None, Point and Axis disable the facing-type row. Every other NullType value
					// enables it.
					case Fenvarex.BM.Enums.NullType.None:
					case Fenvarex.BM.Enums.NullType.Point:
					case Fenvarex.BM.Enums.NullType.Axis:
						p.SetControlEnabled("Detail_Basic_FacingType", false);
						break;

					default:
						p.SetControlEnabled("Detail_Basic_FacingType", true);
						break;
				}

				// Invalidates the panel so it redraws with the new enabled state.
				p.Invalidate();
			};

			// A selection change is written with the flag true straight away. There is no drag
			// phase, so no confirm handler is needed.
			ctrl.SelectedIndexChanged += (sender, e) =>
			{
				if (ApplicationManager.Instance.InRefreshInspectorContainer)
					return;

				SolutionManager.Instance.SetValue(true, "Detail_Basic_NullType",
					(Fenvarex.BM.Enums.NullType)ctrl.TypeConstIndexFromSelectedIndex());

				ctrl.ValueValidate = ValueValidateType.Valid;
				// The combo's Parent is cast to RollupControlGridPanel, so the combo must sit
				// directly inside one for the filter to run.
				type_filter((RollupControlGridPanel)ctrl.Parent);
				ApplicationManager.Instance.Repaint(new RepaintDetail() { SceneView = true });
			};

			// The same filter is registered under both Detail_Basic and Detail_Basic_NullType.
			// Each registration applies it to the panel that AddFilter passes in, so the
			// facing-type row follows the current combo selection.
			AddFilter("Detail_Basic", p => type_filter(p));
			AddFilter("Detail_Basic_NullType", p => type_filter(p));
		}
	}
}

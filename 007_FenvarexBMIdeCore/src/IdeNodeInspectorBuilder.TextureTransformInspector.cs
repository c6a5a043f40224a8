/*
 * Builds the inspector rows for one texture's transform settings inside a rollup panel, with one
 * region per setting. Each region adds a control, loads it from the current solution, and attaches
 * handlers that write edits back through SolutionManager.SetValue under a property name string and
 * then request a repaint. Vector rows write live during a drag. On mouse release they make a
 * two-step write that first restores the pre-drag component and then sets the final one. A motion
 * type combo box drives a shared filter delegate that enables or disables rotation rows by name;
 * the filter runs on each selection change and once at the end of the build.
 */
using System;

using Fenvarex.BM;
using Fenvarex.BM.Def;
using Fenvarex.BM.Enums;
using Fenvarex.Collections;
using Fenvarex.Collections.Generic;
using Fenvarex.Control;
using Fenvarex.Control.VectorDynamicTableSystem;
using Fenvarex.Drawing;
using Fenvarex.FileSystem;
using Fenvarex.FileSystem.Configuration;
using Fenvarex.FileSystem.Xml;
using Fenvarex.Globalization;
using Fenvarex.Math;
using Fenvarex.Math.AffineTransforms;
using Fenvarex.PluginFramework;
using Fenvarex.UnsafeMemory;
using Fenvarex.Windows;
using Fenvarex.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
	public partial class IdeNodeInspectorBuilder
	{
		/// <summary>
		/// Appends controls to rollupPanel in a fixed order: three translation vectors, the
		/// rotation motion type combo box, then three rotation vectors. Every region is skipped
		/// when no solution is loaded, so with a null Solution the panel gains nothing and the
		/// closing filter call is skipped too. Handlers call SolutionManager.Instance only when
		/// their event fires, so they act on whatever it holds at that moment.
		/// </summary>
		private void BuildTexture1TransformInspector(Fenvarex.Control.RollupControlGridPanel rollupPanel)
		{
			#region param_annoucement_TranslateSpeedRange
			// Each region checks Solution on its own. The loads below dereference it, so without
			// this guard they would throw NullReferenceException.
			if (SolutionManager.Instance.Solution != null)
			{
				Fenvarex.Control.VectorEdit param_vectorEdit;
				// AddControl hands back the added control as a base type; the cast to VectorEdit
				// holds because the argument is a new VectorEdit. Every handler below captures
				// this local. Each region declares its own local inside its own block, so each set
				// of handlers refers to its own control and not to a later one.
				param_vectorEdit = (Fenvarex.Control.VectorEdit)rollupPanel.AddControl(new Fenvarex.Control.VectorEdit());
				param_vectorEdit.Caption = "Speed Range";
				param_vectorEdit.SubCaption = "";
				// The stored vector is copied into the editor one component at a time, and the
				// handlers later rebuild a whole Vector3 from these three fields.
				param_vectorEdit.ValueX = SolutionManager.Instance.Solution.Texture1_Translate_Speed_Range.X;
				param_vectorEdit.ValueY = SolutionManager.Instance.Solution.Texture1_Translate_Speed_Range.Y;
				param_vectorEdit.ValueZ = SolutionManager.Instance.Solution.Texture1_Translate_Speed_Range.Z;
				// Handles an X edit. The write carries all three current components, and the
				// trailing flags true, false, false mark X as the changed one; the Y and Z
				// handlers pass false, true, false and false, false, true.
				param_vectorEdit.ValueChanged += delegate(object param_sender, System.EventArgs param_e)
				{
					// Edits raised while InRefreshInspectorContainer is set are dropped entirely:
					// nothing is written, the validation state is left as it is and no repaint is
					// requested.
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// The first argument is false while InDragging is set and true otherwise,
						// so each step of a drag is written with false and a single typed change
						// with true. Components pass through double before float, and a component
						// outside float range becomes infinity in the Vector3.
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

						// After the write, only the X component's validation state is reset to
						// None; Y and Z keep theirs.
						param_vectorEdit.ValueValidateX = ValueValidateType.None;

						// Only the scene view is flagged for repaint. Vector edits never ask for
						// the timeline rebuild that the motion type combo box requests.
						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// Runs when an X drag ends. Example: X dragged from 2 to 5 sends 3, 4 and 5
				// through the X handler with the false flag. Here X is first written back as 2
				// with false, then as 5 with true, so the single true-flagged write starts from
				// the pre-drag value 2 and ends at 5.
				param_vectorEdit.MouseUp += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// The comparison is made at float precision, so a release with no net
						// change writes nothing. Example: a begin of 1.0 and a current of
						// 1.0000000001 both become 1.0f, and the block is skipped.
						if ((float)(double)param_vectorEdit.DragBeginValueX != (float)(double)param_vectorEdit.ValueX)
						{
							// always needed to set it to its beginning state.
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.DragBeginValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							// now set it with the current state
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							// The reset and repaint happen only when the release actually wrote
							// something, because they sit inside the changed-value check.
							param_vectorEdit.ValueValidateX = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
				// Y counterpart of the X handler. The vector still carries X and Z as they stand
				// in the editor, so a Y edit rewrites those components with their current values
				// as well.
				param_vectorEdit.ValueChangedY += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// Flags false, true, false mark Y. The first argument again follows
						// InDragging, so live drag steps on Y are sent with false.
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);

						param_vectorEdit.ValueValidateY = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// Y drag release. It makes the same two-step write as the X release, but only Y is
				// swapped for its drag-begin value in the first write, and the flags are false,
				// true, false.
				param_vectorEdit.MouseUpY += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// Nothing is written when Y ends where it began, so a release at the
						// starting Y leaves the solution as the live drag left it.
						if ((float)(double)param_vectorEdit.DragBeginValueY != (float)(double)param_vectorEdit.ValueY)
						{
							// The first write keeps the current X and Z, so only Y differs from
							// the final write that follows.
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.DragBeginValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							param_vectorEdit.ValueValidateY = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
				// Z edit; the flags false, false, true single out Z in the same call shape as the
				// X and Y handlers.
				param_vectorEdit.ValueChangedZ += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);

						param_vectorEdit.ValueValidateZ = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// Z drag release. It mirrors the X and Y release handlers, with DragBeginValueZ in
				// the first write.
				param_vectorEdit.MouseUpZ += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueZ != (float)(double)param_vectorEdit.ValueZ)
						{
							// The restoring write must come before the final one. In the reverse
							// order the solution would end at the drag-begin Z value instead of
							// the released one.
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.DragBeginValueZ), false, false, true);
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);
							param_vectorEdit.ValueValidateZ = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
			}
			#endregion

			#region param_annoucement_TranslateAccelerationInitial
			// Same pattern as the speed range region, bound to
			// Texture1_Translate_Acceleration_Initial. The handlers repeat that string nine times,
			// so renaming the setting means changing every occurrence in this region.
			if (SolutionManager.Instance.Solution != null)
			{
				Fenvarex.Control.VectorEdit param_vectorEdit;
				param_vectorEdit = (Fenvarex.Control.VectorEdit)rollupPanel.AddControl(new Fenvarex.Control.VectorEdit());
				param_vectorEdit.Caption = "Acceleration Initial";
				param_vectorEdit.SubCaption = "";
				// The row is loaded from the Solution member, while the handlers write through the
				// string name. Both have to refer to the same setting for the row to show what it
				// edits.
				param_vectorEdit.ValueX = SolutionManager.Instance.Solution.Texture1_Translate_Acceleration_Initial.X;
				param_vectorEdit.ValueY = SolutionManager.Instance.Solution.Texture1_Translate_Acceleration_Initial.Y;
				param_vectorEdit.ValueZ = SolutionManager.Instance.Solution.Texture1_Translate_Acceleration_Initial.Z;
				// X edit for the acceleration initial vector, sent with flags true, false, false
				// and the InDragging-derived first argument.
				param_vectorEdit.ValueChanged += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

						param_vectorEdit.ValueValidateX = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// X release for this vector. It uses the same two-step write as the speed range
				// row: the drag-begin X with false, then the current X with true.
				param_vectorEdit.MouseUp += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// Example: a drag that moves X from 0.5 to 0.75 and back to 0.5 before
						// release compares equal, so no write happens on release.
						if ((float)(double)param_vectorEdit.DragBeginValueX != (float)(double)param_vectorEdit.ValueX)
						{
							// always needed to set it to its beginning state.
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.DragBeginValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							// now set it with the current state
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							param_vectorEdit.ValueValidateX = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
				// Y edit for acceleration initial; X and Z are resent unchanged from the editor
				// fields.
				param_vectorEdit.ValueChangedY += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);

						param_vectorEdit.ValueValidateY = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// Y release for acceleration initial. The restore-then-set order matters for the
				// same reason as on the other rows.
				param_vectorEdit.MouseUpY += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueY != (float)(double)param_vectorEdit.ValueY)
						{
							// Only the Y slot holds the drag-begin value here. X and Z come from
							// the editor, so the restoring write does not undo an earlier X or Z
							// edit.
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.DragBeginValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							param_vectorEdit.ValueValidateY = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
				// Z edit for acceleration initial, flagged false, false, true.
				param_vectorEdit.ValueChangedZ += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);

						param_vectorEdit.ValueValidateZ = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// Z release for acceleration initial. The condition compares only Z, so an
				// unchanged Z skips both writes even if X or Y moved.
				param_vectorEdit.MouseUpZ += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueZ != (float)(double)param_vectorEdit.ValueZ)
						{
							// The restoring write puts the drag-begin Z in place, keeping the
							// current X and Y.
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.DragBeginValueZ), false, false, true);
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);
							param_vectorEdit.ValueValidateZ = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
			}
			#endregion

			#region param_annoucement_TranslateAccelerationRange
			// Acceleration range row, the last of the translation group. No code in this method
			// enables or disables the three translation rows, so they stay enabled whatever motion
			// type is chosen.
			if (SolutionManager.Instance.Solution != null)
			{
				Fenvarex.Control.VectorEdit param_vectorEdit;
				param_vectorEdit = (Fenvarex.Control.VectorEdit)rollupPanel.AddControl(new Fenvarex.Control.VectorEdit());
				param_vectorEdit.Caption = "Acceleration Range";
				param_vectorEdit.SubCaption = "";
				// The current stored range is copied into the three editor fields.
				param_vectorEdit.ValueX = SolutionManager.Instance.Solution.Texture1_Translate_Acceleration_Range.X;
				param_vectorEdit.ValueY = SolutionManager.Instance.Solution.Texture1_Translate_Acceleration_Range.Y;
				param_vectorEdit.ValueZ = SolutionManager.Instance.Solution.Texture1_Translate_Acceleration_Range.Z;
				// X edit for acceleration range. The whole Vector3 is sent even though only X is
				// flagged.
				param_vectorEdit.ValueChanged += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

						param_vectorEdit.ValueValidateX = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// X release for acceleration range. It writes twice only when the float-converted
				// begin and current X differ.
				param_vectorEdit.MouseUp += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// The float conversion on both sides means the check sees the same rounded
						// values the Vector3 receives.
						if ((float)(double)param_vectorEdit.DragBeginValueX != (float)(double)param_vectorEdit.ValueX)
						{
							// always needed to set it to its beginning state.
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.DragBeginValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							// now set it with the current state
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							param_vectorEdit.ValueValidateX = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
				// Y edit for acceleration range, with Y flagged and the first argument false while
				// dragging.
				param_vectorEdit.ValueChangedY += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);

						param_vectorEdit.ValueValidateY = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// Y release for acceleration range. It follows the same restore-then-set sequence
				// as the X release.
				param_vectorEdit.MouseUpY += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// Compares the Y components only; X and Z changes have their own release
						// handlers.
						if ((float)(double)param_vectorEdit.DragBeginValueY != (float)(double)param_vectorEdit.ValueY)
						{
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.DragBeginValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							param_vectorEdit.ValueValidateY = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
				// Z edit for acceleration range.
				param_vectorEdit.ValueChangedZ += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);

						param_vectorEdit.ValueValidateZ = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
				// Z release for acceleration range. Validation for Z is cleared only after both
				// writes succeed in returning.
				param_vectorEdit.MouseUpZ += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueZ != (float)(double)param_vectorEdit.ValueZ)
						{
							// Restores the pre-drag Z first so the following true-flagged write
							// goes from that value to the final Z.
							SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.DragBeginValueZ), false, false, true);
							SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);
							param_vectorEdit.ValueValidateZ = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
			}
			#endregion

			#region param_annoucement_RotateMotionType
			// Declared outside the solution check so the closing call can tell, by null, whether
			// the combo box and filter were built.
			System.Action<Fenvarex.Control.RollupControlGridPanel> type_filter = null;

			// The combo box and filter are created only when a solution exists; otherwise
			// type_filter stays null.
			if (SolutionManager.Instance.Solution != null)
			{
				Fenvarex.Control.ComboBox param_comboBox;
				// The cast back to ComboBox holds because the added control is a new ComboBox.
				param_comboBox = (Fenvarex.Control.ComboBox)rollupPanel.AddControl(new Fenvarex.Control.ComboBox());
				param_comboBox.Caption = "Motion Type";
				param_comboBox.SubCaption = "";
				param_comboBox.DropDownStyle = Fenvarex.Control.ListBoxControlStyle.DropDownList;
				// Five items are added in this order. Captions pass through ToLocalized, so the
				// displayed text can differ from these keys while their order stays the same.
				param_comboBox.Add("Constant".ToLocalized());
				param_comboBox.Add("Linear".ToLocalized());
				param_comboBox.Add("Sin".ToLocalized());
				param_comboBox.Add("Curve".ToLocalized());
				param_comboBox.Add("Sin Curve".ToLocalized());

				// The stored MotionType goes in as its integer value. The filter reads the
				// selection back through TypeConstIndexFromSelectedIndex and casts that result to
				// MotionType.
				param_comboBox.TypeConstIndex = (int)SolutionManager.Instance.Solution.Texture1_Rotate_MotionType;

				// Sets the enabled state of eight rotation rows by name for the selected motion
				// type, then invalidates the panel. It takes the panel as a parameter, so the same
				// delegate serves both the selection handler and the closing build-time call.
				type_filter = delegate(Fenvarex.Control.RollupControlGridPanel panel)
				{
					// The switch reads the combo box's current selection, not the value stored in
					// the solution.
					switch ((MotionType)param_comboBox.TypeConstIndexFromSelectedIndex())
					{
						// Constant: only the value initial and value range rows are enabled; the
						// value curve, all speed rows and both acceleration rows are disabled.
						case MotionType.Constant:
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Initial", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Range", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Curve", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Initial", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Range", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Curve", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Initial", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Range", false);
							break;
						// Linear: the initial and range rows for value, speed and acceleration are
						// enabled, and both curve rows are disabled.
						case MotionType.Linear:
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Initial", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Range", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Curve", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Initial", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Range", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Curve", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Initial", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Range", true);
							break;
						// Sin: the value curve row is the only one of the eight left enabled.
						case MotionType.Sin:
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Initial", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Range", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Curve", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Initial", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Range", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Curve", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Initial", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Range", false);
							break;
						// Curve: value initial, value range, speed range and speed curve are
						// enabled; speed initial, the value curve and both acceleration rows are
						// disabled.
						case MotionType.Curve:
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Initial", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Range", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Curve", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Initial", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Range", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Curve", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Initial", false);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Range", false);
							break;
						// Any other MotionType value enables all eight rows.
						default:
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Initial", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Range", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Value_Curve", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Initial", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Range", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Speed_Curve", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Initial", true);
							panel.SetControlEnabled(@"Texture1_Rotate_Acceleration_Range", true);
							break;
					}
				
					// Invalidation comes after all enable changes, so the panel redraws once with
					// the new states.
					panel.Invalidate();
				};


				// On a selection change it writes the motion type, clears validation, reruns the
				// filter and then repaints. The filter takes its input from the combo box, so it
				// would give the same result whether it ran before or after SetValue.
				param_comboBox.SelectedIndexChanged += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// Unlike the vector rows, this SetValue takes the enum value alone,
						// without component flags, and always passes true because the combo box
						// has no drag state.
						SolutionManager.Instance.SetValue(true, "Texture1_Rotate_MotionType", (MotionType)param_comboBox.TypeConstIndexFromSelectedIndex());
						// The combo box has a single validation state, reset here after the write.
						param_comboBox.ValueValidate = ValueValidateType.None;

						// The panel is reached through Parent, so the combo box's parent must be a
						// RollupControlGridPanel. Another type throws InvalidCastException at the
						// cast, and a null parent makes the filter throw on its first
						// SetControlEnabled call.
						type_filter((RollupControlGridPanel)param_comboBox.Parent);

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						// Besides the scene view, this repaint flags the timeline view with a
						// forced rebuild, which none of the vector rows request.
						param_repaintDetail.TimelineView = true;
						param_repaintDetail.TimelineViewForceRebuild = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};
			}
			#endregion

			#region param_annoucement_RotateValueInitial
			// The filter addresses this row as Texture1_Rotate_Value_Initial. It is disabled only
			// for Sin and enabled for Constant, Linear, Curve and any other value.
			if (SolutionManager.Instance.Solution != null)
			{
				Fenvarex.Control.VectorEdit param_vectorEdit;
				param_vectorEdit = (Fenvarex.Control.VectorEdit)rollupPanel.AddControl(new Fenvarex.Control.VectorEdit());
				param_vectorEdit.Caption = "Initial";
				param_vectorEdit.SubCaption = "";
				// Loads the stored initial rotation value into the editor before any handler is
				// attached.
				param_vectorEdit.ValueX = SolutionManager.Instance.Solution.Texture1_Rotate_Value_Initial.X;
				param_vectorEdit.ValueY = SolutionManager.Instance.Solution.Texture1_Rotate_Value_Initial.Y;
				param_vectorEdit.ValueZ = SolutionManager.Instance.Solution.Texture1_Rotate_Value_Initial.Z;

				// X edit for the rotation initial value. The scene repaint follows each write,
				// including each drag step.
				param_vectorEdit.ValueChanged += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

						param_vectorEdit.ValueValidateX = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// X release for rotation initial. Example: a drag from 10 to 45 ends with X
				// written as 10 with false, then 45 with true.
				param_vectorEdit.MouseUp += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						// Skips both writes when the float-converted begin and current X match.
						if ((float)(double)param_vectorEdit.DragBeginValueX != (float)(double)param_vectorEdit.ValueX)
						{
							// always needed to set it to its beginning state.
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.DragBeginValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							// now set it with the current state
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							param_vectorEdit.ValueValidateX = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};

				// Y edit for rotation initial. The X and Z already in the editor are resent as
				// they are.
				param_vectorEdit.ValueChangedY += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);

						param_vectorEdit.ValueValidateY = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// Y release for rotation initial, restoring the begin Y first and then writing the
				// current Y.
				param_vectorEdit.MouseUpY += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueY != (float)(double)param_vectorEdit.ValueY)
						{
							// The restoring write uses the current X and Z with the begin Y,
							// flagged false, true, false.
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.DragBeginValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							param_vectorEdit.ValueValidateY = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};

				// Z edit for rotation initial.
				param_vectorEdit.ValueChangedZ += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);

						param_vectorEdit.ValueValidateZ = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// Z release for rotation initial. No write happens unless Z changed during the
				// drag.
				param_vectorEdit.MouseUpZ += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueZ != (float)(double)param_vectorEdit.ValueZ)
						{
							// Restore-then-set for Z; swapping these two writes would leave the
							// stored Z at its drag-begin value.
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.DragBeginValueZ), false, false, true);
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Value_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);
							param_vectorEdit.ValueValidateZ = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
			}
			#endregion

			#region param_annoucement_RotateValueRange
			// The filter addresses this row as Texture1_Rotate_Value_Range and treats it like
			// value initial: it is disabled only for Sin.
			if (SolutionManager.Instance.Solution != null)
			{
				Fenvarex.Control.VectorEdit param_vectorEdit;
				param_vectorEdit = (Fenvarex.Control.VectorEdit)rollupPanel.AddControl(new Fenvarex.Control.VectorEdit());
				// The caption differs from the translation rows' "Speed Range" and "Acceleration
				// Range", which keeps this row distinct in the same panel.
				param_vectorEdit.Caption = "Value Range";
				param_vectorEdit.SubCaption = "";
				param_vectorEdit.ValueX = SolutionManager.Instance.Solution.Texture1_Rotate_Value_Range.X;
				param_vectorEdit.ValueY = SolutionManager.Instance.Solution.Texture1_Rotate_Value_Range.Y;
				param_vectorEdit.ValueZ = SolutionManager.Instance.Solution.Texture1_Rotate_Value_Range.Z;

				// X edit for the rotation value range, sent with flags true, false, false.
				param_vectorEdit.ValueChanged += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

						param_vectorEdit.ValueValidateX = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// X release for rotation value range, using the same two-step write as the other
				// vector rows.
				param_vectorEdit.MouseUp += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueX != (float)(double)param_vectorEdit.ValueX)
						{
							// always needed to set it to its beginning state.
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.DragBeginValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							// now set it with the current state
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							param_vectorEdit.ValueValidateX = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};

				// Y edit for rotation value range.
				param_vectorEdit.ValueChangedY += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);

						param_vectorEdit.ValueValidateY = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// Y release for rotation value range. The check looks at Y only, at float
				// precision.
				param_vectorEdit.MouseUpY += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueY != (float)(double)param_vectorEdit.ValueY)
						{
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.DragBeginValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							param_vectorEdit.ValueValidateY = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};

				// Z edit for rotation value range.
				param_vectorEdit.ValueChangedZ += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);

						param_vectorEdit.ValueValidateZ = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// Z release for rotation value range. The first write carries DragBeginValueZ, and
				// the second carries the current Z.
				param_vectorEdit.MouseUpZ += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueZ != (float)(double)param_vectorEdit.ValueZ)
						{
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.DragBeginValueZ), false, false, true);
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Value_Range", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);
							param_vectorEdit.ValueValidateZ = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
			}
			#endregion

			#region param_annoucement_RotateSpeedInitial
			// The filter addresses this row as Texture1_Rotate_Speed_Initial. It is enabled for
			// Linear and for any value outside the four named cases, and disabled for Constant,
			// Sin and Curve.
			if (SolutionManager.Instance.Solution != null)
			{
				Fenvarex.Control.VectorEdit param_vectorEdit;
				param_vectorEdit = (Fenvarex.Control.VectorEdit)rollupPanel.AddControl(new Fenvarex.Control.VectorEdit());
				// This is the last row added by the method.
				param_vectorEdit.Caption = "Speed Initial";
				param_vectorEdit.SubCaption = "";
				param_vectorEdit.ValueX = SolutionManager.Instance.Solution.Texture1_Rotate_Speed_Initial.X;
				param_vectorEdit.ValueY = SolutionManager.Instance.Solution.Texture1_Rotate_Speed_Initial.Y;
				param_vectorEdit.ValueZ = SolutionManager.Instance.Solution.Texture1_Rotate_Speed_Initial.Z;

				// X edit for rotation speed initial. When the filter has disabled the row, edits
				// are presumably blocked by the control itself, since this handler does not check
				// the enabled state.
				param_vectorEdit.ValueChanged += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

						param_vectorEdit.ValueValidateX = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// X release for rotation speed initial.
				param_vectorEdit.MouseUp += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueX != (float)(double)param_vectorEdit.ValueX)
						{
							// always needed to set it to its beginning state.
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.DragBeginValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							// now set it with the current state
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), true, false, false);

							param_vectorEdit.ValueValidateX = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};

				// Y edit for rotation speed initial.
				param_vectorEdit.ValueChangedY += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);

						param_vectorEdit.ValueValidateY = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// Y release for rotation speed initial; it writes only on a net Y change.
				param_vectorEdit.MouseUpY += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueY != (float)(double)param_vectorEdit.ValueY)
						{
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.DragBeginValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, true, false);
							param_vectorEdit.ValueValidateY = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};

				// Z edit for rotation speed initial.
				param_vectorEdit.ValueChangedZ += delegate(object param_sender, System.EventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						SolutionManager.Instance.SetValue(!param_vectorEdit.InDragging, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);

						param_vectorEdit.ValueValidateZ = ValueValidateType.None;

						RepaintDetail param_repaintDetail = new RepaintDetail();
						param_repaintDetail.SceneView = true;
						ApplicationManager.Instance.Repaint(param_repaintDetail);
					}
				};

				// Z release for rotation speed initial. As in every region, the restoring write
				// comes first and the final value second.
				param_vectorEdit.MouseUpZ += delegate(object param_sender, System.Windows.Forms.MouseEventArgs param_e)
				{
					if (!ApplicationManager.Instance.InRefreshInspectorContainer)
					{
						if ((float)(double)param_vectorEdit.DragBeginValueZ != (float)(double)param_vectorEdit.ValueZ)
						{
							SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.DragBeginValueZ), false, false, true);
							SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Speed_Initial", new Vector3((float)(double)param_vectorEdit.ValueX, (float)(double)param_vectorEdit.ValueY, (float)(double)param_vectorEdit.ValueZ), false, false, true);
							param_vectorEdit.ValueValidateZ = ValueValidateType.None;

							RepaintDetail param_repaintDetail = new RepaintDetail();
							param_repaintDetail.SceneView = true;
							ApplicationManager.Instance.Repaint(param_repaintDetail);
						}
					}
				};
			}
			#endregion

			// The filter is applied once at build time so the enabled fields match the stored
			// motion type before the user changes anything. This call runs after all the named
			// rotation fields have been added.
			if (type_filter != null)
			{
				// Here the panel comes straight from the parameter, whereas the selection handler
				// reaches it through the combo box's Parent.
				type_filter(rollupPanel);
			}
		}
	}
}

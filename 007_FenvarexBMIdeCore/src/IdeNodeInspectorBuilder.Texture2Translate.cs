/*
 * Writes edits from inspector controls into SolutionManager under fixed string keys for the
 * texture-2 translate and rotate settings, then asks ApplicationManager to repaint. Each
 * VectorEdit handler class reads all three components of its control into a Vector3 and passes
 * three trailing flags, of which exactly one is true, to mark the axis that changed. Changed
 * handlers run on each edit, and DragEnd handlers settle a finished drag with a pair of calls. The
 * motion-type handler stores the chosen MotionType and runs its type_filter delegate on the
 * control's parent panel to enable or disable the rotate fields. Every On-prefixed handler shares
 * one gate: while ApplicationManager.Instance.InRefreshInspectorContainer is set, it returns
 * without writing or repainting.
 */
namespace Fenvarex.BM.IdeCore
{
	using Fenvarex.Math;
	using Fenvarex.BM;
	using Fenvarex.BM.Enums;
	using Fenvarex.Control;
	using System;
	using System.Windows.Forms;
	public partial class IdeNodeInspectorBuilder
	{
		private sealed partial class Texture2TranslateValueRangeHandler
		{
			/// <summary>
			/// Runs when a mouse drag on the X component ends, and turns the whole drag into one
			/// before/after pair of writes for the value-range key.
			/// </summary>
			public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// The values are compared exactly as floats, so a drag that comes back to where it
				// began writes nothing. For example, DragBeginValueX 1.5 and ValueX 1.5 skip the
				// block, while 1.5 and 2.0 enter it.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueX != (float)this.c.ValueX)
				{
					// The first write re-sends the vector with X taken from the drag start and the
					// first argument false. Y and Z come from the control's current values,
					// because only X moved in this drag.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Value_Range", new Fenvarex.Math.Vector3((float)this.c.DragBeginValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					// The second write sends the final vector with the first argument true. For a
					// drag of X from 0 to 2.5 with Y 1 and Z 0, the two writes send (0,1,0) and
					// then (2.5,1,0), so this is the only true-flagged write for that drag.
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Value_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					// The X component is marked as validated only after both writes have been
					// issued.
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					// Only the scene view is requested here; the timeline is left untouched for
					// value edits.
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Fires on every Y change, including intermediate steps while the user drags.
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The first argument is the negation of InDragging, so intermediate drag
					// values go out with false and typed edits go out with true. The trailing
					// flags (false,true,false) select the Y axis.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Value_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Closes a Y drag. The matching Changed handler has already pushed the intermediate
			/// values with false.
			/// </summary>
			public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// When DragBeginValueY equals ValueY, nothing is written and nothing is repainted,
				// and the Y validation state is left unchanged.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueY != (float)this.c.ValueY)
				{
					// The order matters: the start value (X, DragBeginValueY, Z) is sent before
					// the final value, so the true-flagged write is the last one for this drag.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Value_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.DragBeginValueY, (float)this.c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Value_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z counterpart of OnValueYChanged. It uses the same InDragging-driven first argument
			/// and masks only the Z axis.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The trailing flags (false,false,true) tell SetValue that only Z changed,
					// even though all three components are sent.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Value_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Closes a Z drag on the value-range vector, and only when Z actually moved since
			/// DragBeginValueZ.
			/// </summary>
			public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueZ != (float)this.c.ValueZ)
				{
					// The start-of-drag Z is written with false first, then the current Z with
					// true, and X and Y are kept at their present values in both writes.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Value_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Value_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}
		/// <summary>
		/// Holds the handlers for the VectorEdit bound to the "Texture2_Translate_Speed_Initial"
		/// key. The bodies mirror the value-range handlers, and only the key differs.
		/// </summary>
		private sealed class Texture2TranslateSpeedInitialHandler
		{
			/// <summary>
			/// The control whose ValueX/ValueY/ValueZ, DragBegin values and InDragging state every
			/// handler below reads. It must be assigned before any handler fires.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			/// <summary>
			/// Writes the full vector with the X-axis mask after each X change.
			/// </summary>
			public void OnValueXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// While c.InDragging is true, the first argument is false, so each step of a
					// drag reaches SetValue flagged differently from a typed edit.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Turns a finished X drag of the speed-initial vector into two writes: the start
			/// value, then the end value.
			/// </summary>
			public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// The exact float comparison skips drags that end at their start value, which
				// avoids a redundant pair of writes.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueX != (float)this.c.ValueX)
				{
					// DragBeginValueX replaces only the X component, so for a drag from -1 to 3
					// with Y 0 and Z 0 the first write is (-1,0,0).
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.DragBeginValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y edits follow the same pattern as X, with the mask (false,true,false).
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Y changes during a drag are written with false, and typed Y changes are
					// written with true.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y drag end for speed-initial. Both writes share the same Y-axis mask.
			/// </summary>
			public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueY != (float)this.c.ValueY)
				{
					// The start-value write must come first; swapping the two writes would leave
					// the drag-start Y as the last value sent.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.DragBeginValueY, (float)this.c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z edits on the speed-initial vector. The repaint request covers the scene view only.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The current X, Y and Z are read at call time, so any unsettled edits to the
					// other axes travel with this write too.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z drag end. Nothing happens if the refresh flag is set or if Z did not move.
			/// </summary>
			public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueZ != (float)this.c.ValueZ)
				{
					// The drag-start Z is written with false, then the final Z with true in the
					// next call.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}
		/// <summary>
		/// Handlers for the VectorEdit tied to "Texture2_Translate_Speed_Range", built the same way
		/// as the speed-initial set.
		/// </summary>
		private sealed class Texture2TranslateSpeedRangeHandler
		{
			/// <summary>
			/// The VectorEdit read by every handler in this class. It must be non-null when events
			/// start firing, or each handler throws on its first access.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			/// <summary>
			/// X change on the speed-range vector. It writes, marks X validated, and repaints the
			/// scene.
			/// </summary>
			public void OnValueXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The first argument follows !InDragging, and the X-only mask
					// (true,false,false) goes with a vector built from all three current values.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// End of an X drag on speed-range. It produces either two writes or none.
			/// </summary>
			public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// This comparison is the only check against DragBeginValueX; a drag of 0.5 to 0.5
				// produces no writes.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueX != (float)this.c.ValueX)
				{
					// Sends the drag-start X with false before the final value, mirroring the
					// other DragEnd handlers.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.DragBeginValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y change on speed-range, with the same gate and repaint as the X handler.
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The mask (false,true,false) limits the update to Y while the vector still
					// carries X and Z.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Settles a Y drag on speed-range with a start/end pair of writes.
			/// </summary>
			public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueY != (float)this.c.ValueY)
				{
					// The start Y (DragBeginValueY) goes first with false; the current Y follows
					// with true.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.DragBeginValueY, (float)this.c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z change on speed-range. Intermediate drag steps are written with false.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The first argument is false while dragging and true otherwise, and the mask
					// selects Z only.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z drag end on speed-range. An unchanged Z skips the writes, the validation and the
			/// repaint.
			/// </summary>
			public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueZ != (float)this.c.ValueZ)
				{
					// Writes (X, Y, DragBeginValueZ) with false, then (X, Y, Z) with true.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}
		/// <summary>
		/// Handlers for the VectorEdit tied to "Texture2_Translate_Acceleration_Initial". They use
		/// the same change and drag-end protocol as the classes above.
		/// </summary>
		private sealed class Texture2TranslateAccelerationInitialHandler
		{
			/// <summary>
			/// The VectorEdit edited by the user. Its current and drag-start values are the only
			/// input to these handlers.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			/// <summary>
			/// X change on acceleration-initial. It does nothing while the inspector container is
			/// refreshing.
			/// </summary>
			public void OnValueXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// During a drag this write carries false; the true-flagged write for the drag
					// comes from OnValueXDragEnd.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// X drag end on acceleration-initial, issuing the before/after pair.
			/// </summary>
			public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// The equality test is done on float casts, so the values match only when they are
				// exactly equal as floats.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueX != (float)this.c.ValueX)
				{
					// The drag-start X is substituted into an otherwise current vector and written
					// with false.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.DragBeginValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y change on acceleration-initial, using the Y-axis mask.
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Passes !InDragging first, so typed Y entries write with true and drag steps
					// with false.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y drag end on acceleration-initial. It requires a real change from DragBeginValueY.
			/// </summary>
			public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueY != (float)this.c.ValueY)
				{
					// Writes the drag-start Y first; the true-flagged final write comes after it.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.DragBeginValueY, (float)this.c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z change on acceleration-initial. After writing, it marks Z validated and repaints
			/// the scene.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The Z-only mask (false,false,true) goes with the full current vector.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z drag end on acceleration-initial, skipped when Z is unchanged or during an
			/// inspector refresh.
			/// </summary>
			public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueZ != (float)this.c.ValueZ)
				{
					// Start-of-drag Z is written with false, followed by the end value with true.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}
		/// <summary>
		/// Handlers for the VectorEdit tied to "Texture2_Translate_Acceleration_Range". The pattern
		/// is identical, and only the key string differs.
		/// </summary>
		private sealed class Texture2TranslateAccelerationRangeHandler
		{
			/// <summary>
			/// The VectorEdit these handlers read. It is assigned from outside, since the field is
			/// public.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			/// <summary>
			/// X change on acceleration-range. The gate, write, validation and scene repaint run in
			/// that order.
			/// </summary>
			public void OnValueXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Drag steps write with false and typed edits with true, both under the X-axis
					// mask.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Finishes an X drag on acceleration-range with two ordered writes.
			/// </summary>
			public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// No writes happen when the refresh flag is set or when X ends exactly where it
				// began.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueX != (float)this.c.ValueX)
				{
					// The drag-start X is sent with false ahead of the final X.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.DragBeginValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y change on acceleration-range.
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The Y-axis mask (false,true,false) goes with a vector of the three current
					// components.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y drag end on acceleration-range, writing start then end when Y changed.
			/// </summary>
			public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueY != (float)this.c.ValueY)
				{
					// DragBeginValueY replaces only Y in this first, false-flagged write.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.DragBeginValueY, (float)this.c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z change on acceleration-range. It writes and then requests a scene repaint.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The first argument is false during a drag, so only the DragEnd pair carries
					// true for the dragged value.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z drag end on acceleration-range.
			/// </summary>
			public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueZ != (float)this.c.ValueZ)
				{
					// Writes the start Z with false; the next line writes the end Z with true.
					SolutionManager.Instance.SetValue(false, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture2_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}
		/// <summary>
		/// Stores the rotate motion type picked in a ComboBox and keeps the rotate value, speed and
		/// acceleration fields of the panel enabled or disabled to match it.
		/// </summary>
		private sealed class Texture2RotateMotionTypeHandler
		{
			/// <summary>
			/// The ComboBox whose selection is mapped through TypeConstIndexFromSelectedIndex. Its
			/// Parent is cast to RollupControlGridPanel on each selection change.
			/// </summary>
			public Fenvarex.Control.ComboBox c;
			/// <summary>
			/// Must be set before OnSelectedIndexChanged, FilterPanel or RefilterPanel run; each of them calls it directly.
			/// </summary>
			public System.Action<Fenvarex.Control.RollupControlGridPanel> type_filter;
			/// <summary>
			/// Enables or disables eight rotate controls on the panel by name, based on the current
			/// type index, then invalidates the panel so the change is drawn.
			/// </summary>
			public void ApplyTypeFilter(Fenvarex.Control.RollupControlGridPanel panel)
			{
				// The index is cast to int so it can be matched against 0 to 3; any other value
				// falls to the default case.
				switch ((int)this.c.TypeConstIndexFromSelectedIndex())
				{
				// Index 0 enables only the initial and range value fields; every speed,
				// acceleration and curve field is disabled.
				case 0:
					panel.SetControlEnabled("Texture2_Rotate_Value_Initial", true);
					panel.SetControlEnabled("Texture2_Rotate_Value_Range", true);
					panel.SetControlEnabled("Texture2_Rotate_Value_Curve", false);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Initial", false);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Range", false);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Curve", false);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Initial", false);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Range", false);
					break;
				// Index 1 enables value, speed and acceleration initial and range fields, but
				// neither curve field.
				case 1:
					panel.SetControlEnabled("Texture2_Rotate_Value_Initial", true);
					panel.SetControlEnabled("Texture2_Rotate_Value_Range", true);
					panel.SetControlEnabled("Texture2_Rotate_Value_Curve", false);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Initial", true);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Range", true);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Curve", false);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Initial", true);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Range", true);
					break;
				// Index 2 enables only Texture2_Rotate_Value_Curve; the other seven fields are
				// disabled.
				case 2:
					panel.SetControlEnabled("Texture2_Rotate_Value_Initial", false);
					panel.SetControlEnabled("Texture2_Rotate_Value_Range", false);
					panel.SetControlEnabled("Texture2_Rotate_Value_Curve", true);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Initial", false);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Range", false);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Curve", false);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Initial", false);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Range", false);
					break;
				// Index 3 enables value initial and range, speed range and speed curve, but not
				// speed initial or either acceleration field.
				case 3:
					panel.SetControlEnabled("Texture2_Rotate_Value_Initial", true);
					panel.SetControlEnabled("Texture2_Rotate_Value_Range", true);
					panel.SetControlEnabled("Texture2_Rotate_Value_Curve", false);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Initial", false);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Range", true);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Curve", true);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Initial", false);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Range", false);
					break;
				// Any index outside 0 to 3 enables all eight fields, so an unmatched type leaves
				// nothing greyed out.
				default:
					panel.SetControlEnabled("Texture2_Rotate_Value_Initial", true);
					panel.SetControlEnabled("Texture2_Rotate_Value_Range", true);
					panel.SetControlEnabled("Texture2_Rotate_Value_Curve", true);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Initial", true);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Range", true);
					panel.SetControlEnabled("Texture2_Rotate_Speed_Curve", true);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Initial", true);
					panel.SetControlEnabled("Texture2_Rotate_Acceleration_Range", true);
					break;
				}
				// Invalidate asks the panel to redraw after the enabled states have changed.
				panel.Invalidate();
			}
			/// <summary>
			/// Runs when the user picks a new motion type. It stores the type, refilters the
			/// fields, and repaints both the scene and the timeline.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The type index is cast to MotionType and written with true as the first
					// argument. Unlike the vector handlers, there is no drag state here.
					SolutionManager.Instance.SetValue(true, "Texture2_Rotate_MotionType", (MotionType)this.c.TypeConstIndexFromSelectedIndex());
					this.c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					// Filters the panel that holds the ComboBox. If c.Parent is not a
					// RollupControlGridPanel, the cast throws InvalidCastException.
					this.type_filter((Fenvarex.Control.RollupControlGridPanel)this.c.Parent);
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					// Changing the motion type also rebuilds the timeline view, which the vector
					// handlers never request.
					repaintDetail.TimelineView = true;
					repaintDetail.TimelineViewForceRebuild = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Applies type_filter to a given panel without touching SolutionManager or requesting
			/// a repaint.
			/// </summary>
			public void FilterPanel(Fenvarex.Control.RollupControlGridPanel p)
			{
				// Calls whatever delegate was assigned, which need not be ApplyTypeFilter. A null
				// delegate throws here.
				this.type_filter(p);
			}
			/// <summary>
			/// Same as FilterPanel: applies the current type's field enabling to p.
			/// </summary>
			public void RefilterPanel(Fenvarex.Control.RollupControlGridPanel p)
			{
				// Same body as FilterPanel, so it has no extra state or checks of its own.
				this.type_filter(p);
			}
		}
		private sealed partial class Texture2RotateValueInitialHandlers
		{
			/// <summary>
			/// The VectorEdit for the "Texture2_Rotate_Value_Initial" key. Its handlers below use
			/// shorter names but follow the same protocol as the translate handlers.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			/// <summary>
			/// X change on the rotate initial value, gated by the inspector refresh flag.
			/// </summary>
			public void OnXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Passes !InDragging first and the X-only mask, with all three current
					// components packed into the Vector3.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// X drag end on the rotate initial value. It writes the start then the end value when
			/// X changed.
			/// </summary>
			public void OnXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// The exact float comparison on the X component decides whether the drag produces
				// any writes.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueX != (float)this.c.ValueX)
				{
					// For a drag of X from 90 to 45 with Y and Z at 0, this writes (90,0,0) with
					// false, and the next line writes (45,0,0) with true.
					SolutionManager.Instance.SetValue(false, "Texture2_Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)this.c.DragBeginValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					this.c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y change on the rotate initial value, using the Y-axis mask.
			/// </summary>
			public void OnYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Intermediate Y drag steps are written with false; typed Y values are written
					// with true.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y drag end on the rotate initial value, skipped when Y returned to DragBeginValueY.
			/// </summary>
			public void OnYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueY != (float)this.c.ValueY)
				{
					// The drag-start Y is written first with false, so the following true-flagged
					// write of the current Y is the last one for this drag.
					SolutionManager.Instance.SetValue(false, "Texture2_Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.DragBeginValueY, (float)this.c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture2_Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}
	}
}

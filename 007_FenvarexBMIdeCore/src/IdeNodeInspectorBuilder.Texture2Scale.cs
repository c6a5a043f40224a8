/*
 * Pushes the inspector's three-axis vector edits for six Texture2 scale settings into
 * SolutionManager, each nested handler class bound to one setting key (Value, Speed or
 * Acceleration, each as Initial or Range). Changed handlers write the whole current vector on
 * every edit, passing the negation of InDragging as the first argument, so intermediate drag
 * values go out with false. Drag-ended handlers then write the drag-begin component with false and
 * the final vector with true, in that order. Every handler returns early while ApplicationManager
 * reports InRefreshInspectorContainer, and after a write it sets that axis's validate state to
 * Validate and asks for a scene-view repaint.
 */
using System;
using System.Windows.Forms;
using Fenvarex.Util;
using Fenvarex.Math;
using Fenvarex.Control;
using Fenvarex.BM;

namespace Fenvarex.BM.IdeCore {
	public partial class IdeNodeInspectorBuilder {

		private sealed partial class Texture2ScaleValueInitialHandlers {
			/// <summary>
			/// Trace: X dragged from 2 to 5 with Y = 1 and Z = 1 writes (2,1,1) with false, then
			/// (5,1,1) with true, both flagged as an X edit, so the last stored value is the drag's
			/// result.
			/// </summary>
			public void OnXDragEnded(object param0, MouseEventArgs param1) {
				// A drag that ends where it began (say 1.5 back to 1.5) returns here, so it makes
				// no writes, no validate reset and no repaint. Both sides are cast to float, the
				// precision that is written, so values equal at that precision count as unchanged.
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.c.DragBeginValueX == (float)this.c.ValueX) {
					return;
				}
				// The pre-drag X is combined with the current Y and Z, so only X differs from the
				// final vector. Swapping the two calls would leave the drag-begin vector as the
				// last value written.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Value_Initial", new Vector3((float)this.c.DragBeginValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Value_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
				// The validate state is set only after both writes succeed without throwing; an
				// exception in SetValue skips it and the repaint.
				this.c.ValueValidateX = ValueValidateType.Validate;
				// Only SceneView is set in the repaint request, so the scene redraws with the new
				// scale while other fields stay at their defaults.
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Fires for every Y change, including those raised during a drag, so it may run many
			/// times before OnYDragEnded.
			/// </summary>
			public void OnYChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				// While InDragging is true the first argument is false; a typed edit outside a
				// drag passes true. The trailing flags (false, true, false) mark Y as the edited
				// component.
				SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Scale_Value_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
				this.c.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Mirrors OnXDragEnded for Y: the drag-begin value sits in the middle slot while X and
			/// Z keep their current values.
			/// </summary>
			public void OnYDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.c.DragBeginValueY == (float)this.c.ValueY) {
					return;
				}
				// Writes the vector as it stood before the drag (for Y only) with false, so the
				// true write that follows starts from the pre-drag state.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Value_Initial", new Vector3((float)this.c.ValueX, (float)this.c.DragBeginValueY, (float)this.c.ValueZ), false, true, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Value_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
				this.c.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Same flow as OnYChanged, with the Z flag set and the Z validate state reset.
			/// </summary>
			public void OnZChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				// Example: typing 3 into Z outside a drag writes (X, Y, 3) with true and flags
				// (false, false, true).
				SolutionManager.Instance.SetValue(!this.c.InDragging, "Texture2_Scale_Value_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
				this.c.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Guard matches the X and Y drag-ended handlers: a skipped refresh state or an
			/// unchanged Z ends the method before any write.
			/// </summary>
			public void OnZDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.c.DragBeginValueZ == (float)this.c.ValueZ) {
					return;
				}
				// The drag-begin Z is the only component taken from the drag-begin properties; X
				// and Y are read at their current values.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Value_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.DragBeginValueZ), false, false, true);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Value_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
				this.c.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}
		}

		/// <summary>
		/// Same handler pattern as the class above, writing to the "Texture2_Scale_Value_Range" key
		/// and reading every value through the vectorEdit field.
		/// </summary>
		private sealed class ScaleValueRangeHandlers {
			/// <summary>
			/// Must be assigned before any handler fires; each handler dereferences it without a
			/// null check, so an unset field throws NullReferenceException on the first event
			/// outside a refresh.
			/// </summary>
			public VectorEdit vectorEdit;

			public ScaleValueRangeHandlers() {
			}

			/// <summary>
			/// Writes the full current vector on each X change, not just X, so Y and Z are re-sent
			/// with their present values.
			/// </summary>
			public void OnXChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				// The bool before the key is false while vectorEdit.InDragging is true, so drag
				// steps go out marked differently from a finished edit.
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Closes an X drag: skipped if refreshing or if X is unchanged at float precision,
			/// otherwise two writes in fixed order.
			/// </summary>
			public void OnXDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueX == (float)this.vectorEdit.ValueX) {
					return;
				}
				// Trace: X from 0.5 to 2 with Y = 4 and Z = 4 writes (0.5,4,4) with false here and
				// (2,4,4) with true on the next line.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.DragBeginValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y counterpart of OnXChanged for the Range key; the flags (false, true, false) tell
			/// SetValue which component moved.
			/// </summary>
			public void OnYChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Returns early when the drag left Y unchanged, so no write, validate reset or repaint
			/// happens for that case.
			/// </summary>
			public void OnYDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueY == (float)this.vectorEdit.ValueY) {
					return;
				}
				// Pre-drag Y goes in the middle component; the next line writes the final vector
				// with true.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.DragBeginValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z counterpart for the Range key; runs on every Z change, and the first argument
			/// follows InDragging.
			/// </summary>
			public void OnZChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z drag end for the Range key; compares DragBeginValueZ with ValueZ after casting
			/// both to float.
			/// </summary>
			public void OnZDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueZ == (float)this.vectorEdit.ValueZ) {
					return;
				}
				// The drag-begin Z write with false must come before the true write of the current
				// vector, or the stored result would be the pre-drag value.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.DragBeginValueZ), false, false, true);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Value_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}
		}

		/// <summary>
		/// Handles the "Texture2_Scale_Speed_Initial" key with the same change and drag-end
		/// sequence as the other vectorEdit-based classes.
		/// </summary>
		private sealed class ScaleSpeedInitialHandlers {
			/// <summary>
			/// Read on every event for values, drag-begin values and InDragging, and written for
			/// the per-axis validate state; it must be set before the handlers are attached.
			/// </summary>
			public VectorEdit vectorEdit;

			public ScaleSpeedInitialHandlers() {
			}

			/// <summary>
			/// Skipped during InRefreshInspectorContainer, so values set on the editor in that
			/// state are not written back to SolutionManager.
			/// </summary>
			public void OnXChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				// Flags (true, false, false) mark X as the changed component even though all three
				// values are sent.
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Ends an X drag on the Speed Initial key; an unchanged X at float precision writes
			/// nothing.
			/// </summary>
			public void OnXDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueX == (float)this.vectorEdit.ValueX) {
					return;
				}
				// Example: X 1 to 4 with Y = 0 and Z = 0 writes (1,0,0) with false, then (4,0,0)
				// with true.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.DragBeginValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y change for Speed Initial; the validate state is reset only when the write runs,
			/// not during a refresh.
			/// </summary>
			public void OnYChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y drag end for Speed Initial, with the drag-begin Y in the middle slot of the first
			/// write.
			/// </summary>
			public void OnYDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueY == (float)this.vectorEdit.ValueY) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.DragBeginValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z change for Speed Initial, sending the current X, Y and Z with the Z flag set.
			/// </summary>
			public void OnZChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z drag end for Speed Initial; equal begin and end Z means no writes and no repaint.
			/// </summary>
			public void OnZDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueZ == (float)this.vectorEdit.ValueZ) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.DragBeginValueZ), false, false, true);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Speed_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}
		}

		/// <summary>
		/// Handles the "Texture2_Scale_Speed_Range" key with the same write order as the other
		/// classes in this file.
		/// </summary>
		private sealed class ScaleSpeedRangeHandlers {
			/// <summary>
			/// Must be set before any event arrives; none of the handlers below checks it for null.
			/// </summary>
			public VectorEdit vectorEdit;

			public ScaleSpeedRangeHandlers() {
			}

			/// <summary>
			/// A typed X edit writes with true; during a drag the first argument is false, so many
			/// intermediate writes can precede the drag-end pair.
			/// </summary>
			public void OnXChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// X drag end for Speed Range: the pre-drag vector is written first with false, then
			/// the current one with true.
			/// </summary>
			public void OnXDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueX == (float)this.vectorEdit.ValueX) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.DragBeginValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y change for Speed Range: the current vector is written, then the Y validate state
			/// is reset and the scene repainted.
			/// </summary>
			public void OnYChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y drag end for Speed Range; the Y validate state is reset only after both writes,
			/// and the early return leaves it untouched.
			/// </summary>
			public void OnYDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueY == (float)this.vectorEdit.ValueY) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.DragBeginValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z change for Speed Range, with the first argument set by whether a drag is in
			/// progress.
			/// </summary>
			public void OnZChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z drag end for Speed Range; the float-cast comparison decides whether the two writes
			/// happen.
			/// </summary>
			public void OnZDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueZ == (float)this.vectorEdit.ValueZ) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.DragBeginValueZ), false, false, true);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Speed_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}
		}

		/// <summary>
		/// Handles the "Texture2_Scale_Acceleration_Initial" key with the same per-axis change and
		/// drag-end handlers.
		/// </summary>
		private sealed class ScaleAccelerationInitialHandlers {
			/// <summary>
			/// Source of every value written for this key; assign it before attaching the handlers,
			/// since each one dereferences it directly.
			/// </summary>
			public VectorEdit vectorEdit;

			public ScaleAccelerationInitialHandlers() {
			}

			/// <summary>
			/// Writes the current vector with the X flag; while dragging, the first argument is
			/// false.
			/// </summary>
			public void OnXChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// X drag end for Acceleration Initial. Example: X −1 to 1 with Y = 2 and Z = 2 writes
			/// (−1,2,2) with false, then (1,2,2) with true.
			/// </summary>
			public void OnXDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueX == (float)this.vectorEdit.ValueX) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.DragBeginValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y change for Acceleration Initial; same guard, write, validate and repaint sequence
			/// as the X handler.
			/// </summary>
			public void OnYChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y drag end for Acceleration Initial; only Y takes its drag-begin value in the first
			/// write.
			/// </summary>
			public void OnYDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueY == (float)this.vectorEdit.ValueY) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.DragBeginValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z change for Acceleration Initial with flags (false, false, true).
			/// </summary>
			public void OnZChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z drag end for Acceleration Initial; an unchanged Z at float precision returns
			/// before any write.
			/// </summary>
			public void OnZDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueZ == (float)this.vectorEdit.ValueZ) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.DragBeginValueZ), false, false, true);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Acceleration_Initial", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}
		}

		/// <summary>
		/// Handles the "Texture2_Scale_Acceleration_Range" key; it declares no constructor, so the
		/// implicit parameterless one is used.
		/// </summary>
		private sealed class ScaleAccelerationRangeHandlers {
			/// <summary>
			/// Must be assigned before use, like the vectorEdit fields of the other classes; an
			/// unset field makes the first handler throw.
			/// </summary>
			public VectorEdit vectorEdit;

			/// <summary>
			/// X change for Acceleration Range, writing the whole vector and the X flag.
			/// </summary>
			public void OnXChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// X drag end for Acceleration Range; the equality check uses the float-cast begin and
			/// current X.
			/// </summary>
			public void OnXDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueX == (float)this.vectorEdit.ValueX) {
					return;
				}
				// The drag-begin X with current Y and Z is written with false ahead of the final
				// true write, so the final vector is the last value stored.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.DragBeginValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), true, false, false);
				this.vectorEdit.ValueValidateX = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y change for Acceleration Range; during a refresh nothing is written and the
			/// validate state is left alone.
			/// </summary>
			public void OnYChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Y drag end for Acceleration Range, with the same two-write order as the other
			/// drag-ended handlers.
			/// </summary>
			public void OnYDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueY == (float)this.vectorEdit.ValueY) {
					return;
				}
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.DragBeginValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, true, false);
				this.vectorEdit.ValueValidateY = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z change for Acceleration Range; the first argument is false while
			/// vectorEdit.InDragging is true.
			/// </summary>
			public void OnZChanged(object param0, EventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer) {
					return;
				}
				SolutionManager.Instance.SetValue(!this.vectorEdit.InDragging, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}

			/// <summary>
			/// Z drag end for Acceleration Range, the last of its six handlers.
			/// </summary>
			public void OnZDragEnded(object param0, MouseEventArgs param1) {
				if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)this.vectorEdit.DragBeginValueZ == (float)this.vectorEdit.ValueZ) {
					return;
				}
				// Example: Z 0 to 0.25 with X = 1 and Y = 1 writes (1,1,0) with false here, then
				// (1,1,0.25) with true.
				SolutionManager.Instance.SetValue(false, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.DragBeginValueZ), false, false, true);
				SolutionManager.Instance.SetValue(true, "Texture2_Scale_Acceleration_Range", new Vector3((float)this.vectorEdit.ValueX, (float)this.vectorEdit.ValueY, (float)this.vectorEdit.ValueZ), false, false, true);
				this.vectorEdit.ValueValidateZ = ValueValidateType.Validate;
				ApplicationManager.Instance.Repaint(new RepaintDetail {
					SceneView = true
				});
			}
		}

		private sealed partial class DeformationTransformTypeHandler {
			/// <summary>
			/// Fully qualified because System.Windows.Forms, also imported, declares a ComboBox
			/// too, so the short name would be ambiguous.
			/// </summary>
			public Fenvarex.Control.ComboBox c;

			/// <summary>
			/// A delegate taking a RollupControlGridPanel; invoking it while unassigned throws
			/// NullReferenceException, so assign it or check for null before calling it.
			/// </summary>
			public Action<RollupControlGridPanel> type_filter;
		}
	}
}

/*
 * Builds nine inspector rows in a rollup container, five three-axis vector editors followed by
 * four single-number editors, and binds each row to one named value through
 * SolutionManager.Instance.SetValue. Vector components are multiplied by
 * ApplicationManager.Instance.Range before they are written; numbers are written as plain floats.
 * During a drag every write passes false as the first argument. On mouse-up the value from before
 * the drag is written with false and the final value with true, so each finished drag ends in
 * exactly one true-flagged write. No handler writes or repaints while InRefreshInspectorContainer
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.BM.Infomation;
using Fenvarex.BM.ParticleCore;
using Fenvarex.BM.ParticleCore.Behavior;
using Fenvarex.BM.TexgenCore;
using Fenvarex.BM.TexgenCore.OutputNode;
using Fenvarex.BM.TexgenCore.Math;
using Fenvarex.Control;
using Fenvarex.Math.Collections;
using Fenvarex.Math;
using Fenvarex.Serialization;
namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        /// <summary>
        /// Places every control from container.Top, container.Section and container.Width, with
        /// rows 25 pixels apart starting 5 pixels below container.Top. Row n, counting from 0, gets
        /// Top = container.Top + 5 + 25n, so E9, the ninth row, sits at +205 and its 20-pixel
        /// height ends at +225. Each control is also passed to container.Insert under the same
        /// string as its Name. The handlers are anonymous delegates that capture the local E1 to
        /// E9, so each one reads its own control's current values when the event fires.
        /// </summary>
        public static void Build_Vector_Molecule(string name, string id, SolutionNode sn, string path, System.Windows.Forms.Control parent, Fenvarex.Control.RollupInspectorContainer container)
        {
            // First row. It is inset 5 pixels from container.Section and is 10 pixels narrower
            // than the container, which leaves a 5-pixel margin on each side. Its three fields are
            // captioned X, Y and Z.
            Fenvarex.Control.VectorEdit E1 = new Fenvarex.Control.VectorEdit { Parent = parent, Name = "Data_Initial", Top = container.Top + 5, Left = container.Section + 5, Width = container.Width - 10, Height = 20, TextX = "X", TextY = "Y", TextZ = "Z" };
            // The container key is "Data_Initial", but the handlers below write to
            // "Translate_Speed_Initial". The link between the two names exists only in this
            // method, so renaming one means checking the other.
            container.Insert("Data_Initial", Fenvarex.Control.RollupInspectorItemType.VectorEdit, E1);
            // Fires as the X field changes. It rebuilds the whole vector from all three current
            // fields, not only X, so the stored value always carries the Y and Z shown in the row.
            E1.ValueChangedX += delegate(object sender, EventArgs e)
            {
                // While this flag is set the handler does nothing: no write, no validate reset, no
                // repaint.
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The first argument is true only when the control is not dragging, for
                    // example after typed input. The three trailing booleans mark which axis
                    // raised the call, here true, false, false for X. Worked example: ValueX 2,
                    // ValueY 0, ValueZ 1 with Range 0.5 gives (1, 0, 0.5).
                    SolutionManager.Instance.SetValue(!E1.InDragging, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // Resets only the X field's validate state to None once its value has been
                    // written.
                    E1.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    // Only SceneView is set in the detail, so this repaint asks for the scene view
                    // alone.
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Handles the end of an X-field drag. Together with the ValueChangedX handler above,
            // this is what turns a drag into one true-flagged write.
            E1.MouseUpX += delegate(object sender, MouseEventArgs e)
            {
                // Both values are cast to float before they are compared, so a click with no
                // movement, or a change lost below float precision, counts as no change. In that
                // case nothing is written and nothing is repainted.
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E1.DragBeginValueX != (float)E1.ValueX)
                {
                    // Writes the vector again with X set back to the drag's start value and the
                    // first argument false. Y and Z keep their current values, so only the axis
                    // that was dragged is rolled back.
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.DragBeginValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // Writes the final vector with true, so the true call follows a state that
                    // holds the start value. Example: start X 1, end X 3, Y 2, Range 10 gives (10,
                    // 20, …) with false, then (30, 20, …) with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E1.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    // Repaints the scene view after both writes, so it shows the final value.
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // The Y counterpart of the X handler. Only the axis flags and the validate field it
            // resets are different.
            E1.ValueChangedY += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The trailing flags are false, true, false, which marks the Y axis. All three
                    // components are still taken from the live fields.
                    SolutionManager.Instance.SetValue(!E1.InDragging, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E1.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Fires when the Y field is released. It is skipped when DragBeginValueY and ValueY
            // are equal at float precision.
            E1.MouseUpY += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E1.DragBeginValueY != (float)E1.ValueY)
                {
                    // Only the Y slot takes DragBeginValueY; X and Z use the current values. With
                    // Range 1, a start Y of 4 and X 0, Z 0, this writes (0, 4, 0) with false.
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.DragBeginValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    // Then writes the vector with Y at its released value and true. The axis flags
                    // are the same as in the rollback call.
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E1.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Handles changes to the Z field, which completes the set of three axes for
            // "Translate_Speed_Initial".
            E1.ValueChangedZ += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The flags false, false, true mark the Z axis. The first argument again
                    // follows !E1.InDragging.
                    SolutionManager.Instance.SetValue(!E1.InDragging, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E1.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Ends a Z drag. Like X and Y, it writes twice only when the start and end values
            // differ.
            E1.MouseUpZ += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E1.DragBeginValueZ != (float)E1.ValueZ)
                {
                    // Rolls back only Z to DragBeginValueZ, scaled by Range like the other
                    // components, and passes false.
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.DragBeginValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    // The true write that completes the Z drag, carrying all three current
                    // components.
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)E1.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E1.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E1.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Second row, 25 pixels below the first. It is created with Enabled set to false. Its
            // captions are "-X", "+X" and "-X", not X, Y and Z, but its handlers still map ValueX,
            // ValueY and ValueZ to the vector's X, Y and Z slots.
            Fenvarex.Control.VectorEdit E2 = new Fenvarex.Control.VectorEdit { Parent = parent, Name = "Data_InitialRange", Top = container.Top + 30, Left = container.Section + 5, Width = container.Width - 10, Height = 20, TextX = "-X", TextY = "+X", TextZ = "-X", Enabled = false };
            // Registered as "Data_InitialRange"; its handlers write to "Translate_Speed_Range".
            container.Insert("Data_InitialRange", Fenvarex.Control.RollupInspectorItemType.VectorEdit, E2);
            // Same pattern as E1's X handler, applied to E2 and the range key.
            E2.ValueChangedX += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The range vector is scaled by the same Range factor as the initial vector.
                    // With Range 2, fields (0.5, 1, 0) are stored as (1, 2, 0).
                    SolutionManager.Instance.SetValue(!E2.InDragging, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E2.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Mouse-up for E2's first field. It pairs a rollback write with a final write only
            // when the value changed.
            E2.MouseUpX += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E2.DragBeginValueX != (float)E2.ValueX)
                {
                    // Writes the first field's start value, times Range, with false. The other two
                    // slots keep their current values.
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.DragBeginValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // Writes the final range vector with true. The flags true, false, false still
                    // mark the first axis.
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E2.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Handles E2's second field. The flags false, true, false go with the Y slot.
            E2.ValueChangedY += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The first argument is false while E2 reports a drag in progress and true
                    // otherwise.
                    SolutionManager.Instance.SetValue(!E2.InDragging, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E2.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E2's second field. It compares DragBeginValueY with ValueY as floats.
            E2.MouseUpY += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E2.DragBeginValueY != (float)E2.ValueY)
                {
                    // Only the Y slot is taken from DragBeginValueY. This call puts back the value
                    // from before the drag, with false.
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.DragBeginValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    // Writes the released Y together with the current X and Z, with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E2.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Handles E2's third field. The flags false, false, true go with the Z slot.
            E2.ValueChangedZ += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Every component is multiplied by Range. With Range 0, every stored component
                    // becomes 0 whatever the fields show.
                    SolutionManager.Instance.SetValue(!E2.InDragging, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E2.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E2's third field. Nothing happens if the value did not change at float
            // precision.
            E2.MouseUpZ += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E2.DragBeginValueZ != (float)E2.ValueZ)
                {
                    // Rolls back only Z to DragBeginValueZ, with false.
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.DragBeginValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    // Writes the final Z with true, so the drag on E2 ends in one true write.
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Range", new Fenvarex.Math.Vector3((float)E2.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E2.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E2.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Third row, at +55. It edits "Translate_Acceleration_Initial" and has the same X, Y,
            // Z captions as the first row.
            Fenvarex.Control.VectorEdit E3 = new Fenvarex.Control.VectorEdit { Parent = parent, Name = "Data_Acceleration", Top = container.Top + 55, Left = container.Section + 5, Width = container.Width - 10, Height = 20, TextX = "X", TextY = "Y", TextZ = "Z" };
            // Container key "Data_Acceleration". It differs from the key used in SetValue below.
            container.Insert("Data_Acceleration", Fenvarex.Control.RollupInspectorItemType.VectorEdit, E3);
            // Writes the acceleration vector whenever E3's X changes, skipped only while the
            // refresh flag is set.
            E3.ValueChangedX += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Scales every component by Range. Example: X 3, Y −1, Z 0 with Range 10 gives
                    // (30, −10, 0).
                    SolutionManager.Instance.SetValue(!E3.InDragging, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E3.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Ends an X drag on E3. This handler must keep writing the start value before the
            // final one; the two calls' order is what leaves the true write last.
            E3.MouseUpX += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E3.DragBeginValueX != (float)E3.ValueX)
                {
                    // Rollback write: X comes from DragBeginValueX, Y and Z from the current
                    // fields, and the first argument is false.
                    SolutionManager.Instance.SetValue(false, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.DragBeginValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // Final write with true and the released X.
                    SolutionManager.Instance.SetValue(true, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E3.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // E3's Y field, with the same write, validate reset and repaint steps as its X field.
            E3.ValueChangedY += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The flags false, true, false tag this write as a Y-axis change.
                    SolutionManager.Instance.SetValue(!E3.InDragging, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E3.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Mouse-up for E3's Y field. The float comparison keeps simple clicks from writing.
            E3.MouseUpY += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E3.DragBeginValueY != (float)E3.ValueY)
                {
                    // Restores the pre-drag Y, scaled by Range, and passes false.
                    SolutionManager.Instance.SetValue(false, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.DragBeginValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    // Commits the released Y with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E3.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // E3's Z field. It is the last of the three axes for the acceleration vector.
            E3.ValueChangedZ += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Flags false, false, true. The vector is rebuilt from all three fields.
                    SolutionManager.Instance.SetValue(!E3.InDragging, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E3.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E3's Z field.
            E3.MouseUpZ += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E3.DragBeginValueZ != (float)E3.ValueZ)
                {
                    // Only the Z slot uses DragBeginValueZ in this false-flagged rollback.
                    SolutionManager.Instance.SetValue(false, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.DragBeginValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    // The closing true write for a Z drag on E3.
                    SolutionManager.Instance.SetValue(true, "Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)E3.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E3.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E3.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Fourth row, at +80. Like the second row it is created with Enabled false and with
            // the captions "-X", "+X", "-X". It edits "Translate_Acceleration_Range".
            Fenvarex.Control.VectorEdit E4 = new Fenvarex.Control.VectorEdit { Parent = parent, Name = "Data_AccelerationRange", Top = container.Top + 80, Left = container.Section + 5, Width = container.Width - 10, Height = 20, TextX = "-X", TextY = "+X", TextZ = "-X", Enabled = false };
            // Registered under "Data_AccelerationRange".
            container.Insert("Data_AccelerationRange", Fenvarex.Control.RollupInspectorItemType.VectorEdit, E4);
            // Handles changes to E4's first field and writes the full range vector.
            E4.ValueChangedX += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example: fields (1, 1, 1) with Range 3 give (3, 3, 3), tagged with true,
                    // false, false.
                    SolutionManager.Instance.SetValue(!E4.InDragging, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E4.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E4's first field. It writes only when the start and end values differ.
            E4.MouseUpX += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E4.DragBeginValueX != (float)E4.ValueX)
                {
                    // Rollback to DragBeginValueX with false. The Y and Z slots are current
                    // values.
                    SolutionManager.Instance.SetValue(false, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.DragBeginValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // The final write with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E4.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Handles E4's second field.
            E4.ValueChangedY += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The flags false, true, false mark the Y slot; the first argument follows
                    // !E4.InDragging.
                    SolutionManager.Instance.SetValue(!E4.InDragging, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E4.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E4's second field.
            E4.MouseUpY += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E4.DragBeginValueY != (float)E4.ValueY)
                {
                    // The Y slot is restored from DragBeginValueY, with false.
                    SolutionManager.Instance.SetValue(false, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.DragBeginValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    // Commits the released Y with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E4.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Handles E4's third field.
            E4.ValueChangedZ += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The flags false, false, true mark the Z slot.
                    SolutionManager.Instance.SetValue(!E4.InDragging, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E4.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E4's third field.
            E4.MouseUpZ += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E4.DragBeginValueZ != (float)E4.ValueZ)
                {
                    // Only Z is rolled back to DragBeginValueZ, with false.
                    SolutionManager.Instance.SetValue(false, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.DragBeginValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    // The closing true write for a drag on E4.
                    SolutionManager.Instance.SetValue(true, "Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)E4.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E4.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E4.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Fifth and last vector row, at +105. It edits "Translate_Gravity_Value" with X, Y and
            // Z captions.
            Fenvarex.Control.VectorEdit E5 = new Fenvarex.Control.VectorEdit { Parent = parent, Name = "Data_Gravity", Top = container.Top + 105, Left = container.Section + 5, Width = container.Width - 10, Height = 20, TextX = "X", TextY = "Y", TextZ = "Z" };
            // Container key "Data_Gravity".
            container.Insert("Data_Gravity", Fenvarex.Control.RollupInspectorItemType.VectorEdit, E5);
            // Writes the gravity vector when X changes. Its first argument is false during a drag.
            E5.ValueChangedX += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Scaled by Range like every other vector here. Fields (0, −9.8, 0) with Range
                    // 1 are stored unchanged.
                    SolutionManager.Instance.SetValue(!E5.InDragging, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E5.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E5's X field. The gravity vector gets the same rollback-then-commit pair
            // as the other vectors.
            E5.MouseUpX += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E5.DragBeginValueX != (float)E5.ValueX)
                {
                    // Writes with X back at its drag start value and false.
                    SolutionManager.Instance.SetValue(false, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.DragBeginValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // Writes the released X with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    E5.ValueValidateX = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // E5's Y field.
            E5.ValueChangedY += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Flags false, true, false. With Range 2 and Y −5, the stored Y is −10.
                    SolutionManager.Instance.SetValue(!E5.InDragging, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E5.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E5's Y field.
            E5.MouseUpY += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E5.DragBeginValueY != (float)E5.ValueY)
                {
                    // Rollback of only the Y slot, with false.
                    SolutionManager.Instance.SetValue(false, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.DragBeginValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    // Final Y write with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    E5.ValueValidateY = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // E5's Z field.
            E5.ValueChangedZ += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Flags false, false, true, with the vector rebuilt from the live fields.
                    SolutionManager.Instance.SetValue(!E5.InDragging, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E5.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release of E5's Z field.
            E5.MouseUpZ += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E5.DragBeginValueZ != (float)E5.ValueZ)
                {
                    // Rollback of only the Z slot to DragBeginValueZ, with false.
                    SolutionManager.Instance.SetValue(false, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.DragBeginValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    // Final Z write with true. This is the last vector handler in the method.
                    SolutionManager.Instance.SetValue(true, "Translate_Gravity_Value", new Fenvarex.Math.Vector3((float)E5.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range, (float)E5.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    E5.ValueValidateZ = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // First single-number row, at +130. Caption and Name are the same string. The pair
            // (0.0, 10.0) is passed as Validators, and SingleDrag is set. No clamping happens in
            // the handlers, so whatever limit applies comes from NumberEdit itself.
            Fenvarex.Control.NumberEdit E6 = new Fenvarex.Control.NumberEdit { Parent = parent, Name = "Data_Deceleration", Top = container.Top + 130, Left = container.Section + 5, Width = container.Width - 10, Height = 20, Caption = "Data_Deceleration", SingleDrag = true, Validators = new System.Collections.Generic.KeyValuePair<double, double>(0.0, 10.0) };
            // Registered as a NumberEdit item under "Data_Deceleration"; its writes go to
            // "Translate_Deceleration_Value".
            container.Insert("Data_Deceleration", Fenvarex.Control.RollupInspectorItemType.NumberEdit, E6);
            // Uses the same write, validate reset and repaint steps as the vector rows, but with a
            // single value.
            E6.ValueChanged += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The value is cast to float and is not multiplied by Range. A field showing
                    // 2.5 stores 2.5 whatever Range is. This SetValue call takes no axis flags.
                    SolutionManager.Instance.SetValue(!E6.InDragging, "Translate_Deceleration_Value", (float)E6.Value);
                    E6.ValueValidate = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release handler for the deceleration field. It pairs a rollback with a final write.
            E6.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                // Skipped when the start and end values are equal once cast to float.
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E6.DragBeginValue != (float)E6.Value)
                {
                    // Writes DragBeginValue with false first.
                    SolutionManager.Instance.SetValue(false, "Translate_Deceleration_Value", (float)E6.DragBeginValue);
                    // Then writes the released value with true. Example: a drag from 1 to 4 writes
                    // 1 with false, then 4 with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Deceleration_Value", (float)E6.Value);
                    E6.ValueValidate = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Row at +155. Unlike the other number rows it sets no Validators, so only
            // NumberEdit's own defaults apply to it.
            Fenvarex.Control.NumberEdit E7 = new Fenvarex.Control.NumberEdit { Parent = parent, Name = "Data_Noise_StartRate", Top = container.Top + 155, Left = container.Section + 5, Width = container.Width - 10, Height = 20, Caption = "Data_Noise_StartRate", SingleDrag = true };
            // Container key "Data_Noise_StartRate". It is paired with the SetValue key
            // "Translate_Noise_StartRate".
            container.Insert("Data_Noise_StartRate", Fenvarex.Control.RollupInspectorItemType.NumberEdit, E7);
            // Writes the start-rate value whenever it changes outside a refresh.
            E7.ValueChanged += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // A float cast with no Range scaling. The first argument is false while E7 is
                    // dragging.
                    SolutionManager.Instance.SetValue(!E7.InDragging, "Translate_Noise_StartRate", (float)E7.Value);
                    E7.ValueValidate = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release handler for the start-rate field.
            E7.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E7.DragBeginValue != (float)E7.Value)
                {
                    // Rolls back to the drag start value with false before the true write below.
                    SolutionManager.Instance.SetValue(false, "Translate_Noise_StartRate", (float)E7.DragBeginValue);
                    // Commits the released value with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Noise_StartRate", (float)E7.Value);
                    E7.ValueValidate = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Row at +180, with the pair (0.0, 10.0) as Validators like the deceleration row.
            Fenvarex.Control.NumberEdit E8 = new Fenvarex.Control.NumberEdit { Parent = parent, Name = "Data_Noise_Scale", Top = container.Top + 180, Left = container.Section + 5, Width = container.Width - 10, Height = 20, Caption = "Data_Noise_Scale", SingleDrag = true, Validators = new System.Collections.Generic.KeyValuePair<double, double>(0.0, 10.0) };
            // Container key "Data_Noise_Scale"; its writes go to "Translate_Noise_Scale".
            container.Insert("Data_Noise_Scale", Fenvarex.Control.RollupInspectorItemType.NumberEdit, E8);
            // Writes the noise scale on change, unless the refresh flag is set.
            E8.ValueChanged += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stored as a plain float. A value of 10 is written as 10.0f.
                    SolutionManager.Instance.SetValue(!E8.InDragging, "Translate_Noise_Scale", (float)E8.Value);
                    E8.ValueValidate = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release handler for the noise-scale field.
            E8.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E8.DragBeginValue != (float)E8.Value)
                {
                    // Writes the pre-drag value with false.
                    SolutionManager.Instance.SetValue(false, "Translate_Noise_Scale", (float)E8.DragBeginValue);
                    // Writes the released value with true.
                    SolutionManager.Instance.SetValue(true, "Translate_Noise_Scale", (float)E8.Value);
                    E8.ValueValidate = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Last row, at +205. Its Validators pair is (0.0, 1.0), narrower than the (0.0, 10.0)
            // used for deceleration and scale.
            Fenvarex.Control.NumberEdit E9 = new Fenvarex.Control.NumberEdit { Parent = parent, Name = "Data_Noise_Frequency", Top = container.Top + 205, Left = container.Section + 5, Width = container.Width - 10, Height = 20, Caption = "Data_Noise_Frequency", SingleDrag = true, Validators = new System.Collections.Generic.KeyValuePair<double, double>(0.0, 1.0) };
            // Container key "Data_Noise_Frequency"; its writes go to "Translate_Noise_Frequency".
            container.Insert("Data_Noise_Frequency", Fenvarex.Control.RollupInspectorItemType.NumberEdit, E9);
            // Writes the frequency on change, unless the refresh flag is set.
            E9.ValueChanged += delegate(object sender, EventArgs e)
            {
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Float cast without Range. A field value of 0.25 is stored as 0.25f.
                    SolutionManager.Instance.SetValue(!E9.InDragging, "Translate_Noise_Frequency", (float)E9.Value);
                    E9.ValueValidate = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
            // Release handler for the frequency field, the last handler the method attaches.
            E9.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                // Compares the drag start and end values at float precision. If they are equal, no
                // write or repaint happens.
                if (!Fenvarex.BM.IdeCore.ApplicationManager.Instance.InRefreshInspectorContainer && (float)E9.DragBeginValue != (float)E9.Value)
                {
                    // The false-flagged write of the value from before the drag.
                    SolutionManager.Instance.SetValue(false, "Translate_Noise_Frequency", (float)E9.DragBeginValue);
                    // The true-flagged write of the released value. It comes after the rollback,
                    // as in every other mouse-up handler here.
                    SolutionManager.Instance.SetValue(true, "Translate_Noise_Frequency", (float)E9.Value);
                    // Resets the frequency field's validate state only after both writes.
                    E9.ValueValidate = Fenvarex.Control.ValueValidateType.None;
                    Fenvarex.BM.IdeCore.RepaintDetail rp1 = new Fenvarex.BM.IdeCore.RepaintDetail() { SceneView = true };
                    // Repaints the scene view after both writes.
                    ApplicationManager.Instance.Repaint(rp1);
                }
            };
        }
    }
}

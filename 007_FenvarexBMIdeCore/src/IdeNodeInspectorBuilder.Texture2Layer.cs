/*
 * Event handlers that copy edits from inspector controls into named solution values for texture
 * layer 1 scale speed and acceleration and for texture layer 2 settings. Each handler class holds
 * one control reference and subscribes nothing itself; its methods read the control, call
 * SolutionManager.Instance.SetValue under a fixed key, mark the control's value as validated, and
 * ask ApplicationManager for a scene-view-only repaint. Vector editors write on every change and
 * write twice more when a drag ends: the drag-start value, then the final value. Combo box
 * handlers turn the selected index into an enum value, and the animation type handler also enables
 * or disables dependent controls on its parent panel. Every handler does nothing while
 * ApplicationManager reports InRefreshInspectorContainer.
 */
using System;
using System.Windows.Forms;

using Fenvarex.BM.Enums;
using Fenvarex.Control;

namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        private sealed partial class Texture1ScaleSpeedInitialHandlers
        {
            /// <summary>
            /// Runs when a drag on the Y field ends. It writes only when the Y value actually
            /// moved, so a click without movement leaves the solution and the view untouched.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                // Both sides are cast to float before comparing, so a drag that starts at 2.5 and
                // ends at 2.5 writes nothing, and values that round to the same float also count
                // as unchanged.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // The drag-start Y is written first with the leading argument false, while X
                    // and Z keep their current values; for a drag from 1 to 4 this writes (x, 1,
                    // z).
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
                    // The final value follows with the leading argument true, so the last write of
                    // the pair carries the end result, (x, 4, z) in the example. Reversing these
                    // two calls would leave the start value as the last one written.
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
                    // Only the Y field is marked validated, matching the single axis flagged true
                    // in the SetValue calls above.
                    c.ValueValidateY = ValueValidateType.Validate;
                    // A fresh RepaintDetail with only SceneView set limits the repaint request to
                    // the scene view.
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Runs on every Z change, including each step of a drag. The whole vector is sent, not
            /// just Z.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The leading argument is the negation of InDragging, so intermediate drag
                    // steps go out as false and a typed or non-drag change goes out as true; the
                    // trailing flags mark Z as the edited axis.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z counterpart of the Y drag-end handler: skips when the float values match,
            /// otherwise writes start then final.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // Only the Z component is replaced by DragBeginValueZ; X and Y are the current
                    // values, which the drag did not change.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Handlers for the "Texture1_Scale_Speed_Range" vector. Each axis has a change handler and
        /// a drag-end handler, and the three pairs differ only in which component and which flag
        /// they use.
        /// </summary>
        private sealed class Texture1ScaleSpeedRangeHandlers
        {
            /// <summary>
            /// The VectorEdit these handlers read from. It must be assigned before any handler
            /// runs, since every method dereferences it without a null check.
            /// </summary>
            public VectorEdit edit;

            /// <summary>
            /// Writes the full current vector whenever X changes, unless the inspector is
            /// refreshing.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                // While InRefreshInspectorContainer is true, changes raised on the control write
                // nothing, mark nothing validated and request no repaint.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The trailing (true, false, false) flags X as the edited component; the
                    // leading argument is true only when the control is not dragging.
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes an X drag. If DragBeginValueX was 0 and ValueX is now 3, this writes (0, y,
            /// z) flagged false and then (3, y, z) flagged true.
            /// </summary>
            public void OnValueXDragEnd(object sender, MouseEventArgs e)
            {
                // The early float comparison keeps an unmoved drag from producing a redundant pair
                // of writes and a repaint.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueX != (float)edit.ValueX)
                {
                    // Writing the start value first, with the leading argument false, precedes the
                    // final write so the last value the solution receives is the one the drag
                    // ended on.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.DragBeginValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y change handler; identical to the X version except that it marks Y and sets
            /// ValueValidateY.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y drag end for the range vector; nothing happens when DragBeginValueY equals ValueY
            /// after the float cast.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueY != (float)edit.ValueY)
                {
                    // The vector sent here mixes the current X and Z with the drag-start Y.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.DragBeginValueY, (float)edit.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z change handler; during a drag each intermediate value is still written, but with
            /// the leading argument false.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z drag end for the range vector, following the same start-then-final order as the
            /// other axes.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueZ != (float)edit.ValueZ)
                {
                    // Only Z is taken from DragBeginValueZ; the trailing flags (false, false,
                    // true) name Z as the edited axis.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Speed_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Handlers for the "Texture1_Scale_Acceleration_Initial" vector, following the same
        /// per-axis change and drag-end pattern as the range handlers above.
        /// </summary>
        private sealed class Texture1ScaleAccelerationInitialHandlers
        {
            /// <summary>
            /// Target VectorEdit; a null reference here throws on the first event, because every
            /// handler reads it directly.
            /// </summary>
            public VectorEdit edit;

            /// <summary>
            /// X changes write the whole vector; the other two components are re-sent unchanged.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// After an X drag, the start and final vectors are written in that order, and only
            /// when X moved.
            /// </summary>
            public void OnValueXDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueX != (float)edit.ValueX)
                {
                    // Passing false for the drag-start write, then true for the final one, makes
                    // the true write the last of the pair.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.DragBeginValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y change handler for the acceleration start value, with the middle flag set.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y drag end; a drag from 0.5 to 0.5 is treated as no change and produces no writes or
            /// repaint.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueY != (float)edit.ValueY)
                {
                    // Drag-start Y combined with the current X and Z.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.DragBeginValueY, (float)edit.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z change handler; the leading argument follows InDragging, so it is false for every
            /// step of an active drag.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z drag end for the acceleration start value.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueZ != (float)edit.ValueZ)
                {
                    // Writes the vector as it was before the drag on Z began, before the final
                    // value on the next line.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Handlers for the "Texture1_Scale_Acceleration_Range" vector, with the same structure as
        /// the other VectorEdit handler classes.
        /// </summary>
        private sealed class Texture1ScaleAccelerationRangeHandlers
        {
            /// <summary>
            /// VectorEdit read by all six handlers below; it has to be set before events are wired.
            /// </summary>
            public VectorEdit edit;

            /// <summary>
            /// X change: current vector written, X flagged, X marked validated, scene view repaint
            /// requested.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// X drag end for the acceleration range. Equal start and end values skip the whole
            /// block.
            /// </summary>
            public void OnValueXDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueX != (float)edit.ValueX)
                {
                    // Start value written with the leading argument false so the following write
                    // with true carries the final state.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.DragBeginValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y change handler for the acceleration range.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y drag end for the acceleration range; the comparison uses the float-cast start and
            /// current Y.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueY != (float)edit.ValueY)
                {
                    // Vector holding the drag-start Y and the current X and Z.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.DragBeginValueY, (float)edit.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z change handler for the acceleration range; intermediate drag values are sent with
            /// false.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z drag end for the acceleration range.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueZ != (float)edit.ValueZ)
                {
                    // Drag-start Z first, so the final Z written on the next line is the last
                    // value for this key.
                    SolutionManager.Instance.SetValue(false, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Texture1_Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Writes the layer 2 picture name from a resource select box. Text edits have no drag
        /// phase, so every change is written once with the leading argument true.
        /// </summary>
        private sealed class TextureLayer2PictureNameHandlers
        {
            /// <summary>
            /// Resource select box whose Text is the stored value; must be assigned before
            /// OnTextChanged fires.
            /// </summary>
            public InspectorViewResourceSelectBox selectBox;

            /// <summary>
            /// Runs on each text change. The text is written as is, so an empty selection is stored
            /// as an empty string without any check here.
            /// </summary>
            public void OnTextChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // This call uses the three-argument SetValue with the text boxed to object,
                    // without the per-axis flags the vector handlers pass.
                    SolutionManager.Instance.SetValue(true, "Texture_Layer2_PictureName", (object)selectBox.Text);
                    selectBox.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Writes the layer 2 texture address type from a combo box selection.
        /// </summary>
        private sealed class TextureLayer2AddressTypeHandlers
        {
            /// <summary>
            /// Combo box whose selected index is mapped to a TextureAddressType value.
            /// </summary>
            public Fenvarex.Control.ComboBox comboBox;

            public void OnSelectedIndexChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The selected index is first converted by TypeConstIndexFromSelectedIndex and
                    // only then cast to the enum, so the list order and the enum order need not
                    // match; the enum is boxed before the call.
                    SolutionManager.Instance.SetValue(true, "Texture_Layer2_TextureAddressType", (object)(TextureAddressType)comboBox.TypeConstIndexFromSelectedIndex());
                    comboBox.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Writes the layer 2 texture filter type from a combo box selection.
        /// </summary>
        private sealed class TextureLayer2FilterTypeHandlers
        {
            public Fenvarex.Control.ComboBox comboBox;

            public void OnSelectedIndexChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Same index-to-enum path as the address type, here yielding a
                    // TextureFilterType.
                    SolutionManager.Instance.SetValue(true, "Texture_Layer2_TextureFilterType", (object)(TextureFilterType)comboBox.TypeConstIndexFromSelectedIndex());
                    comboBox.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Handlers for the "Texture2_PivotPoint_Value_Initial" vector, with the same per-axis
        /// change and drag-end structure as the layer 1 vector handlers.
        /// </summary>
        private sealed class Texture2PivotPointInitialHandlers
        {
            /// <summary>
            /// VectorEdit holding the pivot point; every handler reads all three of its components.
            /// </summary>
            public VectorEdit edit;

            /// <summary>
            /// X change for the pivot: writes the whole vector with X flagged.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // During a drag InDragging is true, so these writes carry false until the
                    // drag-end handler sends the final value with true.
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// X drag end for the pivot; skipped when DragBeginValueX and ValueX are equal as
            /// floats.
            /// </summary>
            public void OnValueXDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueX != (float)edit.ValueX)
                {
                    // For a drag of X from -1 to 2 this writes (-1, y, z), then the next line
                    // writes (2, y, z).
                    SolutionManager.Instance.SetValue(false, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.DragBeginValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y change for the pivot, flagging the middle component.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y drag end for the pivot, writing start then final when Y moved.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueY != (float)edit.ValueY)
                {
                    SolutionManager.Instance.SetValue(false, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.DragBeginValueY, (float)edit.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z change for the pivot, flagging the last component.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z drag end for the pivot; both writes flag Z only.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueZ != (float)edit.ValueZ)
                {
                    SolutionManager.Instance.SetValue(false, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Texture2_PivotPoint_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Writes the layer 2 mapping type from a combo box selection.
        /// </summary>
        private sealed class Texture2MappingTypeHandlers
        {
            public Fenvarex.Control.ComboBox comboBox;

            public void OnSelectedIndexChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Converted through TypeConstIndexFromSelectedIndex and cast to
                    // TextureMappingType before being boxed and written.
                    SolutionManager.Instance.SetValue(true, "Texture2_MappingType", (object)(TextureMappingType)comboBox.TypeConstIndexFromSelectedIndex());
                    comboBox.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Writes the layer 2 animation type and enables or disables the animation controls on the
        /// parent panel so they match the chosen type.
        /// </summary>
        private sealed class TextureLayer2AnimationTypeHandlers
        {
            /// <summary>
            /// Combo box whose mapped selection is both written to the solution and read by
            /// ApplyTypeFilter.
            /// </summary>
            public Fenvarex.Control.ComboBox comboBox;
            /// <summary>
            /// Delegate that performs the enable/disable pass. Every method below except
            /// ApplyTypeFilter calls it, so it must be assigned first or those calls throw a
            /// NullReferenceException.
            /// </summary>
            public Action<RollupControlGridPanel> type_filter;

            /// <summary>
            /// Sets the enabled state of eight controls, looked up by name on the given panel, from
            /// the combo box's current selection, then invalidates the panel.
            /// </summary>
            public void ApplyTypeFilter(RollupControlGridPanel panel)
            {
                // The selection goes through TypeConstIndexFromSelectedIndex before the enum cast,
                // the same conversion used when the value is written.
                switch ((TextureAnimationType)comboBox.TypeConstIndexFromSelectedIndex())
                {
                    // Crop enables the timing, reverse, random, crop animation type and crop unit
                    // time controls, and disables only the pattern control.
                    case TextureAnimationType.Crop:
                        panel.SetControlEnabled("Texture2_Animation_TimeScale", true);
                        panel.SetControlEnabled("Texture2_Animation_StartTime_Range", true);
                        panel.SetControlEnabled("Texture2_Animation_ReverseX_SwitchStateType", true);
                        panel.SetControlEnabled("Texture2_Animation_ReverseY_SwitchStateType", true);
                        panel.SetControlEnabled("Texture_Layer2_CropRandom", true);
                        panel.SetControlEnabled("Texture_Layer2_TextureCropAnimationType", true);
                        panel.SetControlEnabled("Texture2_Animation_Crop_UnitTime", true);
                        panel.SetControlEnabled("Texture_Layer2_Pattern", false);
                        break;
                    // Pattern enables the same timing, reverse and random controls but swaps the
                    // crop-specific pair off and the pattern control on.
                    case TextureAnimationType.Pattern:
                        panel.SetControlEnabled("Texture2_Animation_TimeScale", true);
                        panel.SetControlEnabled("Texture2_Animation_StartTime_Range", true);
                        panel.SetControlEnabled("Texture2_Animation_ReverseX_SwitchStateType", true);
                        panel.SetControlEnabled("Texture2_Animation_ReverseY_SwitchStateType", true);
                        panel.SetControlEnabled("Texture_Layer2_CropRandom", true);
                        panel.SetControlEnabled("Texture_Layer2_TextureCropAnimationType", false);
                        panel.SetControlEnabled("Texture2_Animation_Crop_UnitTime", false);
                        panel.SetControlEnabled("Texture_Layer2_Pattern", true);
                        break;
                    // Nothing, Scroll, Projection and Transform turn every listed field off. None of
                    // these eight controls applies to them.
                    case TextureAnimationType.Nothing:
                        panel.SetControlEnabled("Texture2_Animation_TimeScale", false);
                        panel.SetControlEnabled("Texture2_Animation_StartTime_Range", false);
                        panel.SetControlEnabled("Texture2_Animation_ReverseX_SwitchStateType", false);
                        panel.SetControlEnabled("Texture2_Animation_ReverseY_SwitchStateType", false);
                        panel.SetControlEnabled("Texture_Layer2_CropRandom", false);
                        panel.SetControlEnabled("Texture_Layer2_TextureCropAnimationType", false);
                        panel.SetControlEnabled("Texture2_Animation_Crop_UnitTime", false);
                        panel.SetControlEnabled("Texture_Layer2_Pattern", false);
                        break;
                    case TextureAnimationType.Scroll:
                        panel.SetControlEnabled("Texture2_Animation_TimeScale", false);
                        panel.SetControlEnabled("Texture2_Animation_StartTime_Range", false);
                        panel.SetControlEnabled("Texture2_Animation_ReverseX_SwitchStateType", false);
                        panel.SetControlEnabled("Texture2_Animation_ReverseY_SwitchStateType", false);
                        panel.SetControlEnabled("Texture_Layer2_CropRandom", false);
                        panel.SetControlEnabled("Texture_Layer2_TextureCropAnimationType", false);
                        panel.SetControlEnabled("Texture2_Animation_Crop_UnitTime", false);
                        panel.SetControlEnabled("Texture_Layer2_Pattern", false);
                        break;
                    case TextureAnimationType.Projection:
                        panel.SetControlEnabled("Texture2_Animation_TimeScale", false);
                        panel.SetControlEnabled("Texture2_Animation_StartTime_Range", false);
                        panel.SetControlEnabled("Texture2_Animation_ReverseX_SwitchStateType", false);
                        panel.SetControlEnabled("Texture2_Animation_ReverseY_SwitchStateType", false);
                        panel.SetControlEnabled("Texture_Layer2_CropRandom", false);
                        panel.SetControlEnabled("Texture_Layer2_TextureCropAnimationType", false);
                        panel.SetControlEnabled("Texture2_Animation_Crop_UnitTime", false);
                        panel.SetControlEnabled("Texture_Layer2_Pattern", false);
                        break;
                    case TextureAnimationType.Transform:
                        panel.SetControlEnabled("Texture2_Animation_TimeScale", false);
                        panel.SetControlEnabled("Texture2_Animation_StartTime_Range", false);
                        panel.SetControlEnabled("Texture2_Animation_ReverseX_SwitchStateType", false);
                        panel.SetControlEnabled("Texture2_Animation_ReverseY_SwitchStateType", false);
                        panel.SetControlEnabled("Texture_Layer2_CropRandom", false);
                        panel.SetControlEnabled("Texture_Layer2_TextureCropAnimationType", false);
                        panel.SetControlEnabled("Texture2_Animation_Crop_UnitTime", false);
                        panel.SetControlEnabled("Texture_Layer2_Pattern", false);
                        break;
                    // Any value not named above, including one produced by an unexpected index,
                    // enables all eight controls.
                    default:
                        panel.SetControlEnabled("Texture2_Animation_TimeScale", true);
                        panel.SetControlEnabled("Texture2_Animation_StartTime_Range", true);
                        panel.SetControlEnabled("Texture2_Animation_ReverseX_SwitchStateType", true);
                        panel.SetControlEnabled("Texture2_Animation_ReverseY_SwitchStateType", true);
                        panel.SetControlEnabled("Texture_Layer2_CropRandom", true);
                        panel.SetControlEnabled("Texture_Layer2_TextureCropAnimationType", true);
                        panel.SetControlEnabled("Texture2_Animation_Crop_UnitTime", true);
                        panel.SetControlEnabled("Texture_Layer2_Pattern", true);
                        break;
                }
                // Invalidate runs after every branch so the panel redraws with the new enabled
                // states.
                panel.Invalidate();
            }

            /// <summary>
            /// Runs when the user picks a different animation type. The order is write, mark
            /// validated, filter, then repaint.
            /// </summary>
            public void OnSelectedIndexChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Boxed TextureAnimationType written with the leading argument true; there is
                    // no drag phase for a combo box.
                    SolutionManager.Instance.SetValue(true, "Texture_Layer2_TextureAnimationType", (object)(TextureAnimationType)comboBox.TypeConstIndexFromSelectedIndex());
                    comboBox.ValueValidate = ValueValidateType.Validate;
                    // The combo box's Parent is cast to RollupControlGridPanel, so the combo box
                    // must sit directly in such a panel or the cast throws an
                    // InvalidCastException.
                    type_filter((RollupControlGridPanel)comboBox.Parent);
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Runs the filter once against a newly built panel so the enabled states match the
            /// stored animation type from the start.
            /// </summary>
            public void ApplyTypeFilterOnCreate(RollupControlGridPanel panel)
            {
                type_filter(panel);
            }

            /// <summary>
            /// Runs the same filter again when the panel is updated, so the enabled states follow
            /// the current selection after a refresh.
            /// </summary>
            public void ApplyTypeFilterOnUpdate(RollupControlGridPanel panel)
            {
                type_filter(panel);
            }
        }

        private sealed partial class NumberEditHandlers
        {
            /// <summary>
            /// NumberEdit reference held by this handler class; it stays null until something
            /// assigns it.
            /// </summary>
            public NumberEdit c;
        }
    }
}

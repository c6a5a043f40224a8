/*
 * Event handlers for the blend and material section of the node inspector. Each one holds a single
 * inspector control and, when the user edits it, writes the control's value into SolutionManager
 * under a fixed property key, sets the control's ValueValidate to Validate, and asks
 * ApplicationManager for a scene repaint. While a number drag or a color popup is in progress,
 * values are written with the first SetValue flag off. A drag-end or color-commit handler then
 * writes the starting value unflagged, followed by the final value flagged. Two combo handlers
 * also enable or disable dependent rows of their RollupControlGridPanel through a type_filter
 * delegate, which runs on selection change, on panel build and on panel update.
 */
using Fenvarex.Control;
using Fenvarex.BM.Enums;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        private sealed partial class ColorVertexLeftBottomValueEvents
        {
            /// <summary>
            /// Commit handler for Color_VertexLeftBottom_Value, reading PopupBeginColor and Color
            /// from c. It first writes the begin color with the flag off, then the current color
            /// with the flag on. As a result, the single flagged write starts from the value the
            /// property held before the popup edit began. Swapping the two calls would leave the
            /// store holding the begin color.
            /// </summary>
            public void OnColorCommitted(object sender, System.EventArgs e)
            {
                // Returns without writing while ApplicationManager is refreshing the inspector
                // container. Control events raised by the refresh filling in loaded values are
                // therefore not sent back to SolutionManager as edits.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor beginColor = c.PopupBeginColor;
                DecimalColor color = c.Color;
                // Each DecimalColor channel is narrowed to float for ColorRGBA, so the stored
                // color carries float precision rather than decimal.
                SolutionManager.Instance.SetValue(false, "Color_VertexLeftBottom_Value", new ColorRGBA((float)beginColor.R, (float)beginColor.G, (float)beginColor.B, (float)beginColor.A));
                SolutionManager.Instance.SetValue(true, "Color_VertexLeftBottom_Value", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                c.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Handles live and committed edits of the Color_VertexLeftBottom_Range color.
        /// OnColorChanged keeps the property in step with every intermediate color without the
        /// flag. OnColorCommitted closes the edit with one flagged write. The handlers use only the
        /// control field, which must be set before either event can fire.
        /// </summary>
        private sealed class VertexLeftBottomRangeHandler
        {
            public CustomColorSelectButton control;

            public void OnColorChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor color = control.Color;
                // The flag is always false here, even for the last change before the popup closes.
                // Only OnColorCommitted produces a flagged write for this key.
                SolutionManager.Instance.SetValue(false, "Color_VertexLeftBottom_Range", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            public void OnColorCommitted(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor beginColor = control.PopupBeginColor;
                DecimalColor color = control.Color;
                // Example: a popup opened on (1,0,0,1) and closed on (0,0,1,1) first writes
                // (1,0,0,1) unflagged, then (0,0,1,1) flagged. The flagged step therefore goes
                // from red straight to blue, whatever intermediate colors OnColorChanged wrote.
                SolutionManager.Instance.SetValue(false, "Color_VertexLeftBottom_Range", new ColorRGBA((float)beginColor.R, (float)beginColor.G, (float)beginColor.B, (float)beginColor.A));
                SolutionManager.Instance.SetValue(true, "Color_VertexLeftBottom_Range", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// A checkbox toggle is one discrete change, so this handler writes
        /// Color_VertexLeftBottom_RandomChannelSync flagged at once. There is no begin/end pair as
        /// with drags and color popups.
        /// </summary>
        private sealed class VertexLeftBottomRandomChannelSyncHandler
        {
            public CheckBox control;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // Writes the new Checked state directly. A toggle that fires during an inspector
                // refresh is dropped by the guard above.
                SolutionManager.Instance.SetValue(true, "Color_VertexLeftBottom_RandomChannelSync", control.Checked);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Same live-then-commit pattern as the range handler, applied to
        /// Color_VertexRightBottom_Value.
        /// </summary>
        private sealed class VertexRightBottomValueHandler
        {
            public CustomColorSelectButton control;

            public void OnColorChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor color = control.Color;
                SolutionManager.Instance.SetValue(false, "Color_VertexRightBottom_Value", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            public void OnColorCommitted(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor beginColor = control.PopupBeginColor;
                DecimalColor color = control.Color;
                // Restores the begin color unflagged first, so the flagged write below ends the
                // edit from the pre-popup color.
                SolutionManager.Instance.SetValue(false, "Color_VertexRightBottom_Value", new ColorRGBA((float)beginColor.R, (float)beginColor.G, (float)beginColor.B, (float)beginColor.A));
                SolutionManager.Instance.SetValue(true, "Color_VertexRightBottom_Value", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Live and committed color writes for Color_VertexRightBottom_Range, following the same
        /// unflagged-then-flagged order as the other color handlers in this file.
        /// </summary>
        private sealed class VertexRightBottomRangeHandler
        {
            public CustomColorSelectButton control;

            public void OnColorChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor color = control.Color;
                SolutionManager.Instance.SetValue(false, "Color_VertexRightBottom_Range", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            public void OnColorCommitted(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor beginColor = control.PopupBeginColor;
                DecimalColor color = control.Color;
                SolutionManager.Instance.SetValue(false, "Color_VertexRightBottom_Range", new ColorRGBA((float)beginColor.R, (float)beginColor.G, (float)beginColor.B, (float)beginColor.A));
                SolutionManager.Instance.SetValue(true, "Color_VertexRightBottom_Range", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Writes Color_VertexRightBottom_RandomChannelSync flagged on each toggle outside an
        /// inspector refresh.
        /// </summary>
        private sealed class VertexRightBottomRandomChannelSyncHandler
        {
            public CheckBox control;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(true, "Color_VertexRightBottom_RandomChannelSync", control.Checked);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Writes Blend_Basic_BlendType whenever the combo selection changes.
        /// </summary>
        private sealed class BlendTypeHandler
        {
            public ComboBox control;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // The selected list position goes through TypeConstIndexFromSelectedIndex before
                // the cast to BlendType. The stored enum value therefore comes from that mapping,
                // not directly from the row the user picked.
                SolutionManager.Instance.SetValue(true, "Blend_Basic_BlendType", (BlendType)control.TypeConstIndexFromSelectedIndex());
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Stores the blend alpha type and keeps the panel rows that depend on it enabled or
        /// disabled to match. ApplyTypeFilter holds the enable rules. The three event methods reach
        /// the panel only through the type_filter delegate.
        /// </summary>
        private sealed class BlendAlphaTypeHandler
        {
            public ComboBox control;
            /// <summary>
            /// Invoked with the owning panel on selection change, panel build and panel update.
            /// None of those callers checks it for null, so it must be assigned before any of them
            /// run.
            /// </summary>
            public System.Action<RollupControlGridPanel> type_filter;

            /// <summary>
            /// Enables only the rows that the current alpha type uses. Constant keeps
            /// Blend_Basic_Alpha and greys out Blend_Basic_Curve and Blend_Basic_StartTimeRange.
            /// Curve does the reverse. Any other value enables all three rows.
            /// </summary>
            public void ApplyTypeFilter(RollupControlGridPanel panel)
            {
                // Reads the combo's current selection rather than the stored property, so it
                // reflects what the control shows at the moment it runs.
                switch ((BlendAlphaType)control.TypeConstIndexFromSelectedIndex())
                {
                    case BlendAlphaType.Constant:
                        panel.SetControlEnabled("Blend_Basic_Alpha", true);
                        panel.SetControlEnabled("Blend_Basic_Curve", false);
                        panel.SetControlEnabled("Blend_Basic_StartTimeRange", false);
                        break;
                    case BlendAlphaType.Curve:
                        panel.SetControlEnabled("Blend_Basic_Alpha", false);
                        panel.SetControlEnabled("Blend_Basic_Curve", true);
                        panel.SetControlEnabled("Blend_Basic_StartTimeRange", true);
                        break;
                    // Enables all three rows for a type that matches neither Constant nor Curve,
                    // so no row is left disabled by an earlier selection.
                    default:
                        panel.SetControlEnabled("Blend_Basic_Alpha", true);
                        panel.SetControlEnabled("Blend_Basic_Curve", true);
                        panel.SetControlEnabled("Blend_Basic_StartTimeRange", true);
                        break;
                }
                // Invalidate makes the panel redraw with the new enabled states.
                panel.Invalidate();
            }

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // The value is stored before type_filter runs. The filter reads the combo itself,
                // so the rows follow the selection even though they are updated second.
                SolutionManager.Instance.SetValue(true, "Blend_Basic_BlendAlphaType", (BlendAlphaType)control.TypeConstIndexFromSelectedIndex());
                control.ValueValidate = ValueValidateType.Validate;
                // Assumes the combo sits directly in a RollupControlGridPanel. Any other parent
                // raises InvalidCastException here, after SetValue has already stored the new
                // type.
                type_filter((RollupControlGridPanel)control.Parent);
                // Unlike the other handlers in this file, this one also repaints the timeline view
                // and forces it to rebuild.
                ApplicationManager.Instance.Repaint(new RepaintDetail
                {
                    SceneView = true,
                    TimelineView = true,
                    TimelineViewForceRebuild = true
                });
            }

            /// <summary>
            /// Has no refresh guard, so the enabled states are reapplied when the panel is built.
            /// They therefore match whatever selection the build loaded.
            /// </summary>
            public void OnPanelBuilt(RollupControlGridPanel panel)
            {
                type_filter(panel);
            }

            /// <summary>
            /// Reapplies the row states after a panel update, again without the refresh guard,
            /// because it writes no value.
            /// </summary>
            public void OnPanelUpdated(RollupControlGridPanel panel)
            {
                type_filter(panel);
            }
        }

        /// <summary>
        /// Writes Blend_Basic_Alpha from a number field that can be typed into or dragged.
        /// Intermediate drag steps are written unflagged, and OnDragEnd closes the drag with a
        /// begin/final pair.
        /// </summary>
        private sealed class BlendAlphaHandler
        {
            public NumberEdit control;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // !InDragging makes every step of a drag an unflagged write. A change made without
                // dragging is written flagged in a single call.
                SolutionManager.Instance.SetValue(!control.InDragging, "Blend_Basic_Alpha", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            /// <summary>
            /// Runs when the drag is released. It writes DragBeginValue unflagged and then the
            /// released Value flagged, so the flagged write spans the whole drag.
            /// </summary>
            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Skips the pair when the drag ends where it started. Both values are compared
                // after narrowing to float, so values equal as floats count as unchanged.
                if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)control.DragBeginValue == (float)control.Value)
                    return;

                SolutionManager.Instance.SetValue(false, "Blend_Basic_Alpha", (float)control.DragBeginValue);
                SolutionManager.Instance.SetValue(true, "Blend_Basic_Alpha", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Same drag handling as BlendAlphaHandler, applied to Blend_Basic_Range as a float.
        /// </summary>
        private sealed class BlendRangeHandler
        {
            public NumberEdit control;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!control.InDragging, "Blend_Basic_Range", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            /// <summary>
            /// Example: a drag from 1.0 to 2.5 writes 1.0 unflagged, then 2.5 flagged. A drag that
            /// returns to 1.0 writes nothing here.
            /// </summary>
            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)control.DragBeginValue == (float)control.Value)
                    return;

                SolutionManager.Instance.SetValue(false, "Blend_Basic_Range", (float)control.DragBeginValue);
                SolutionManager.Instance.SetValue(true, "Blend_Basic_Range", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Drag handling for Blend_Basic_StartTimeRange, which is stored as an int truncated from
        /// the field's value.
        /// </summary>
        private sealed class BlendStartTimeRangeHandler
        {
            public NumberEdit control;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // The (int) cast truncates toward zero, so 3.9 is stored as 3.
                SolutionManager.Instance.SetValue(!control.InDragging, "Blend_Basic_StartTimeRange", (int)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Both sides are compared as truncated ints. Example: a drag from 3.2 to 3.8
                // compares 3 with 3 and returns without a flagged write, since the stored value
                // never changed from 3.
                if (ApplicationManager.Instance.InRefreshInspectorContainer || (int)control.DragBeginValue == (int)control.Value)
                    return;

                SolutionManager.Instance.SetValue(false, "Blend_Basic_StartTimeRange", (int)control.DragBeginValue);
                SolutionManager.Instance.SetValue(true, "Blend_Basic_StartTimeRange", (int)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Writes Blend_Basic_AlphaTest flagged on each toggle outside a refresh.
        /// </summary>
        private sealed class AlphaTestHandler
        {
            public CheckBox control;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(true, "Blend_Basic_AlphaTest", control.Checked);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Stores Blend_Basic_AlphaTestType from the combo, mapped through
        /// TypeConstIndexFromSelectedIndex as with the other combo handlers.
        /// </summary>
        private sealed class AlphaTestTypeHandler
        {
            public ComboBox control;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(true, "Blend_Basic_AlphaTestType", (AlphaTestType)control.TypeConstIndexFromSelectedIndex());
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Float drag handling for Blend_Basic_AlphaRef, following the same live-write and drag-end
        /// pair as BlendAlphaHandler.
        /// </summary>
        private sealed class AlphaRefHandler
        {
            public NumberEdit control;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!control.InDragging, "Blend_Basic_AlphaRef", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)control.DragBeginValue == (float)control.Value)
                    return;

                SolutionManager.Instance.SetValue(false, "Blend_Basic_AlphaRef", (float)control.DragBeginValue);
                SolutionManager.Instance.SetValue(true, "Blend_Basic_AlphaRef", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Writes Material_DrawControl_Culling flagged on each toggle outside a refresh.
        /// </summary>
        private sealed class CullingHandler
        {
            public CheckBox control;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(true, "Material_DrawControl_Culling", control.Checked);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Writes Material_DrawControl_DepthWrite flagged on each toggle outside a refresh.
        /// </summary>
        private sealed class DepthWriteHandler
        {
            public CheckBox control;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(true, "Material_DrawControl_DepthWrite", control.Checked);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Stores Material_DrawControl_DepthTestType from the combo selection, mapped through
        /// TypeConstIndexFromSelectedIndex.
        /// </summary>
        private sealed class DepthTestTypeHandler
        {
            public ComboBox control;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(true, "Material_DrawControl_DepthTestType", (DepthTestType)control.TypeConstIndexFromSelectedIndex());
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Float drag handling for Material_DrawControl_FogEffect, following the same live-write
        /// and drag-end pair as the other number fields.
        /// </summary>
        private sealed class FogEffectHandler
        {
            public NumberEdit control;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!control.InDragging, "Material_DrawControl_FogEffect", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)control.DragBeginValue == (float)control.Value)
                    return;

                SolutionManager.Instance.SetValue(false, "Material_DrawControl_FogEffect", (float)control.DragBeginValue);
                SolutionManager.Instance.SetValue(true, "Material_DrawControl_FogEffect", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Writes Material_DrawControl_Lighting flagged on each toggle outside a refresh.
        /// </summary>
        private sealed class LightingHandler
        {
            public CheckBox control;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(true, "Material_DrawControl_Lighting", control.Checked);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Stores the texture draw type, rebuilds the effect, and enables the displacement-map
        /// midpoint row only when it applies. The enable rules are in ApplyTypeFilter and are
        /// reached through the type_filter delegate.
        /// </summary>
        private sealed class TextureDrawTypeHandler
        {
            public ComboBox control;
            public System.Action<RollupControlGridPanel> type_filter;

            public void ApplyTypeFilter(RollupControlGridPanel panel)
            {
                // Of the eight named draw types, only Distortion enables the midpoint row. Basic,
                // Add, Sub, Alpha, Reverse, Normalmapping and Offsetuv disable it.
                switch ((TextureDrawType)control.TypeConstIndexFromSelectedIndex())
                {
                    case TextureDrawType.Basic:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", false);
                        break;
                    case TextureDrawType.Add:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", false);
                        break;
                    case TextureDrawType.Sub:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", false);
                        break;
                    case TextureDrawType.Alpha:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", false);
                        break;
                    case TextureDrawType.Reverse:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", false);
                        break;
                    case TextureDrawType.Normalmapping:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", false);
                        break;
                    case TextureDrawType.Distortion:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", true);
                        break;
                    case TextureDrawType.Offsetuv:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", false);
                        break;
                    // A value that matches none of the listed cases leaves the midpoint row
                    // enabled.
                    default:
                        panel.SetControlEnabled("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", true);
                        break;
                }
                panel.Invalidate();
            }

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // The new type is stored before the rebuild below, so RebuildEffect works from the
                // updated value.
                SolutionManager.Instance.SetValue(true, "Texture_Basic_TextureDrawType", (TextureDrawType)control.TypeConstIndexFromSelectedIndex());
                control.ValueValidate = ValueValidateType.Validate;
                // Expects the combo's direct parent to be a RollupControlGridPanel, and throws
                // InvalidCastException otherwise. The type_filter delegate must also be assigned.
                type_filter((RollupControlGridPanel)control.Parent);
                // Rebuilds the effect, then updates the current frame, then repaints. With this
                // order, the repaint shows the frame evaluated with the rebuilt effect.
                ApplicationManager.Instance.RebuildEffect();
                PlayManager.Instance.UpdateCurrentFrame();
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            /// <summary>
            /// Runs type_filter without the refresh guard, so the midpoint row's state matches the
            /// selection loaded when the panel is built.
            /// </summary>
            public void OnPanelBuilt(RollupControlGridPanel panel)
            {
                type_filter(panel);
            }

            public void OnPanelUpdated(RollupControlGridPanel panel)
            {
                type_filter(panel);
            }
        }

        /// <summary>
        /// Float drag handling for Texture_Basic_SpecularFactor, following the same live-write and
        /// drag-end pair as the other number fields.
        /// </summary>
        private sealed class SpecularFactorHandler
        {
            public NumberEdit control;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!control.InDragging, "Texture_Basic_SpecularFactor", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer || (float)control.DragBeginValue == (float)control.Value)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture_Basic_SpecularFactor", (float)control.DragBeginValue);
                SolutionManager.Instance.SetValue(true, "Texture_Basic_SpecularFactor", (float)control.Value);
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Live and committed color writes for Texture_Basic_SpecularColor, using the same
        /// unflagged-then-flagged order as the vertex color handlers.
        /// </summary>
        private sealed class SpecularColorHandler
        {
            public CustomColorSelectButton control;

            public void OnColorChanged(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor color = control.Color;
                SolutionManager.Instance.SetValue(false, "Texture_Basic_SpecularColor", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }

            public void OnColorCommitted(object sender, System.EventArgs e)
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                DecimalColor beginColor = control.PopupBeginColor;
                DecimalColor color = control.Color;
                SolutionManager.Instance.SetValue(false, "Texture_Basic_SpecularColor", new ColorRGBA((float)beginColor.R, (float)beginColor.G, (float)beginColor.B, (float)beginColor.A));
                SolutionManager.Instance.SetValue(true, "Texture_Basic_SpecularColor", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));
                control.ValueValidate = ValueValidateType.Validate;
                ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
            }
        }

        /// <summary>
        /// Displacement-map midpoint (Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial),
        /// the row the draw type filter above enables for Distortion.
        /// </summary>
        private sealed partial class VectorEditHandler
        {
            public VectorEdit c;

            /// <summary>
            /// Each axis handler sends the full vector under one key. The three trailing flags mark
            /// which axis changed, here X. The other two components are taken from the current
            /// field values.
            /// </summary>
            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // As with the number fields, the first flag is off while dragging and on for a
                    // non-drag change.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Closes an X drag. It writes the vector with DragBeginValueX in place of X unflagged,
            /// then the current vector flagged. Example: Y 0.2 and Z 0, with X dragged from 0.5 to
            /// 0.8, writes (0.5,0.2,0) and then (0.8,0.2,0).
            /// </summary>
            public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Writes nothing when X, compared as float, ends where the drag began.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    SolutionManager.Instance.SetValue(false, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
            /// <summary>
            /// Same as the X handler, but marks Y as the changed axis.
            /// </summary>
            public void OnValueYChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Closes a Y drag. Only the Y component of the first write is swapped to
            /// DragBeginValueY, while X and Z keep their current values.
            /// </summary>
            public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    SolutionManager.Instance.SetValue(false, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
            /// <summary>
            /// Same as the X handler, but marks Z as the changed axis.
            /// </summary>
            public void OnValueZChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Closes a Z drag. It writes the vector with DragBeginValueZ unflagged, then the
            /// current vector flagged, and skips both writes when Z is unchanged as a float.
            /// </summary>
            public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    SolutionManager.Instance.SetValue(false, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }
    }
}

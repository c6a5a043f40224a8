/*
 * Builds inspector rows for a model's texture settings. Each builder reads a value by string id
 * through the manager argument, records any non-null value in panel.ButtonValue, creates an
 * editor, and adds a title label and the editor to the panel. Editor handlers do nothing while
 * ApplicationManager.Instance.InRefreshInspectorContainer is set; otherwise they write through
 * SolutionManager.Instance.SetValue under the same id and ask for a scene repaint. Layer builders
 * derive their ids from prefix and index, so one method serves many layers. The animation and
 * colour-scale builders keep a filter that enables dependent rows by id; it runs after those rows
 * exist and again on each selector change.
 */
#pragma warning disable 0168, 0219, 0414
namespace Fenvarex.BM.IdeCore
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Fenvarex.BM;
    using Fenvarex.Control;
    using Fenvarex.Util;
    using Fenvarex.BM.Enums;
    using Fenvarex.Math;

    public partial class IdeNodeInspectorBuilder
    {
        /// <summary>
        /// Builds the displacement-map midpoint row: a three-component editor with two-decimal
        /// precision, bound to a single fixed id.
        /// </summary>
        private void create_displacement_map_mid_value(RollupControlGridPanel panel, SolutionManager manager, SolutionManager.ModelObjectDetail detail)
        {
            // Each builder sets the gap itself instead of relying on the panel's current value, so
            // its rows are spaced by 12 no matter what was built into the panel before it.
            panel.PixelGap = 12;
            // grid is never assigned in this builder, so the single row below always puts its
            // title and editor straight onto the panel.
            RollupControlGrid grid = null;
            // sub_title starts null, so the title block below always makes a fresh "MidValue"
            // label for this row instead of reusing one.
            Label sub_title = null;
            #region control
            {
                object value = null;
                string id = "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial";
                // GetSolutionValue fills value through its out parameter using the fixed id. Reads
                // use the manager argument while every handler writes through
                // SolutionManager.Instance, and the id string is the only link between that read
                // and the later writes.
                manager.GetSolutionValue(id, out value);
                // t supplies the three components copied into the editor below. Each float is
                // converted to decimal for display, and every handler converts back with (float),
                // so a value goes float to decimal to float on each write.
                Vector3 t = (Vector3)value;
                // ButtonValue records the value found when the row was built, under the same id
                // the handlers write to, and only when the lookup returned something.
                if (value != null) panel.ButtonValue.Add(id, (Vector3)value);

                VectorEdit control = new VectorEdit();
                // The limit type is Undefined and no Minimum or Maximum is set. The pivot editor
                // further down uses the same speed, precision, digit and width settings but adds
                // explicit bounds on all three axes.
                control.VectorLimitType = VectorLimitType.Undefined;
                control.VectorSpeedType = ControlSpeedType._0_1;
                control.DecimalNumberPrecision = 2;
                // Seven digits and a width of 160 are shared with the pivot editor, so both vector
                // rows line up at the same size in the inspector.
                control.Digits = 7;
                control.Width = 160;
                control.ValueX = (decimal)t.X;
                control.ValueY = (decimal)t.Y;
                control.ValueZ = (decimal)t.Z;
                // All three axes start marked Valid, and each handler marks only its own axis
                // Valid again after it writes.
                control.ValueValidateX = ValueValidateType.Valid;
                control.ValueValidateY = ValueValidateType.Valid;
                control.ValueValidateZ = ValueValidateType.Valid;
                // Every axis handler rebuilds the whole vector from the control, so editing X also
                // writes the current Y and Z. Only the three trailing flags tell the X, Y and Z
                // handlers apart.
                control.ValueXChanged += (sender, e) =>
                {
                    // Writes are skipped while the inspector is refreshing itself, so that filling
                    // controls from stored values does not write those values back.
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The three trailing flags name the axis being edited: X here, then Y and
                        // Z in the handlers below. While dragging, the write uses false as its
                        // first argument; a typed edit uses true.
                        SolutionManager.Instance.SetValue(!control.InDragging, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), true, false, false);
                        control.ValueValidateX = ValueValidateType.Valid;
                        // Only the scene view is asked to repaint here; the timeline flags stay
                        // unset, unlike the colour-type selector further down, which also forces a
                        // timeline rebuild.
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                // At drag end, X is first set back to its drag-start value with false and then set
                // to the final value with true, so the recorded change spans the whole drag. If
                // the float values are equal, nothing is written.
                control.ValueXDragEnd += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)control.DragBeginValueX != (float)control.ValueX)
                    {
                        // Example: X is dragged from 1.00 to 1.50 while Y is 2 and Z is 3. During
                        // the drag, the change handler writes each step with false. Here (1.00, 2,
                        // 3) is written with false, then (1.50, 2, 3) with true, so the true write
                        // starts from the drag-start value. If the drag ends back on 1.00, the
                        // check above fails and neither call is made.
                        SolutionManager.Instance.SetValue(false, id, new Vector3((float)control.DragBeginValueX, (float)control.ValueY, (float)control.ValueZ), true, false, false);
                        SolutionManager.Instance.SetValue(true, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), true, false, false);
                        control.ValueValidateX = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueYChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The Y handler passes false, true, false, and its drag-end handler below
                        // passes the same flags, so a Y edit carries the same flags whether it was
                        // typed or dragged.
                        SolutionManager.Instance.SetValue(!control.InDragging, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), false, true, false);
                        control.ValueValidateY = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueYDragEnd += (sender, e) =>
                {
                    // The check compares float conversions of the decimal values, so two decimals
                    // that map to the same float count as unchanged and skip both writes.
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)control.DragBeginValueY != (float)control.ValueY)
                    {
                        // Only Y is taken from the drag-start value. X and Z keep the control's
                        // current values, so this write restores just the edited axis before the
                        // final value follows.
                        SolutionManager.Instance.SetValue(false, id, new Vector3((float)control.ValueX, (float)control.DragBeginValueY, (float)control.ValueZ), false, true, false);
                        SolutionManager.Instance.SetValue(true, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), false, true, false);
                        control.ValueValidateY = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueZChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Z writes pass false, false, true, matching the Z drag-end writes below,
                        // so a Z edit carries the same flags whether it was typed or dragged.
                        SolutionManager.Instance.SetValue(!control.InDragging, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), false, false, true);
                        control.ValueValidateZ = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueZDragEnd += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)control.DragBeginValueZ != (float)control.ValueZ)
                    {
                        // The restoring write swaps in the drag-start Z while keeping the current
                        // X and Y. The final vector follows with true, and both calls keep the Z
                        // flags.
                        SolutionManager.Instance.SetValue(false, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.DragBeginValueZ), false, false, true);
                        SolutionManager.Instance.SetValue(true, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), false, false, true);
                        control.ValueValidateZ = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                // grid is null here, so the title and the editor are added to the panel in that
                // order, title first.
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        // The title label is disabled and cannot take focus, so it acts only as a
                        // caption.
                        sub_title.AutoSize = false;
                        // The title text is fixed; it is separate from the id, so renaming the
                        // label does not change which stored value this row edits.
                        sub_title.Text = "MidValue";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        // Every title label in this class has the same style: white text,
                        // middle-left alignment, no margin and an RGB (80, 80, 80) background. A
                        // style change made to one label leaves it different from all the others.
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    // The title is added with 20 as its second argument and the editor with -1.
                    // The colour-curve row is the one place that passes 40 for its title.
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
        }

        /// <summary>
        /// Builds the model-name selector. Its value is written back as the box's text.
        /// </summary>
        private void create_model_name(RollupControlGridPanel panel, SolutionManager manager, SolutionManager.ModelObjectDetail detail)
        {
            // The builder has the same shape as the midpoint builder: fixed gap, null grid and
            // null title, then one row added straight to the panel.
            panel.PixelGap = 12;
            RollupControlGrid grid = null;
            Label sub_title = null;
            #region control
            {
                object value = null;
                string id = "Model_Basic_ModelName";
                // The model name is read under the fixed id "Model_Basic_ModelName". ButtonValue
                // stores it cast to string, so a non-null stored value must be a string for that
                // cast to succeed.
                manager.GetSolutionValue(id, out value);
                if (value != null) panel.ButtonValue.Add(id, (string)value);

                // Unlike the picture selector, this box is given no ResourceSelect filter and no
                // Nullable setting. Only its value, its height and its handler are set.
                InspectorViewResourceSelectBox control = new InspectorViewResourceSelectBox();
                // ControlValue takes the raw object from the lookup, which is null when nothing
                // was found under the id.
                control.ControlValue = value;
                control.Height = 24;
                control.ValueChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The write always passes true as its first argument, because this box has
                        // no drag phase. It stores control.Text rather than ControlValue.
                        SolutionManager.Instance.SetValue(true, id, control.Text);
                        // The box is marked Valid only after the write has been issued, in the
                        // same order every other handler in this class uses.
                        control.ValueValidate = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        sub_title.Text = "ModelName";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
        }

        /// <summary>
        /// Builds the blend rows of a texture layer: blend type, blend mapping and alpha
        /// compression.
        /// </summary>
        private void create_texture_blend_mapping(RollupControlGridPanel panel, SolutionManager manager, SolutionManager.ModelObjectDetail detail, string prefix, int index)
        {
            string key_prefix = null;
            {
                // Index 0 uses "Texture{prefix}_"; any other index uses "Texture_Layer{prefix}_".
                // For example, prefix "1" with index 2 gives "Texture_Layer1_BlendType".
                if (index == 0) key_prefix = "Texture" + prefix + "_";
                else key_prefix = "Texture_Layer" + prefix + "_";
            }
            panel.PixelGap = 12;
            // grid and sub_title stay null here, as in the single-row builders, so each of the
            // three blend rows below goes straight onto the panel.
            RollupControlGrid grid = null;
            Label sub_title = null;
            #region control
            {
                object value = null;
                // With prefix "1" and index 0, this id is "Texture1_BlendType". All three rows of
                // this builder share key_prefix and differ only in the suffix, so they always edit
                // the same layer.
                string id = key_prefix + "BlendType";
                manager.GetSolutionValue(id, out value);
                // The stored object is unboxed as TextureBlendType, so it must hold that enum type
                // for the cast to succeed.
                if (value != null) panel.ButtonValue.Add(id, (TextureBlendType)value);

                ComboBox control = new ComboBox();
                // ControlValue is given the raw stored object before the item list is filled; the
                // items are added only after it.
                control.ControlValue = value;
                // Items are keyed by enum value, and the handler converts the selection back
                // through TypeConstIndexFromSelectedIndex, so the item order does not affect the
                // stored value.
                control.Item.Add((int)TextureBlendType.Transparent, "Transparent");
                control.Item.Add((int)TextureBlendType.Add, "Add");
                control.Item.Add((int)TextureBlendType.Subtract, "Subtract");
                control.Item.Add((int)TextureBlendType.Multiply, "Multiply");
                control.Item.Add((int)TextureBlendType.Divide, "Divide");
                control.Item.Add((int)TextureBlendType.Smooth_Add, "Smooth_Add");
                control.Item.Add((int)TextureBlendType.Signed_Add, "Signed_Add");
                control.Item.Add((int)TextureBlendType.Decal, "Decal");
                control.Item.Add((int)TextureBlendType.Reflect, "Reflect");
                // Every combo box in this class is 80 by 22, so rows from different builders line
                // up when they share a panel.
                control.Width = 80;
                control.Height = 22;
                control.ValueChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Combo edits always pass true as the first argument, since a selection
                        // has no drag phase. The cast gives SetValue a TextureBlendType rather
                        // than a bare int.
                        SolutionManager.Instance.SetValue(true, id, (TextureBlendType)control.TypeConstIndexFromSelectedIndex());
                        control.ValueValidate = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        sub_title.Text = "BlendType";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
            #region control
            {
                object value = null;
                // Reuses key_prefix, so this id and the BlendType id always belong to the same
                // layer. For prefix "1" and index 3, this one is
                // "Texture_Layer1_BlendMappingType".
                string id = key_prefix + "BlendMappingType";
                manager.GetSolutionValue(id, out value);
                if (value != null) panel.ButtonValue.Add(id, (TextureBlendMappingType)value);

                ComboBox control = new ComboBox();
                control.ControlValue = value;
                // Only two mapping choices are offered. Each is keyed by its enum value, and that
                // key is what the handler turns back into TextureBlendMappingType.
                control.Item.Add((int)TextureBlendMappingType.ColorChannel, "ColorChannel");
                control.Item.Add((int)TextureBlendMappingType.AlphaChannel, "AlphaChannel");
                control.Width = 80;
                control.Height = 22;
                control.ValueChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The selection is converted back through its item key and cast to
                        // TextureBlendMappingType before it is written with true.
                        SolutionManager.Instance.SetValue(true, id, (TextureBlendMappingType)control.TypeConstIndexFromSelectedIndex());
                        control.ValueValidate = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        sub_title.Text = "BlendMappingType";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
            #region control
            {
                object value = null;
                // The value under this id is read, recorded and written as TextureTransparentType.
                // The casts here and in the handler must match the type stored under the
                // "AlphaCompress" suffix.
                string id = key_prefix + "AlphaCompress";
                manager.GetSolutionValue(id, out value);
                if (value != null) panel.ButtonValue.Add(id, (TextureTransparentType)value);

                ComboBox control = new ComboBox();
                control.ControlValue = value;
                // The shown text "No Compress" has a space where the enum name has an underscore.
                // Only the int key reaches SetValue, so this label can change without affecting
                // the stored data.
                control.Item.Add((int)TextureTransparentType.No_Compress, "No Compress");
                control.Item.Add((int)TextureTransparentType.Compress_And_Blend, "Compress_And_Blend");
                control.Width = 80;
                control.Height = 22;
                control.ValueChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue(true, id, (TextureTransparentType)control.TypeConstIndexFromSelectedIndex());
                        control.ValueValidate = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        sub_title.Text = "AlphaCompress";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
        }

        /// <summary>
        /// Builds the picture, addressing and filter rows for a texture layer.
        /// </summary>
        private void create_texture_content(RollupControlGridPanel panel, SolutionManager manager, SolutionManager.ModelObjectDetail detail, string prefix, int index)
        {
            string key_prefix = null;
            {
                if (index == 0) key_prefix = "Texture" + prefix + "_";
                else key_prefix = "Texture_Layer" + prefix + "_";
            }
            // The gap is set after key_prefix is worked out but before any row is added, the same
            // order the blend builder uses.
            panel.PixelGap = 12;
            RollupControlGrid grid = null;
            Label sub_title = null;
            #region control
            {
                // The id is built before value because the special case below tests both
                // key_prefix and this id.
                string id = key_prefix + "PictureName";

                object value = null;
                {
                    // For the "Texture_FinallyFilter_" prefix, the picture name is not read from
                    // the project. An Octa model starts with null and any other model with an
                    // empty string.
                    if ((key_prefix == "Texture_FinallyFilter_")
                        && (id == (key_prefix + "PictureName"))) value = (detail.Target.ModelObjectType == (int)ModelObjectType.Octa) ? null : "";
                    else manager.GetSolutionValue(id, out value);
                }
                // For the "Texture_FinallyFilter_" prefix, only non-Octa models get an entry here,
                // because the Octa starting value is null and null is never recorded.
                if (value != null) panel.ButtonValue.Add(id, (string)value);

                // The resource filter sets the resource type to Texture2D and carries the
                // inspected model as Model. A new filter is made for each row and handed to the
                // box through ResourceSelect.
                ResourceSelectType resource_Trailwave = new ResourceSelectType();
                resource_Trailwave.Type = SolutionManager.ModelObjectType.Texture2D;
                resource_Trailwave.NoSelect = false;
                resource_Trailwave.ShowRefer = false;
                resource_Trailwave.ReferAsset = false;
                resource_Trailwave.Model = detail.Target;

                InspectorViewResourceSelectBox control = new InspectorViewResourceSelectBox();
                // Only Octa models may leave the picture unset, which matches the null starting
                // value given above.
                control.Nullable = (detail.Target.ModelObjectType == (int)ModelObjectType.Octa);
                // For the "Texture_FinallyFilter_" prefix, this is the starting value chosen
                // above, not anything read from the project.
                control.ControlValue = value;
                control.ResourceSelect = resource_Trailwave;
                // The picture box is 24 high, like the model-name box, while the combo rows below
                // are 22.
                control.Height = 24;
                control.ValueChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The picture is stored as the box's text with true, the same way as the
                        // model name, so an edit here replaces whatever the lookup returned at
                        // build time.
                        SolutionManager.Instance.SetValue(true, id, control.Text);
                        control.ValueValidate = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        sub_title.Text = "PictureName";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
            #region control
            {
                object value = null;
                string id = key_prefix + "TextureAddressType";
                manager.GetSolutionValue(id, out value);
                // The address and filter rows repeat the combo pattern of the blend rows, each
                // under key_prefix with its own enum type.
                if (value != null) panel.ButtonValue.Add(id, (TextureAddressType)value);

                ComboBox control = new ComboBox();
                control.ControlValue = value;
                // Item keys are the enum values Clamp, Repeat and Repeat_Long cast to int. The
                // handler turns the selected key back into TextureAddressType.
                control.Item.Add((int)TextureAddressType.Clamp, "Clamp");
                control.Item.Add((int)TextureAddressType.Repeat, "Repeat");
                control.Item.Add((int)TextureAddressType.Repeat_Long, "Repeat_Long");
                control.Width = 80;
                control.Height = 22;
                control.ValueChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Written with true and then followed by a scene repaint, like every combo
                        // row.
                        SolutionManager.Instance.SetValue(true, id, (TextureAddressType)control.TypeConstIndexFromSelectedIndex());
                        control.ValueValidate = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        sub_title.Text = "TextureAddressType";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
            #region control
            {
                object value = null;
                string id = key_prefix + "TextureFilterType";
                manager.GetSolutionValue(id, out value);
                // The stored object is unboxed as TextureFilterType, so anything stored under this
                // id must be that enum type.
                if (value != null) panel.ButtonValue.Add(id, (TextureFilterType)value);

                ComboBox control = new ComboBox();
                control.ControlValue = value;
                control.Item.Add((int)TextureFilterType.Nearest, "Nearest");
                control.Item.Add((int)TextureFilterType.Linear, "Linear");
                control.Item.Add((int)TextureFilterType.Linear_All, "Linear_All");
                control.Width = 80;
                control.Height = 22;
                control.ValueChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The selected key is cast to TextureFilterType, so the value written
                        // keeps the same type as the one read at build time.
                        SolutionManager.Instance.SetValue(true, id, (TextureFilterType)control.TypeConstIndexFromSelectedIndex());
                        control.ValueValidate = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        sub_title.Text = "TextureFilterType";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
        }

        /// <summary>
        /// Builds the pivot and mapping rows for a texture layer.
        /// </summary>
        private void create_texture_transform(RollupControlGridPanel panel, SolutionManager manager, SolutionManager.ModelObjectDetail detail, string prefix, int index)
        {
            string key_prefix = null;
            {
                if (index == 0) key_prefix = "Texture" + prefix + "_";
                else key_prefix = "Texture_Layer" + prefix + "_";
            }
            // grid stays null in this builder, so both the pivot editor and the mapping combo go
            // straight onto the panel.
            panel.PixelGap = 12;
            RollupControlGrid grid = null;
            Label sub_title = null;
            #region control
            {
                object value = null;
                // The pivot id ends in "_Value_Initial" while its title shows only "PivotPoint".
                // The id, not the title, decides which stored value is edited.
                string id = key_prefix + "PivotPoint_Value_Initial";
                manager.GetSolutionValue(id, out value);
                // The starting vector is unboxed here and then copied into the editor one axis at
                // a time.
                Vector3 t = (Vector3)value;
                if (value != null) panel.ButtonValue.Add(id, (Vector3)value);

                VectorEdit control = new VectorEdit();
                control.VectorLimitType = VectorLimitType.Undefined;
                // Speed, precision, digits and width match the midpoint editor, so the two vector
                // rows behave alike apart from the bounds set here.
                control.VectorSpeedType = ControlSpeedType._0_1;
                control.DecimalNumberPrecision = 2;
                control.Digits = 7;
                control.Width = 160;
                control.ValueX = (decimal)t.X;
                control.ValueY = (decimal)t.Y;
                control.ValueZ = (decimal)t.Z;
                // The bounds are float literals converted to decimal, so the limits are the
                // nearest float values to ±99999.999999, not that exact decimal.
                control.MinimumX = (decimal)-99999.999999f;
                control.MinimumY = (decimal)-99999.999999f;
                control.MinimumZ = (decimal)-99999.999999f;
                control.MaximumX = (decimal)99999.999999f;
                control.MaximumY = (decimal)99999.999999f;
                control.MaximumZ = (decimal)99999.999999f;
                control.ValueValidateX = ValueValidateType.Valid;
                control.ValueValidateY = ValueValidateType.Valid;
                control.ValueValidateZ = ValueValidateType.Valid;
                control.ValueXChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // This handler and the five below are the same as the midpoint editor's
                        // handlers apart from the id they write.
                        SolutionManager.Instance.SetValue(!control.InDragging, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), true, false, false);
                        control.ValueValidateX = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueXDragEnd += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)control.DragBeginValueX != (float)control.ValueX)
                    {
                        // Example: pivot X is dragged from 0 to -2.5 while Y is 1 and Z is 0. This
                        // writes (0, 1, 0) with false, then (-2.5, 1, 0) with true. If the float
                        // values are equal at drag end, neither write is made.
                        SolutionManager.Instance.SetValue(false, id, new Vector3((float)control.DragBeginValueX, (float)control.ValueY, (float)control.ValueZ), true, false, false);
                        SolutionManager.Instance.SetValue(true, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), true, false, false);
                        control.ValueValidateX = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueYChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue(!control.InDragging, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), false, true, false);
                        control.ValueValidateY = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueYDragEnd += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)control.DragBeginValueY != (float)control.ValueY)
                    {
                        // The restoring write swaps in only the drag-start Y and keeps the current
                        // X and Z, then the final vector follows with true.
                        SolutionManager.Instance.SetValue(false, id, new Vector3((float)control.ValueX, (float)control.DragBeginValueY, (float)control.ValueZ), false, true, false);
                        SolutionManager.Instance.SetValue(true, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), false, true, false);
                        control.ValueValidateY = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueZChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue(!control.InDragging, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), false, false, true);
                        control.ValueValidateZ = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                control.ValueZDragEnd += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)control.DragBeginValueZ != (float)control.ValueZ)
                    {
                        // The last axis follows the same restore-then-commit order, with the Z
                        // flags on both calls.
                        SolutionManager.Instance.SetValue(false, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.DragBeginValueZ), false, false, true);
                        SolutionManager.Instance.SetValue(true, id, new Vector3((float)control.ValueX, (float)control.ValueY, (float)control.ValueZ), false, false, true);
                        control.ValueValidateZ = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        // The title omits the "_Value_Initial" suffix that the id carries.
                        sub_title.Text = "PivotPoint";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
            #region control
            {
                object value = null;
                // MappingType reuses key_prefix, so it and the pivot always edit the same layer.
                string id = key_prefix + "MappingType";
                manager.GetSolutionValue(id, out value);
                if (value != null) panel.ButtonValue.Add(id, (TextureMappingType)value);

                ComboBox control = new ComboBox();
                control.ControlValue = value;
                // Four mapping choices, each stored as its enum value through the item key. The
                // value read at build time is unboxed as TextureMappingType.
                control.Item.Add((int)TextureMappingType.Use_UV, "Use_UV");
                control.Item.Add((int)TextureMappingType.POS_XY, "POS_XY");
                control.Item.Add((int)TextureMappingType.POS_XZ, "POS_XZ");
                control.Item.Add((int)TextureMappingType.POS_YZ, "POS_YZ");
                control.Width = 80;
                control.Height = 22;
                control.ValueChanged += (sender, e) =>
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue(true, id, (TextureMappingType)control.TypeConstIndexFromSelectedIndex());
                        control.ValueValidate = ValueValidateType.Valid;
                        RepaintDetail repaint_detail = new RepaintDetail();
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                };
                if (grid == null)
                {
                    if (sub_title == null)
                    {
                        sub_title = new Label();
                        sub_title.AutoSize = false;
                        sub_title.Text = "MappingType";
                        sub_title.ForeColor = System.Drawing.Color.White;
                        sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        sub_title.Margin = new Padding(0, 0, 0, 0);
                        sub_title.TabStop = false;
                        sub_title.Enabled = false;
                        sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                        sub_title.Invalidate();
                    }
                    panel.AddControl(sub_title, 20, false, 0, 0);
                    panel.AddControl(control, -1, false, 0, 0);
                }
                else grid.AddControl(null, 0, false, 0, 0);
            }
            #endregion
        }

        /// <summary>
        /// Builds the texture animation section: an animation-type selector, then a grid of timing
        /// and crop controls whose enabled state follows that selector.
        /// </summary>
        private void create_texture_type(RollupControlGridPanel panel, SolutionManager manager, SolutionManager.ModelObjectDetail detail, string prefix, int index)
        {
            // The gap starts at 12 for the selector row and is changed to 2 only around the dense
            // grid further down.
            panel.PixelGap = 12;
            RollupControlGrid grid = null;
            Label sub_title = null;
            // type_filter is declared before the selector so that the lambda assigned inside the
            // selector block stays reachable from the grid block later, where it is first called.
            Action<RollupControlGridPanel> type_filter = null;
            #region type
            {
                #region control
                {
                    object value = null;
                    // This id always uses the "Texture_Layer" form, whatever the layer index,
                    // unlike the prefix-based ids in the other builders.
                    string id = "Texture_Layer" + prefix + "_TextureAnimationType";
                    manager.GetSolutionValue(id, out value);
                    // The stored object is unboxed as TextureAnimationType before it is recorded.
                    if (value != null) panel.ButtonValue.Add(id, (TextureAnimationType)value);

                    ComboBox control = new ComboBox();
                    control.ControlValue = value;
                    // Six animation types are listed, and the filter below has a case for each,
                    // plus a default branch.
                    control.Item.Add((int)TextureAnimationType.Default, "Default");
                    control.Item.Add((int)TextureAnimationType.Unity_Grid, "Unity_Grid");
                    control.Item.Add((int)TextureAnimationType.Forward, "Forward");
                    control.Item.Add((int)TextureAnimationType.FadeIn, "FadeIn");
                    control.Item.Add((int)TextureAnimationType.FadeOut, "FadeOut");
                    control.Item.Add((int)TextureAnimationType.Constant, "Constant");
                    control.Width = 80;
                    control.Height = 22;
                    // Maps the animation type to the enabled state of each timing and crop
                    // control. The ids mix the "Texture" and "Texture_Layer" forms, and each must
                    // match exactly the id used when that control is created below. Default
                    // enables everything except Pattern. Unity_Grid enables Pattern but disables
                    // the crop animation type and crop unit time. Forward, FadeIn, FadeOut and
                    // Constant disable everything. An unlisted value enables all of them.
                    type_filter = (target) =>
                    {
                        // The filter reads the selector's current selection each time it runs
                        // rather than a value captured at build time, so it follows the latest
                        // pick from both places that call it.
                        switch ((TextureAnimationType)control.TypeConstIndexFromSelectedIndex())
                        {
                            case TextureAnimationType.Default:
                                target.SetControlEnabled("Texture" + prefix + "_Animation_TimeScale", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_StartTime_Range", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseX_SwitchStateType", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseY_SwitchStateType", true);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_CropRandom", true);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_TextureCropAnimationType", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_Crop_UnitTime", true);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_Pattern", false);
                                break;
                            // Example: with prefix "1", Unity_Grid enables
                            // "Texture1_Animation_TimeScale" and "Texture_Layer1_Pattern" but
                            // disables "Texture_Layer1_TextureCropAnimationType" and
                            // "Texture1_Animation_Crop_UnitTime".
                            case TextureAnimationType.Unity_Grid:
                                target.SetControlEnabled("Texture" + prefix + "_Animation_TimeScale", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_StartTime_Range", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseX_SwitchStateType", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseY_SwitchStateType", true);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_CropRandom", true);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_TextureCropAnimationType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_Crop_UnitTime", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_Pattern", true);
                                break;
                            // Forward, FadeIn, FadeOut and Constant set the same eight states, so
                            // changing the rule for one of them means editing each case on its
                            // own.
                            case TextureAnimationType.Forward:
                                target.SetControlEnabled("Texture" + prefix + "_Animation_TimeScale", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_StartTime_Range", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseX_SwitchStateType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseY_SwitchStateType", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_CropRandom", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_TextureCropAnimationType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_Crop_UnitTime", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_Pattern", false);
                                break;
                            case TextureAnimationType.FadeIn:
                                target.SetControlEnabled("Texture" + prefix + "_Animation_TimeScale", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_StartTime_Range", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseX_SwitchStateType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseY_SwitchStateType", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_CropRandom", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_TextureCropAnimationType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_Crop_UnitTime", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_Pattern", false);
                                break;
                            case TextureAnimationType.FadeOut:
                                target.SetControlEnabled("Texture" + prefix + "_Animation_TimeScale", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_StartTime_Range", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseX_SwitchStateType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseY_SwitchStateType", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_CropRandom", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_TextureCropAnimationType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_Crop_UnitTime", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_Pattern", false);
                                break;
                            case TextureAnimationType.Constant:
                                target.SetControlEnabled("Texture" + prefix + "_Animation_TimeScale", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_StartTime_Range", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseX_SwitchStateType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseY_SwitchStateType", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_CropRandom", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_TextureCropAnimationType", false);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_Crop_UnitTime", false);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_Pattern", false);
                                break;
                            // The default branch enables all eight ids, Pattern included, so it
                            // differs from the Default case only in Pattern.
                            default:
                                target.SetControlEnabled("Texture" + prefix + "_Animation_TimeScale", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_StartTime_Range", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseX_SwitchStateType", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_ReverseY_SwitchStateType", true);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_CropRandom", true);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_TextureCropAnimationType", true);
                                target.SetControlEnabled("Texture" + prefix + "_Animation_Crop_UnitTime", true);
                                target.SetControlEnabled("Texture_Layer" + prefix + "_Pattern", true);
                                break;
                        }
                        // Invalidate runs after all eight enable calls, whichever branch was
                        // taken, so the target is redrawn once per filter run.
                        target.Invalidate();
                    };
                    control.ValueChanged += (sender, e) =>
                    {
                        if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                        {
                            // The new type is written with true before the filter runs, so the
                            // stored value changes even if a later step in this handler fails.
                            SolutionManager.Instance.SetValue(true, id, (TextureAnimationType)control.TypeConstIndexFromSelectedIndex());
                            control.ValueValidate = ValueValidateType.Valid;
                            // Re-applies the enable rules to the selector's parent panel, so the
                            // dependent controls update as soon as the type changes.
                            type_filter((RollupControlGridPanel)control.Parent);
                            RepaintDetail repaint_detail = new RepaintDetail();
                            repaint_detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(repaint_detail);
                        }
                    };
                    if (grid == null)
                    {
                        if (sub_title == null)
                        {
                            sub_title = new Label();
                            sub_title.AutoSize = false;
                            sub_title.Text = "AnimationType";
                            sub_title.ForeColor = System.Drawing.Color.White;
                            sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                            sub_title.Margin = new Padding(0, 0, 0, 0);
                            sub_title.TabStop = false;
                            sub_title.Enabled = false;
                            sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                            sub_title.Invalidate();
                        }
                        // The selector's label is created in this block and stays in sub_title,
                        // which the grid later uses as its heading.
                        panel.AddControl(sub_title, 20, false, 0, 0);
                        panel.AddControl(control, -1, false, 0, 0);
                    }
                    else grid.AddControl(null, 0, false, 0, 0);
                }
                #endregion
                #region type_1
                {
                    // Spacer row. The gap is narrowed to 2 for the dense grid and set back to 12
                    // once the grid is attached.
                    panel.AddControl(new FloatLabel(), -1);

                    panel.PixelGap = 2;
                    // From here until it is cleared, grid is a new RollupControlGrid with a gap of
                    // 2 and the timeline colour scheme.
                    grid = new RollupControlGrid();
                    grid.PixelGap = 2;
                    grid.SetColorSchemeToTimeline();
                    ((Label)grid["LeftText"]).TextAlign = ContentAlignment.MiddleLeft;

                    #region control
                    {
                        object value = null;
                        // None of this builder's ids use index. For prefix "2", this one is
                        // "Texture2_Animation_TimeScale" whatever the layer index.
                        string id = "Texture" + prefix + "_Animation_TimeScale";
                        manager.GetSolutionValue(id, out value);
                        // The stored object is unboxed as int, so TimeScale must be stored as an
                        // int.
                        if (value != null) panel.ButtonValue.Add(id, (int)value);

                        NumberEdit control = new NumberEdit();
                        // Positive limit, step speed type _1_0, Int32 values and 7 digits. The
                        // same settings are used for StartTime_Range and Crop_UnitTime below.
                        control.VectorLimitType = VectorLimitType.Positive;
                        control.VectorSpeedType = ControlSpeedType._1_0;
                        control.NumericDigitsType = NumericTypeEnum.Int32;
                        control.Digits = 7;
                        control.ControlValue = value;
                        control.Width = 80;
                        control.ValueValidateType = ValueValidateType.Valid;
                        control.ValueChanged += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                // While dragging, intermediate values are written with false as
                                // the first argument; true is passed only for edits made without a
                                // drag.
                                SolutionManager.Instance.SetValue(!control.InDragging, id, (int)control.Value);
                                // The editor is marked Valid after each write, typed or dragged,
                                // and then the scene repaint is requested.
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        // At drag end, the start value is written back with false and then the
                        // final value with true. The single true write therefore spans the whole
                        // drag, from start to end. Nothing is written if the value did not change,
                        // so a click without movement adds no entry.
                        control.ValueDragEnd += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)control.DragBeginValue != (int)control.Value)
                            {
                                // Example: a drag from 10 to 25 writes 10 with false and then 25
                                // with true. The values are compared as int, so a drag that ends
                                // back on 10 writes nothing.
                                SolutionManager.Instance.SetValue(false, id, (int)control.DragBeginValue);
                                SolutionManager.Instance.SetValue(true, id, (int)control.Value);
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "TimeScale";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            panel.AddControl(sub_title, 20, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region control
                    {
                        object value = null;
                        // StartTime_Range uses the "Texture{prefix}" form, matching the id the
                        // filter enables and disables for it.
                        string id = "Texture" + prefix + "_Animation_StartTime_Range";
                        manager.GetSolutionValue(id, out value);
                        if (value != null) panel.ButtonValue.Add(id, (int)value);

                        NumberEdit control = new NumberEdit();
                        control.VectorLimitType = VectorLimitType.Positive;
                        control.VectorSpeedType = ControlSpeedType._1_0;
                        control.NumericDigitsType = NumericTypeEnum.Int32;
                        control.Digits = 7;
                        control.ControlValue = value;
                        control.Width = 80;
                        control.ValueValidateType = ValueValidateType.Valid;
                        control.ValueChanged += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!control.InDragging, id, (int)control.Value);
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        // Same drag-end rule as TimeScale: the start value is restored with false,
                        // then the final int is written with true, only when the two differ.
                        control.ValueDragEnd += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)control.DragBeginValue != (int)control.Value)
                            {
                                SolutionManager.Instance.SetValue(false, id, (int)control.DragBeginValue);
                                SolutionManager.Instance.SetValue(true, id, (int)control.Value);
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "StartTime_Range";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            panel.AddControl(sub_title, 20, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region control
                    {
                        object value = null;
                        string id = "Texture" + prefix + "_Animation_ReverseX_SwitchStateType";
                        manager.GetSolutionValue(id, out value);
                        // ReverseX and ReverseY are two-item combos keyed by SwitchStateType Off
                        // and On, and both are read and written as that enum.
                        if (value != null) panel.ButtonValue.Add(id, (SwitchStateType)value);

                        ComboBox control = new ComboBox();
                        control.ControlValue = value;
                        control.Item.Add((int)SwitchStateType.Off, "Off");
                        control.Item.Add((int)SwitchStateType.On, "On");
                        control.Width = 80;
                        control.Height = 22;
                        control.ValueChanged += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                // Written as SwitchStateType with true; the combo has no drag
                                // path, so there is no drag-end handler here.
                                SolutionManager.Instance.SetValue(true, id, (SwitchStateType)control.TypeConstIndexFromSelectedIndex());
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "ReverseX";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            panel.AddControl(sub_title, 20, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region control
                    {
                        object value = null;
                        string id = "Texture" + prefix + "_Animation_ReverseY_SwitchStateType";
                        manager.GetSolutionValue(id, out value);
                        // The ReverseY id differs from ReverseX only in the axis letter; the
                        // filter names both ids, so they are enabled and disabled together.
                        if (value != null) panel.ButtonValue.Add(id, (SwitchStateType)value);

                        ComboBox control = new ComboBox();
                        control.ControlValue = value;
                        control.Item.Add((int)SwitchStateType.Off, "Off");
                        control.Item.Add((int)SwitchStateType.On, "On");
                        control.Width = 80;
                        control.Height = 22;
                        control.ValueChanged += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(true, id, (SwitchStateType)control.TypeConstIndexFromSelectedIndex());
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "ReverseY";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            panel.AddControl(sub_title, 20, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region control
                    {
                        object value = null;
                        string id = "Texture_Layer" + prefix + "_CropRandom";
                        manager.GetSolutionValue(id, out value);
                        // CropRandom is stored as bool, so the value read here must be a bool for
                        // this cast to succeed.
                        if (value != null) panel.ButtonValue.Add(id, (bool)value);

                        CheckBox control = new CheckBox();
                        // The checkbox is 22 high, matching the combo rows around it in the grid.
                        control.Height = 22;
                        control.ControlValue = value;
                        // Empty mouse handlers replace whatever the checkbox would otherwise do on
                        // mouse down and up.
                        control.ControlMouseDown = (sender, es) => { };
                        control.ControlMouseUp = (sender, es) => { };
                        control.ValueChanged += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                // The handler writes control.Checked rather than ControlValue,
                                // always with true.
                                SolutionManager.Instance.SetValue(true, id, control.Checked);
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "CropRandom";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            panel.AddControl(sub_title, 20, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region control
                    {
                        object value = null;
                        string id = "Texture_Layer" + prefix + "_TextureCropAnimationType";
                        manager.GetSolutionValue(id, out value);
                        // The stored object is unboxed as TextureCropAnimationType before it is
                        // recorded.
                        if (value != null) panel.ButtonValue.Add(id, (TextureCropAnimationType)value);

                        ComboBox control = new ComboBox();
                        control.ControlValue = value;
                        // Three crop choices. Like CropRandom, this id uses the
                        // "Texture_Layer{prefix}" form, while Crop_UnitTime below uses
                        // "Texture{prefix}".
                        control.Item.Add((int)TextureCropAnimationType.Depend_On_AnimationType, "Depend_On_AnimationType");
                        control.Item.Add((int)TextureCropAnimationType.Forward, "Forward");
                        control.Item.Add((int)TextureCropAnimationType.Constant, "Constant");
                        control.Width = 80;
                        control.Height = 22;
                        control.ValueChanged += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                // The selected key is cast back to TextureCropAnimationType and
                                // written with true.
                                SolutionManager.Instance.SetValue(true, id, (TextureCropAnimationType)control.TypeConstIndexFromSelectedIndex());
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "TextureCropAnimationType";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            panel.AddControl(sub_title, 20, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region control
                    {
                        object value = null;
                        // The last dependent row. After it is created, every id the filter names
                        // as a control built here exists.
                        string id = "Texture" + prefix + "_Animation_Crop_UnitTime";
                        manager.GetSolutionValue(id, out value);
                        if (value != null) panel.ButtonValue.Add(id, (int)value);

                        NumberEdit control = new NumberEdit();
                        control.VectorLimitType = VectorLimitType.Positive;
                        control.VectorSpeedType = ControlSpeedType._1_0;
                        control.NumericDigitsType = NumericTypeEnum.Int32;
                        control.Digits = 7;
                        control.ControlValue = value;
                        control.Width = 80;
                        control.ValueValidateType = ValueValidateType.Valid;
                        control.ValueChanged += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                // During a drag, each step is written with false, and the drag-end
                                // handler below adds the single true write.
                                SolutionManager.Instance.SetValue(!control.InDragging, id, (int)control.Value);
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        control.ValueDragEnd += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)control.DragBeginValue != (int)control.Value)
                            {
                                SolutionManager.Instance.SetValue(false, id, (int)control.DragBeginValue);
                                // As with TimeScale, the final Crop_UnitTime value is written with
                                // true only after the start value has been restored with false.
                                SolutionManager.Instance.SetValue(true, id, (int)control.Value);
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "Crop_UnitTime";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            panel.AddControl(sub_title, 20, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region type
                    {
                        // The filter runs once after every dependent control has been created;
                        // running it earlier would target ids that do not exist yet.
                        type_filter(panel);
                    };
                    #endregion
                    // sub_title still holds the AnimationType label, so the grid is attached under
                    // that heading.
                    panel.AddControl(grid, sub_title);
                    panel.SetControlEnabled("All", true);

                    // Restores the normal gap and clears grid so that later controls go straight
                    // onto the panel.
                    panel.PixelGap = 12;
                    grid = null;
                    // A trailing spacer closes the section, matching the one added before the
                    // grid.
                    panel.AddControl(new FloatLabel(), -1);
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Builds the colour-scale section: a motion-type selector, then a grid of dependent
        /// controls (initial colour and curve) whose enabled state follows that selector.
        /// </summary>
        private void create_texture_color_scale(RollupControlGridPanel panel, SolutionManager manager, SolutionManager.ModelObjectDetail detail, string prefix, int index)
        {
            // The colour-scale builder has the same structure as the animation builder: selector
            // row, spacer, grid of dependent rows, filter, attach and reset.
            panel.PixelGap = 12;
            RollupControlGrid grid = null;
            Label sub_title = null;
            Action<RollupControlGridPanel> type_filter = null;
            #region type
            {
                #region control
                {
                    object value = null;
                    // The selector id and both dependent ids in the filter use the
                    // "Texture{prefix}" form, so index plays no part in any of them.
                    string id = "Texture" + prefix + "_Color_Scale_Rgb_MotionType";
                    manager.GetSolutionValue(id, out value);
                    // The stored object is unboxed as MotionType before it is recorded.
                    if (value != null) panel.ButtonValue.Add(id, (MotionType)value);

                    ComboBox control = new ComboBox();
                    control.ControlValue = value;
                    control.Item.Add((int)MotionType.Default, "Default");
                    // The item shown as "Const" is keyed by MotionType.Initial, so choosing it
                    // stores Initial.
                    control.Item.Add((int)MotionType.Initial, "Const");
                    control.Item.Add((int)MotionType.Curve, "Curve");
                    control.Item.Add((int)MotionType.Mixed, "Mixed");
                    control.Width = 80;
                    control.Height = 22;
                    // Maps the selected motion type to which dependent controls are enabled.
                    // "Const" (MotionType.Initial) and Mixed disable both the initial value and
                    // the curve. Only Default enables the initial value, and only Curve enables
                    // the curve. An unlisted value falls to the default branch, which enables
                    // both.
                    type_filter = (target) =>
                    {
                        switch ((MotionType)control.TypeConstIndexFromSelectedIndex())
                        {
                            case MotionType.Default:
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Initial", true);
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Curve", false);
                                break;
                            case MotionType.Initial:
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Initial", false);
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Curve", false);
                                break;
                            // Example: with prefix "1", choosing Curve disables
                            // "Texture1_Color_Scale_Rgb_Value_Initial" and enables
                            // "Texture1_Color_Scale_Rgb_Value_Curve".
                            case MotionType.Curve:
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Initial", false);
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Curve", true);
                                break;
                            case MotionType.Mixed:
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Initial", false);
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Curve", false);
                                break;
                            default:
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Initial", true);
                                target.SetControlEnabled("Texture" + prefix + "_Color_Scale_Rgb_Value_Curve", true);
                                break;
                        }
                        target.Invalidate();
                    };
                    control.ValueChanged += (sender, e) =>
                    {
                        if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                        {
                            // The motion type is written with true before the filter and the
                            // repaint, so both see the new value.
                            SolutionManager.Instance.SetValue(true, id, (MotionType)control.TypeConstIndexFromSelectedIndex());
                            control.ValueValidate = ValueValidateType.Valid;
                            // Re-applies the enable rules to the panel that hosts the selector, so
                            // the dependent controls follow the new type straight away.
                            type_filter((RollupControlGridPanel)control.Parent);
                            RepaintDetail repaint_detail = new RepaintDetail();
                            repaint_detail.SceneView = true;
                            // The timeline is rebuilt as well as redrawn, because the motion type
                            // decides whether a curve track applies.
                            repaint_detail.TimelineView = true;
                            repaint_detail.TimelineViewForceRebuild = true;
                            ApplicationManager.Instance.Repaint(repaint_detail);
                        }
                    };
                    if (grid == null)
                    {
                        if (sub_title == null)
                        {
                            sub_title = new Label();
                            sub_title.AutoSize = false;
                            sub_title.Text = "ColorType";
                            sub_title.ForeColor = System.Drawing.Color.White;
                            sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                            sub_title.Margin = new Padding(0, 0, 0, 0);
                            sub_title.TabStop = false;
                            sub_title.Enabled = false;
                            sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                            sub_title.Invalidate();
                        }
                        panel.AddControl(sub_title, 20, false, 0, 0);
                        // The "ColorType" label made here stays in sub_title and later heads the
                        // grid.
                        panel.AddControl(control, -1, false, 0, 0);
                    }
                    else grid.AddControl(null, 0, false, 0, 0);
                }
                #endregion
                #region type_1
                {
                    panel.AddControl(new FloatLabel(), -1);

                    // The gap drops to 2 for the dense grid and is set back to 12 after the grid
                    // is attached.
                    panel.PixelGap = 2;
                    grid = new RollupControlGrid();
                    grid.PixelGap = 2;
                    grid.SetColorSchemeToTimeline();
                    ((Label)grid["LeftText"]).TextAlign = ContentAlignment.MiddleLeft;

                    #region control
                    {
                        object value = null;
                        string id = "Texture" + prefix + "_Color_Scale_Rgb_Value_Initial";
                        manager.GetSolutionValue(id, out value);
                        // The stored object is unboxed as ColorRGBA, both for ButtonValue and for
                        // the copy into c on the next line.
                        if (value != null) panel.ButtonValue.Add(id, (ColorRGBA)value);

                        ColorRGBA c = (ColorRGBA)value;
                        CustomColorSelectButton control = new CustomColorSelectButton();
                        // Alpha validation is switched off for this button; it uses a Positive
                        // limit, step speed type _0_1 and two decimal places.
                        control.ValidateColorAlpha = false;
                        control.VectorLimitType = VectorLimitType.Positive;
                        control.VectorSpeedType = ControlSpeedType._0_1;
                        control.DecimalNumberPrecision = 2;
                        control.Digits = 7;
                        // DecimalColor takes alpha first (A, R, G, B), while the ColorRGBA built
                        // in the handler below takes R, G, B, A. Keep both orders as they are when
                        // editing either line.
                        control.Color = new DecimalColor((double)c.Alpha, (double)c.Red, (double)c.Green, (double)c.Blue);
                        control.Width = 80;
                        control.Height = 22;
                        control.ValueValidate = ValueValidateType.Valid;
                        // Example: a stored colour with red 1, green 0.5, blue 0 and alpha 1
                        // enters the button as DecimalColor(1, 1, 0.5, 0). If it is left
                        // unchanged, the handler rebuilds ColorRGBA(1, 0.5, 0, 1) from
                        // control.Color.R, G, B and A.
                        control.ColorChanged += (sender, e) =>
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                // Colour edits are always written with true as the first
                                // argument, like the number editors when not dragging.
                                SolutionManager.Instance.SetValue(true, id, new ColorRGBA((float)control.Color.R, (float)control.Color.G, (float)control.Color.B, (float)control.Color.A));
                                // Only the scene is repainted for a colour edit. The timeline
                                // rebuild is requested by the type selector alone.
                                control.ValueValidate = ValueValidateType.Valid;
                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "Value_Initial";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            panel.AddControl(sub_title, 20, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region control
                    {
                        object value = null;
                        string id = "Texture" + prefix + "_Color_Scale_Rgb_Value_Curve";
                        manager.GetSolutionValue(id, out value);
                        // The stored object is unboxed as ColorCurve, and the same object is then
                        // handed to the curve editor.
                        if (value != null) panel.ButtonValue.Add(id, (ColorCurve)value);

                        ColorCurve control = new ColorCurve();
                        // The curve editor receives the stored object through ControlValue, which
                        // is null when nothing is stored under the id.
                        control.ControlValue = value;
                        if (grid == null)
                        {
                            if (sub_title == null)
                            {
                                sub_title = new Label();
                                sub_title.AutoSize = false;
                                sub_title.Text = "Value_Curve";
                                sub_title.ForeColor = System.Drawing.Color.White;
                                sub_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                sub_title.Margin = new Padding(0, 0, 0, 0);
                                sub_title.TabStop = false;
                                sub_title.Enabled = false;
                                sub_title.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                                sub_title.Invalidate();
                            }
                            // The curve row gets a 40-pixel title height instead of 20.
                            panel.AddControl(sub_title, 40, false, 0, 0);
                            panel.AddControl(control, -1, false, 0, 0);
                        }
                        else grid.AddControl(null, 0, false, 0, 0);
                    }
                    #endregion
                    #region type
                    {
                        // The filter runs once at build time, after every dependent control
                        // exists, so the first view already matches the stored motion type.
                        type_filter(panel);
                    };
                    #endregion
                    // At this point sub_title still holds the ColorType label created for the
                    // selector, so the grid is attached under that heading.
                    panel.AddControl(grid, sub_title);
                    panel.SetControlEnabled("All", true);

                    // Restores the standard gap of 12 and clears grid, as at the end of the
                    // animation section, so rows added after this builder are spaced and placed
                    // normally.
                    panel.PixelGap = 12;
                    grid = null;
                    // A trailing spacer closes the colour section, matching the spacer added
                    // before its grid.
                    panel.AddControl(new FloatLabel(), -1);
                }
                #endregion
            }
            #endregion
        }
    }
}

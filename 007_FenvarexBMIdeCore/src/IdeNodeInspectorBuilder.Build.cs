/*
 * Builds the node inspector by reflecting over the UberParamStorage properties that carry
 * GroupUnitParameterAttribute, creating one captioned group per group name through
 * InspectorBuilder and loading the selected nodes' values into its rows. Build drives the pass.
 * For each parameter, AddParameterControl picks a control type from handler_control_type_dict_ or
 * from the property type. On first creation, SetUpControl configures the control, and then
 * AttachHandler wires a per-key handler class or AttachSetValue wires generic writes to
 * SolutionManager. Controls are reused across builds, so setup and wiring happen once per control,
 * while visibility, values, type filters kept in type_filter_dict_ and group menus from
 * menu_entries_ are applied again on every build. The shared InRefreshInspectorContainer flag is
 * held true while values load, and the generic handlers check it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.Control;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        /// <summary>
        /// Builds the inspector from the parameters of UberParamStorage: one group per
        /// GroupUnitParameter group (in declaration order), a break line per unit, and one row
        /// per parameter: an input control where it has a handler class or is of a kind the
        /// inspector edits (bool, enum, int, float, string, Vector3, ColorRGBA), else a label (a
        /// curve, pattern or user data, edited through the group menu, whose row the type filters
        /// enable). A new control gets its key's
        /// handler class (AttachHandler), or else stores through SolutionManager.SetValue. A row is
        /// visible when the parameter applies to every selected node type (all rows with a null
        /// dictionary, the no-selection state); the type filters run at the end of their group
        /// and the group menus open the curves and editors of the group. Values come from
        /// for_inspector (none with null) and are loaded inside InRefreshInspectorContainer;
        /// parameters whose values differ across a multiple selection are marked Invalidate.
        /// </summary>
        public static void Build(InspectorBuilder builder, Dictionary<string, string> node_name_dict, InspectorView.ResIdeNodeForInspector for_inspector)
        {
            // Reflection pairs each public property of UberParamStorage with its first
            // GroupUnitParameterAttribute and drops properties that have none, so only attributed
            // properties ever get a row. The anonymous pair keeps the attribute next to its
            // PropertyInfo, so grouping, captions and unit breaks below need no second attribute
            // lookup. ToList runs the reflection query once, before grouping.
            var parameters = typeof(UberParamStorage).GetProperties()
                .Select(p => new { Property = p, Group = DotNet.Instance.GetCustomAttributes<GroupUnitParameterAttribute>(p).FirstOrDefault() })
                .Where(p => p.Group != null)
                .ToList();

            // The flag is saved rather than simply cleared at the end. A Build started while an
            // outer refresh already holds the flag true therefore leaves it true on return,
            // instead of switching it off under the outer caller.
            bool in_refresh = ApplicationManager.Instance.InRefreshInspectorContainer;
            // The flag stays true for the whole build. LoadValue sets control values, which raises
            // their change events, and the generic handlers from AttachSetValue skip
            // SolutionManager.SetValue while the flag is set, so showing a stored value does not
            // write it back into the nodes.
            ApplicationManager.Instance.InRefreshInspectorContainer = true;
            try
            {
                // BeginAll and EndAll bracket the whole pass, and each group sits between
                // BeginGroup and EndGroup. Break lines, rows, visibility settings and end-group
                // delegates are issued only while a group is open.
                builder.BeginAll();
                // GroupBy on LINQ to Objects yields groups in the order their key first appears
                // and keeps element order within each group, so group and row order follow the
                // property order returned by reflection. Properties that share a GroupName but are
                // not adjacent still land in one group.
                foreach (var group in parameters.GroupBy(p => p.Group.GroupName))
                {
                    // The group caption comes from the first parameter's attribute. CaptionParts
                    // always returns three parts, and only part 0, the group caption, is used
                    // here.
                    string[] group_caption = CaptionParts(group.First().Group);
                    // The third argument is a lowercase name built from the group key: group
                    // "Translate" gives "inspector_translate". ToLowerInvariant keeps that name
                    // the same under every UI culture.
                    builder.BeginGroup(group_caption[0], group.Key, "inspector_" + group.Key.ToLowerInvariant());
                    // unit restarts at null in every group, so the first parameter of each group
                    // opens a break line unless its own UnitName is null; in that case no break
                    // line appears until the unit changes.
                    string unit = null;
                    foreach (var parameter in group)
                    {
                        string[] caption = CaptionParts(parameter.Group);
                        // A break line is added whenever UnitName differs from the previous row's,
                        // not once per distinct unit. Units A, A, B, A in one group give three
                        // break lines: A, then B, then A again under a second name with the same
                        // text.
                        if (parameter.Group.UnitName != unit)
                        {
                            unit = parameter.Group.UnitName;
                            // The break line's name joins the group key and unit with an
                            // underscore, so "Rotate" and "Value" give "Rotate_Value". Its caption
                            // is part 1 of the current parameter's captions, the localized unit
                            // caption.
                            builder.AddBreakLine(group.Key + "_" + unit, caption[1]);
                        }
                        // The property name is the single key used throughout: the builder's
                        // control name, the handler lookup, IsVisible, the multiple-selection
                        // dictionary and the group menu entries all match on it exactly.
                        string key = parameter.Property.Name;
                        // Returns this row's control, whether it was just created or handed back
                        // from an earlier build. Part 2 of the captions, the parameter caption,
                        // labels the row.
                        System.Windows.Forms.Control control = AddParameterControl(builder, parameter.Property, caption[2]);
                        // Visibility is recomputed on every build, reused controls included,
                        // because the selected node types can change between builds while the
                        // control stays the same.
                        builder.SetControlVisible(key, IsVisible(key, node_name_dict));
                        // With no for_inspector the rows are built and shown but get no values and
                        // no validity mark, so reused controls keep whatever they showed last.
                        if (for_inspector != null)
                        {
                            // A parameter counts as differing only when the dictionary exists and
                            // lists its key. A null dictionary marks every row Validate.
                            bool differs = for_inspector.MultipleSelectionParamNameDict != null && for_inspector.MultipleSelectionParamNameDict.ContainsKey(key);
                            // GetValue with a null index list reads the non-indexed property from
                            // the selection's UberParam. LoadValue then casts or converts that
                            // object to suit the control kind and applies the Validate or
                            // Invalidate mark.
                            LoadValue(control, parameter.Property.GetValue(for_inspector.UberParam, null), differs ? ValueValidateType.Invalidate : ValueValidateType.Validate);
                        }
                    }
                    // Called before EndGroup, so the menu delegate it hands to
                    // SetOnEndGroupDelegate is attached while this group is still open. Groups
                    // without menu entries register nothing.
                    AddGroupMenu(builder, group.Key, node_name_dict);
                    builder.EndGroup();
                }
                // EndAll sits inside the try, so an exception in any group skips it, while the
                // finally below still restores the flag.
                builder.EndAll();
            }
            finally
            {
                // The finally restores the saved flag even when a builder call or a reflection
                // read throws. Without it a failed build would leave the flag true, and the
                // generic handlers would go on ignoring every later edit.
                ApplicationManager.Instance.InRefreshInspectorContainer = in_refresh;
            }
        }

        /// <summary>
        /// Three short-circuited tests decide visibility. A null dictionary shows everything. A
        /// property without DataNodeParameterAttribute is shown. Otherwise ApplicationManager
        /// decides whether every selected node type has the parameter. The attribute test reads
        /// typeof(UberParamStorage).GetProperty(key), so the key is expected to be a real property
        /// name; Build passes only such names and AddGroupMenu checks first.
        /// </summary>
        private static bool IsVisible(string key, Dictionary<string, string> node_name_dict)
        {
            return node_name_dict == null
                || !DotNet.Instance.GetCustomAttributes<DataNodeParameterAttribute>(typeof(UberParamStorage).GetProperty(key)).Any()
                || ApplicationManager.Instance.IsAllContainsDataNodeParameter(key, node_name_dict);
        }

        /// <summary>
        /// True for the seven types the inspector edits directly. In AddParameterControl it is the
        /// last test before Label, after bool, enum, string, Vector3 and ColorRGBA are already
        /// taken, so there it selects NumberEdit only for int and float.
        /// </summary>
        private static bool IsEditable(Type type)
        {
            return type == typeof(bool) || type.IsEnum || type == typeof(int) || type == typeof(float) || type == typeof(string)
                || type == typeof(Fenvarex.Math.Vector3) || type == typeof(ColorRGBA);
        }

        /// <summary>
        /// Group, unit and parameter captions in the current language.
        /// </summary>
        private static string[] CaptionParts(GroupUnitParameterAttribute attribute)
        {
            // The localized caption is split on the exact three-character separator space, hyphen,
            // space, and empty parts are kept. For example, "Color - Center - Value" gives
            // {"Color", "Center", "Value"}.
            string[] parts = LocalizationManager.Instance.SelectString(attribute.Caption).Split(new[] { " - " }, StringSplitOptions.None);
            // Any other part count falls back to the attribute's raw group, unit and parameter
            // names. "Color - Center" has two parts and "A - B - C - D" has four, and both use the
            // fallback. Callers index parts 0 to 2 without checks, which holds because both paths
            // return exactly three strings.
            return parts.Length == 3 ? parts : new[] { attribute.GroupName, attribute.UnitName, attribute.ParamName };
        }

        private static void Repaint()
        {
            // Requests a repaint of the scene and timeline views only. The generic handlers call
            // it after each stored value, so the preview follows the edit.
            ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true });
        }

        /// <summary>
        /// A group menu item: the group that shows it, the parameter it opens and its handler.
        /// </summary>
        private sealed class MenuEntry
        {
            /// <summary>
            /// Compared with GroupUnitParameterAttribute.GroupName by exact, case-sensitive string
            /// equality in AddGroupMenu.
            /// </summary>
            public string Group;
            /// <summary>
            /// Serves both as the menu item's Name, which finds the item again on later builds, and
            /// as the UberParamStorage property name looked up for the item's caption and
            /// visibility.
            /// </summary>
            public string Key;
            /// <summary>
            /// The click handler passed to ToolStripItemCollection.Add when the item is first
            /// created.
            /// </summary>
            public EventHandler Handler;

            public MenuEntry(string group, string key, EventHandler handler)
            {
                Group = group;
                Key = key;
                Handler = handler;
            }
        }

        /// <summary>
        /// Array order is menu order within a group. An entry whose Group matches no group name is
        /// never added to any menu. An entry whose Key is not a property is captioned with the raw
        /// key and always shown. Group and key follow separate naming: group "Texture1" opens key
        /// "Texture_Layer1_Pattern".
        /// </summary>
        private static readonly MenuEntry[] menu_entries_ = new MenuEntry[]
        {
            new MenuEntry("Basic", "Basic_Basic_UserData", _OnMenuClickedByUserData),
            new MenuEntry("Generate", "Generate_Timing_Timing", _OnMenuClickedByGenerateTiming),
            new MenuEntry("Translate", "Translate_Value_Curve", _OnMenuClickedByTranslateValueCurve),
            new MenuEntry("Translate", "Translate_Speed_Curve", _OnMenuClickedByTranslateSpeedCurve),
            new MenuEntry("Rotate", "Rotate_Value_Curve", _OnMenuClickedByRotateValueCurve),
            new MenuEntry("Rotate", "Rotate_Value_CurveX", _OnMenuClickedByRotateValueCurveX),
            new MenuEntry("Rotate", "Rotate_Speed_Curve", _OnMenuClickedByRotateSpeedCurve),
            new MenuEntry("Rotate", "Rotate_Speed_CurveX", _OnMenuClickedByRotateSpeedCurveX),
            new MenuEntry("Scale", "Scale_Value_Curve", _OnMenuClickedByScaleValueCurve),
            new MenuEntry("Scale", "Scale_Value_CurveX", _OnMenuClickedByScaleValueCurveX),
            new MenuEntry("Scale", "Scale_Speed_Curve", _OnMenuClickedByScaleSpeedCurve),
            new MenuEntry("Scale", "Scale_Speed_CurveX", _OnMenuClickedByScaleSpeedCurveX),
            new MenuEntry("Field", "Field_Size_Curve", _OnMenuClickedByFieldSizeCurve),
            new MenuEntry("Field", "Field_Position_Curve", _OnMenuClickedByFieldPositionCurve),
            new MenuEntry("Field", "Field_Axis_Curve", _OnMenuClickedByFieldAxisCurve),
            new MenuEntry("Field", "Field_Slope_Curve", _OnMenuClickedByFieldSlopeCurve),
            new MenuEntry("Field", "Field_Magnitude_Curve", _OnMenuClickedByFieldMagnitudeCurve),
            new MenuEntry("Field", "Field_Area_Curve", _OnMenuClickedByFieldAreaCurve),
            new MenuEntry("Field", "Field_Area_Curve3d", _OnMenuClickedByFieldAreaCurve3d),
            new MenuEntry("Field", "Field_Direction_Curve", _OnMenuClickedByFieldDirectionCurve),
            new MenuEntry("Field", "Field_CenterPosition_Curve", _OnMenuClickedByFieldCenterPositionCurve),
            new MenuEntry("Color", "Color_Center_Curve", _OnMenuClickedByColorCenterCurve),
            new MenuEntry("Color", "Color_VertexLeftTop_Curve", _OnMenuClickedByColorVertexLeftTopCurve),
            new MenuEntry("Color", "Color_VertexRightTop_Curve", _OnMenuClickedByColorRightTopCurve),
            new MenuEntry("Color", "Color_VertexLeftBottom_Curve", _OnMenuClickedByColorVertexLeftBottomCurve),
            new MenuEntry("Color", "Color_VertexRightBottom_Curve", _OnMenuClickedByColorRightBottomCurve),
            new MenuEntry("Blend", "Blend_Basic_Curve", _OnMenuClickedByBlendCurve),
            new MenuEntry("Texture1", "Texture_Layer1_Pattern", _OnMenuClickedByTexturePattern),
            new MenuEntry("Texture1ColorScale", "Texture1_Color_Scale_Rgb_Value_Curve", _OnMenuClickedByTexture1ColorScaleRGBCurve),
            new MenuEntry("Texture1ColorScale", "Texture1_Color_Scale_Alpha_Value_Curve", _OnMenuClickedByTexture1ColorScaleAlphaCurve),
            new MenuEntry("Texture1Translate", "Texture1_Translate_Value_Curve", _OnMenuClickedByTexture1TranslateCurve),
            new MenuEntry("Texture1Translate", "Texture1_Translate_Speed_Curve", _OnMenuClickedByTexture1TranslateSpeedCurve),
            new MenuEntry("Texture1Rotate", "Texture1_Rotate_Value_Curve", _OnMenuClickedByTexture1RotateCurve),
            new MenuEntry("Texture1Rotate", "Texture1_Rotate_Speed_Curve", _OnMenuClickedByTexture1RotateSpeedCurve),
            new MenuEntry("Texture1Scale", "Texture1_Scale_Value_Curve", _OnMenuClickedByTexture1ScaleCurve),
            new MenuEntry("Texture1Scale", "Texture1_Scale_Speed_Curve", _OnMenuClickedByTexture1ScaleSpeedCurve),
            new MenuEntry("Texture2", "Texture_Layer2_Pattern", _OnMenuClickedByTexture2Pattern),
            new MenuEntry("Texture2ColorScale", "Texture2_Color_Scale_Rgb_Value_Curve", _OnMenuClickedByTexture2ColorScaleRGBCurve),
            new MenuEntry("Texture2ColorScale", "Texture2_Color_Scale_Alpha_Value_Curve", _OnMenuClickedByTexture2ColorScaleAlphaCurve),
            new MenuEntry("Texture2Translate", "Texture2_Translate_Value_Curve", _OnMenuClickedByTexture2TranslateCurve),
            new MenuEntry("Texture2Translate", "Texture2_Translate_Speed_Curve", _OnMenuClickedByTexture2TranslateSpeedCurve),
            new MenuEntry("Texture2Rotate", "Texture2_Rotate_Value_Curve", _OnMenuClickedByTexture2RotateCurve),
            new MenuEntry("Texture2Rotate", "Texture2_Rotate_Speed_Curve", _OnMenuClickedByTexture2RotateSpeedCurve),
            new MenuEntry("Texture2Scale", "Texture2_Scale_Value_Curve", _OnMenuClickedByTexture2ScaleCurve),
            new MenuEntry("Texture2Scale", "Texture2_Scale_Speed_Curve", _OnMenuClickedByTexture2ScaleSpeedCurve),
            new MenuEntry("Deformation", "Deformation_Size_Curve", _OnMenuClickedByDeformationSizeCurve)
        };

        /// <summary>
        /// Fills the group's EditPopupMenu once with its menu items (captioned by their parameter)
        /// and shows each item when its parameter applies to the selected node types.
        /// </summary>
        private static void AddGroupMenu(InspectorBuilder builder, string group, Dictionary<string, string> node_name_dict)
        {
            // Where compares group names exactly and keeps array order, so the items appear in the
            // order they are listed in menu_entries_.
            MenuEntry[] entries = menu_entries_.Where(m => m.Group == group).ToArray();
            // A group with no entries returns before registering any end-group delegate, so this
            // method leaves that group's EditPopupMenu untouched.
            if (entries.Length == 0)
            {
                return;
            }
            // The lambda runs when the group ends. It captures this build's entries and
            // node_name_dict, so each build's delegate filters the items by that build's selection
            // rather than by an older one.
            builder.SetOnEndGroupDelegate(panel =>
            {
                // The panel's menu outlives a single build, so items are added only once. The
                // first entry's Name stands for the whole set because all entries of the group are
                // added together in one pass.
                if (!panel.EditPopupMenu.Items.ContainsKey(entries[0].Key))
                {
                    foreach (MenuEntry entry in entries)
                    {
                        // GetProperty returns null for a key that is not a public property name,
                        // and that leaves attribute and caption null below.
                        PropertyInfo property = typeof(UberParamStorage).GetProperty(entry.Key);
                        // Only the first GroupUnitParameterAttribute counts, the same choice Build
                        // makes for rows, so menu captions match the row captions.
                        GroupUnitParameterAttribute attribute = property == null ? null : DotNet.Instance.GetCustomAttributes<GroupUnitParameterAttribute>(property).FirstOrDefault();
                        string[] caption = attribute == null ? null : CaptionParts(attribute);
                        // The text joins the unit and parameter captions with a space, so parts
                        // {"Rotate", "Value", "Curve"} give "Value Curve"; without an attribute
                        // the raw key is shown. The WinForms Add overload takes text, image and
                        // click handler and returns the new item.
                        System.Windows.Forms.ToolStripItem item = panel.EditPopupMenu.Items.Add(caption == null ? entry.Key : caption[1] + " " + caption[2], null, entry.Handler);
                        // Naming the item by its key is what lets the ContainsKey check above and
                        // the Items[key] lookup below find it on later builds.
                        item.Name = entry.Key;
                    }
                }
                // This loop runs on every build, including builds where the items already existed,
                // so menu visibility always follows the current selection.
                foreach (MenuEntry entry in entries)
                {
                    // The null test comes first and short-circuits, so IsVisible only receives
                    // real property names, and a key without a property is always shown.
                    panel.EditPopupMenu.Items[entry.Key].Visible = typeof(UberParamStorage).GetProperty(entry.Key) == null || IsVisible(entry.Key, node_name_dict);
                }
            });
        }

        /// <summary>
        /// The type filter to run again at every build, per control whose handler has one.
        /// </summary>
        private static readonly Dictionary<System.Windows.Forms.Control, InspectorBuilder.PredicateDelegate> type_filter_dict_ = new Dictionary<System.Windows.Forms.Control, InspectorBuilder.PredicateDelegate>();

        /// <summary>
        /// Adds the row of a parameter. A new control is set up for the parameter's type and gets
        /// its key's handler class, or else the generic SetValue handlers; a handler's type filter
        /// runs at the end of the group at every build.
        /// </summary>
        private static System.Windows.Forms.Control AddParameterControl(InspectorBuilder builder, PropertyInfo property, string label)
        {
            // The key doubles as the name under which the builder holds this row's control.
            string key = property.Name;
            Type type = property.PropertyType;
            Type control_type;
            // A key with a handler class gets the exact control type its case in AttachHandler
            // casts to. The two tables must agree: a mismatched cast there throws
            // InvalidCastException when the handler is attached.
            if (!handler_control_type_dict_.TryGetValue(key, out control_type))
            {
                // The fallback follows the property type, tested in order: bool gives CheckBox,
                // enum ComboBox, string TextBox, Vector3 VectorEdit, ColorRGBA
                // CustomColorSelectButton, int or float NumberEdit, and anything else a Label. For
                // example, a float without a handler entry reaches IsEditable and becomes a
                // NumberEdit, and a curve becomes a Label.
                control_type = type == typeof(bool) ? typeof(Fenvarex.Control.CheckBox)
                    : type.IsEnum ? typeof(Fenvarex.Control.ComboBox)
                    : type == typeof(string) ? typeof(Fenvarex.Control.TextBox)
                    : type == typeof(Fenvarex.Math.Vector3) ? typeof(VectorEdit)
                    : type == typeof(ColorRGBA) ? typeof(CustomColorSelectButton)
                    : IsEditable(type) ? typeof(NumberEdit)
                    : typeof(System.Windows.Forms.Label);
            }
            // is_new comes back true when AddInputControl has just created the control for this
            // key. Everything in the if below depends on it.
            bool is_new = false;
            System.Windows.Forms.Control control = builder.AddInputControl(key, label, control_type, ref is_new);
            InspectorBuilder.PredicateDelegate type_filter;
            // Setup and event wiring happen once per control. Repeating them on a reused control
            // would add the enum items again and subscribe the events a second time, so each edit
            // would be stored twice.
            if (is_new)
            {
                // A Label matches no setup branch, gets no handler class and matches no
                // AttachSetValue branch, so it ends up with no events at all.
                SetUpControl(control, type);
                bool has_handler;
                // For keys with a type filter, AttachHandler registers the filter for this build's
                // group end itself. What it returns is a second delegate, kept for the later
                // builds.
                type_filter = AttachHandler(builder, key, control, out has_handler);
                // Only keys without a handler class get the generic writes. A control never gets
                // both, which would store each edit twice.
                if (!has_handler)
                {
                    AttachSetValue(control, key, type);
                }
                // The filter is stored by control instance, the same object the builder hands back
                // on later builds, so the branch below can find it.
                if (type_filter != null)
                {
                    // The indexer assignment overwrites rather than throws if the control is
                    // already present.
                    type_filter_dict_[control] = type_filter;
                }
            }
            else if (type_filter_dict_.TryGetValue(control, out type_filter))
            {
                // A reused control skips AttachHandler, so its saved filter is registered here to
                // run at the end of the current group. Controls without a filter register nothing.
                builder.SetOnEndGroupDelegate(type_filter);
            }
            return control;
        }

        /// <summary>
        /// Configures a new control for its property type: enum items for combos, and range and
        /// precision for numbers and vectors. Check boxes, text boxes, colour buttons and labels
        /// match no branch and need no setup. It runs once per control, from AddParameterControl.
        /// </summary>
        private static void SetUpControl(System.Windows.Forms.Control control, Type type)
        {
            var combo = control as Fenvarex.Control.ComboBox;
            var number = control as NumberEdit;
            var vector = control as VectorEdit;
            // A ComboBox gets enum items only when the property really is an enum; a combo on any
            // other type is left empty here.
            if (combo != null && type.IsEnum)
            {
                // DropDownList lets the user pick only listed items, so a selection always maps to
                // one of the type-const indices added below.
                combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                // The public static fields of an enum type are its members, one field per member,
                // read with their attributes.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    EnumAttribute attribute = (EnumAttribute)Attribute.GetCustomAttribute(field, typeof(EnumAttribute));
                    // Members without EnumAttribute get no item, so a combo can hold fewer items
                    // than its enum has members.
                    if (attribute == null) continue;
                    combo.Items.Add(LocalizationManager.Instance.SelectString(attribute.Caption));
                    // Items and type-const indices are added in pairs, so combo index i maps to
                    // the value of the i-th captioned member. Members A = 0 and C = 7 with the
                    // attribute, plus B = 5 without it, give items {A, C} and indices {0, 7}.
                    // Index 1 then stands for 7.
                    combo.AddTypeConstIndex(Convert.ToInt32(field.GetValue(null)));
                }
            }
            else if (number != null)
            {
                // An int gets its full range, no decimals and a step of 1. A float gets
                // ±10,000,000,000, 3 decimals and a step of 0.1. NumberEdit controls chosen from
                // handler_control_type_dict_ take the same settings, decided by their property's
                // type.
                number.Minimum = type == typeof(int) ? int.MinValue : (decimal)-10000000000;
                number.Maximum = type == typeof(int) ? int.MaxValue : (decimal)10000000000;
                number.DecimalPlaces = type == typeof(int) ? 0 : 3;
                number.Increment = type == typeof(int) ? 1 : (decimal)0.1;
            }
            else if (vector != null)
            {
                // Each Vector3 component gets the float settings of a NumberEdit: ±10,000,000,000
                // per axis, 3 decimals and a step of 0.1, set through chained assignments for X, Y
                // and Z.
                vector.MinimumX = vector.MinimumY = vector.MinimumZ = (decimal)-10000000000;
                vector.MaximumX = vector.MaximumY = vector.MaximumZ = (decimal)10000000000;
                vector.DecimalPlaces = 3;
                vector.Increment = (decimal)0.1;
            }
        }

        /// <summary>
        /// Shows a stored value in its control and marks it valid or not. Runs inside
        /// InRefreshInspectorContainer, so the handlers do not store it back.
        /// </summary>
        private static void LoadValue(System.Windows.Forms.Control control, object value, ValueValidateType validate)
        {
            // The ColorSelectButton exclusion keeps colour buttons out of the check-box branch so
            // that they reach their own branch further down. The order of these tests decides
            // which branch a control takes, so a new control kind must be placed with care.
            if (control is Fenvarex.Control.CheckBox && !(control is ColorSelectButton))
            {
                var c = (Fenvarex.Control.CheckBox)control;
                // A value that is not a bool, null included, leaves the check state as it was, yet
                // the validity mark is still set on the next line.
                if (value is bool) c.Checked = (bool)value;
                c.ValueValidate = validate;
            }
            else if (control is Fenvarex.Control.ComboBox)
            {
                var c = (Fenvarex.Control.ComboBox)control;
                // Maps the enum value back to its combo index, the inverse of the pairs added in
                // SetUpControl. With {0, 7}, a stored 7 selects index 1. A null value leaves the
                // selection as it was.
                if (value != null) c.ChangeSelectedIndexFromTypeConstIndex(Convert.ToInt32(value));
                c.ValueValidate = validate;
            }
            else if (control is NumberEdit)
            {
                var c = (NumberEdit)control;
                // Convert.ToDecimal turns the int or float into a decimal, which is then clamped
                // into the control's range. A float of 2e10 shows as 10,000,000,000, while an int
                // always fits its full range. Conversion happens before the clamp, so only values
                // that a decimal can hold reach it.
                if (value != null) c.Value = System.Math.Min(c.Maximum, System.Math.Max(c.Minimum, Convert.ToDecimal(value)));
                c.ValueValidate = validate;
            }
            else if (control is Fenvarex.Control.TextBox)
            {
                var c = (Fenvarex.Control.TextBox)control;
                // This is a direct cast, so a value of another type throws InvalidCastException. A
                // null value leaves the text unchanged.
                if (value != null) c.Text = (string)value;
                c.ValueValidate = validate;
            }
            else if (control is InspectorViewResourceSelectBox)
            {
                var c = (InspectorViewResourceSelectBox)control;
                // Resource names load like text boxes. Setting Text can raise TextChanged, and the
                // generic handler of this control ignores that while InRefreshInspectorContainer
                // is set.
                if (value != null) c.Text = (string)value;
                c.ValueValidate = validate;
            }
            else if (control is VectorEdit)
            {
                var c = (VectorEdit)control;
                // The as-cast yields null for any other type and leaves all three values
                // untouched. All three axes then get the same validity mark, because the whole
                // vector is one parameter that either differs across the selection or does not.
                var v = value as Fenvarex.Math.Vector3;
                if (v != null) { c.ValueX = (decimal)v.x_; c.ValueY = (decimal)v.y_; c.ValueZ = (decimal)v.z_; }
                c.ValueValidateX = c.ValueValidateY = c.ValueValidateZ = validate;
            }
            else if (control is ColorSelectButton)
            {
                var c = (ColorSelectButton)control;
                var color = value as ColorRGBA;
                // DecimalColor is given alpha first, then red, green and blue. The ColorRGBA built
                // in AttachSetValue receives red, green, blue and alpha in that order.
                if (color != null) c.Color = new DecimalColor((decimal)color.a_, (decimal)color.r_, (decimal)color.g_, (decimal)color.b_);
                c.ValueValidate = validate;
            }
        }

        /// <summary>
        /// The generic handlers of a parameter that has no handler class: each edit goes to the
        /// selected nodes through SolutionManager.SetValue in one undo step (a drag is one step at
        /// its end).
        /// </summary>
        private static void AttachSetValue(System.Windows.Forms.Control control, string key, Type type)
        {
            // ColorSelectButton is tested first, so a colour button always takes this branch. A
            // control that matches no branch, such as a Label, gets no generic handlers.
            if (control is ColorSelectButton)
            {
                var c = (ColorSelectButton)control;
                // Every generic handler here has the same shape: skip while
                // InRefreshInspectorContainer is set, call SetValue with true as its first
                // argument, then Repaint. The decimal colour channels are narrowed to float for
                // ColorRGBA.
                c.ColorChange += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, new ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A)); Repaint(); } };
            }
            else if (control is Fenvarex.Control.CheckBox)
            {
                var c = (Fenvarex.Control.CheckBox)control;
                // Each toggle stores its state at once. A check box has no drag, so every change
                // is already a final value.
                c.CheckedChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, c.Checked); Repaint(); } };
            }
            else if (control is Fenvarex.Control.ComboBox)
            {
                var c = (Fenvarex.Control.ComboBox)control;
                // TypeConstIndexFromSelectedIndex reads back the value paired with the selected
                // item in SetUpControl, and Enum.ToObject boxes it as the property's enum type.
                // With pairs {0, 7}, selecting index 1 stores the member whose value is 7.
                c.SelectedIndexChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, Enum.ToObject(type, c.TypeConstIndexFromSelectedIndex())); Repaint(); } };
            }
            else if (control is NumberEdit)
            {
                var c = (NumberEdit)control;
                // Converts back to the property's type: the (int) cast truncates toward zero and
                // the (float) cast rounds to the nearest float. Because int controls have
                // DecimalPlaces 0, their value is already whole, so 3m becomes 3.
                Func<decimal, object> convert = v => type == typeof(int) ? (object)(int)v : (object)(float)v;
                // During a drag InDragging makes the first argument false, so intermediate values
                // reach the nodes without closing an undo step. Typed or spun values pass true and
                // close one at once.
                c.ValueChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(!c.InDragging, key, convert(c.Value)); Repaint(); } };
                c.MouseUp += (s, e) =>
                {
                    // Only a mouse release after a change commits anything. A click that leaves
                    // the value equal to DragBeginValue stores nothing.
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer && c.DragBeginValue != c.Value)
                    {
                        // The value is first reset to where the drag began, without closing a
                        // step, and then the final value is stored with true. The recorded step
                        // therefore runs from start to end. For example, a drag from 1.0 to 3.5
                        // writes intermediate values with false, and on release writes 1.0 with
                        // false and then 3.5 with true.
                        SolutionManager.Instance.SetValue(false, key, convert(c.DragBeginValue));
                        SolutionManager.Instance.SetValue(true, key, convert(c.Value));
                        Repaint();
                    }
                };
            }
            else if (control is Fenvarex.Control.TextBox)
            {
                var c = (Fenvarex.Control.TextBox)control;
                // Validated fires after focus leaves the box and validation succeeds, so a typed
                // edit is stored once when the user moves on, not on every keystroke.
                c.Validated += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, c.Text); Repaint(); } };
            }
            else if (control is InspectorViewResourceSelectBox)
            {
                // This branch serves keys mapped to InspectorViewResourceSelectBox in
                // handler_control_type_dict_ that have no case in AttachHandler;
                // Texture_Layer1_PictureName is one.
                var c = (InspectorViewResourceSelectBox)control;
                // TextChanged stores every change. After a store, the validity mark goes back to
                // Validate, because every selected node now holds the same name, so a differs mark
                // set by LoadValue no longer applies.
                c.TextChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, (object)c.Text); c.ValueValidate = ValueValidateType.Validate; Repaint(); } };
            }
            else if (control is VectorEdit)
            {
                var c = (VectorEdit)control;
                // Each axis reports to InspectorEditCommit with exactly one of the three flags
                // set, in X, Y, Z order. The same flags go with the value change and with the drag
                // end of that axis.
                c.ValueXChanged += (s, e) => InspectorEditCommit.OnVectorChanged(c, key, true, false, false);
                c.ValueYChanged += (s, e) => InspectorEditCommit.OnVectorChanged(c, key, false, true, false);
                c.ValueZChanged += (s, e) => InspectorEditCommit.OnVectorChanged(c, key, false, false, true);
                c.DragEndX += (s, e) => InspectorEditCommit.OnVectorDragEnd(c, key, true, false, false);
                c.DragEndY += (s, e) => InspectorEditCommit.OnVectorDragEnd(c, key, false, true, false);
                c.DragEndZ += (s, e) => InspectorEditCommit.OnVectorDragEnd(c, key, false, false, true);
            }
        }

        /// <summary>
        /// The control type each handler class of the built parts expects for its key.
        /// </summary>
        private static readonly Dictionary<string, Type> handler_control_type_dict_ = new Dictionary<string, Type>
        {
            { "GenerateShape_Area_Slope", typeof(VectorEdit) },
            { "GenerateShape_Area_Scale", typeof(VectorEdit) },
            { "GenerateShape_HorizontalArea_StartAngle", typeof(NumberEdit) },
            { "GenerateShape_HorizontalArea_EndAngle", typeof(NumberEdit) },
            { "GenerateShape_VerticalArea_StartAngle", typeof(NumberEdit) },
            { "GenerateShape_VerticalArea_EndAngle", typeof(NumberEdit) },
            { "Translate_Basic_TranslateType", typeof(Fenvarex.Control.ComboBox) },
            { "Translate_Value_Initial", typeof(VectorEdit) },
            { "Translate_Value_Range", typeof(VectorEdit) },
            { "Translate_Speed_Initial", typeof(VectorEdit) },
            { "Basic_Basic_ActiveStart", typeof(NumberEdit) },
            { "Basic_Basic_ActiveStartRange", typeof(NumberEdit) },
            { "Basic_Basic_RootLife", typeof(NumberEdit) },
            { "Basic_Basic_Life", typeof(NumberEdit) },
            { "Basic_Basic_LifeRange", typeof(NumberEdit) },
            { "Basic_Basic_LifeEndlessRepeat", typeof(Fenvarex.Control.CheckBox) },
            { "Basic_Basic_ExpirationType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_Basic_SortPriority", typeof(NumberEdit) },
            { "Basic_Basic_ZSort", typeof(Fenvarex.Control.CheckBox) },
            { "Basic_Basic_AdvancedFrame", typeof(NumberEdit) },
            { "Basic_Basic_WholeZSort", typeof(Fenvarex.Control.CheckBox) },
            { "Basic_Basic_PrioritySort", typeof(Fenvarex.Control.CheckBox) },
            { "Basic_Basic_Version1_5", typeof(Fenvarex.Control.CheckBox) },
            { "Basic_Basic_Version1_6", typeof(Fenvarex.Control.CheckBox) },
            { "Basic_Basic_ReferenceNodeName", typeof(Fenvarex.Control.TextBox) },
            { "Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_ParentNodeInfluence_RotateParentNodeInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Basic_ParentNodeInfluence_ParentAlphaRate", typeof(NumberEdit) },
            { "Basic_ParentNodeInfluence_ParentColorRate", typeof(NumberEdit) },
            { "Rotate_Acceleration_Initial", typeof(VectorEdit) },
            { "Rotate_Acceleration_InitialX", typeof(NumberEdit) },
            { "Rotate_Acceleration_Range", typeof(VectorEdit) },
            { "Rotate_Acceleration_RangeX", typeof(NumberEdit) },
            { "Scale_Basic_ScaleType", typeof(Fenvarex.Control.ComboBox) },
            { "Scale_Basic_Square", typeof(Fenvarex.Control.CheckBox) },
            { "Scale_Value_Initial", typeof(VectorEdit) },
            { "Scale_Value_InitialX", typeof(NumberEdit) },
            { "Scale_Value_Range", typeof(VectorEdit) },
            { "Rotate_Basic_RotateType", typeof(Fenvarex.Control.ComboBox) },
            { "Rotate_Value_Initial", typeof(VectorEdit) },
            { "Rotate_Value_InitialX", typeof(NumberEdit) },
            { "Rotate_Value_Range", typeof(VectorEdit) },
            { "Rotate_Value_RangeX", typeof(NumberEdit) },
            { "Rotate_Speed_Initial", typeof(VectorEdit) },
            { "Rotate_Speed_InitialX", typeof(NumberEdit) },
            { "Rotate_Speed_Range", typeof(VectorEdit) },
            { "Rotate_Speed_RangeX", typeof(NumberEdit) },
            { "Scale_Value_RangeX", typeof(NumberEdit) },
            { "Scale_Speed_Initial", typeof(VectorEdit) },
            { "Scale_Speed_InitialX", typeof(NumberEdit) },
            { "Scale_Speed_Range", typeof(VectorEdit) },
            { "Scale_Speed_RangeX", typeof(NumberEdit) },
            { "Scale_Acceleration_Initial", typeof(VectorEdit) },
            { "Scale_Acceleration_InitialX", typeof(NumberEdit) },
            { "Scale_Acceleration_Range", typeof(VectorEdit) },
            { "Scale_Acceleration_RangeX", typeof(NumberEdit) },
            { "Field_Basic_FieldGoalShapeType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Basic_ModelName", typeof(InspectorViewResourceSelectBox) },
            { "Field_Area_Inside", typeof(NumberEdit) },
            { "Field_Area_Outside", typeof(VectorEdit) },
            { "Field_Area_Slope", typeof(VectorEdit) },
            { "Field_Area_Scale", typeof(VectorEdit) },
            { "Field_HorizontalArea_StartAngle", typeof(NumberEdit) },
            { "Field_HorizontalArea_EndAngle", typeof(NumberEdit) },
            { "Field_VerticalArea_StartAngle", typeof(NumberEdit) },
            { "Field_VerticalArea_EndAngle", typeof(NumberEdit) },
            { "Field_Term_Start", typeof(NumberEdit) },
            { "Field_Term_End", typeof(NumberEdit) },
            { "Field_CenterPosition_Initial", typeof(VectorEdit) },
            { "Field_Influence_FieldInfluenceType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Option_Noise", typeof(NumberEdit) },
            { "Field_Option_OldV16Compatible", typeof(Fenvarex.Control.CheckBox) },
            { "Color_Basic_ColorType", typeof(Fenvarex.Control.ComboBox) },
            { "Color_Basic_Flat", typeof(Fenvarex.Control.CheckBox) },
            { "Color_Basic_RandomSync", typeof(Fenvarex.Control.CheckBox) },
            { "Color_Center_Value", typeof(CustomColorSelectButton) },
            { "Color_Center_Range", typeof(CustomColorSelectButton) },
            { "Color_Center_RandomChannelSync", typeof(Fenvarex.Control.CheckBox) },
            { "Color_VertexLeftTop_Value", typeof(CustomColorSelectButton) },
            { "Color_VertexLeftTop_Range", typeof(CustomColorSelectButton) },
            { "Color_VertexLeftTop_RandomChannelSync", typeof(Fenvarex.Control.CheckBox) },
            { "Color_VertexRightTop_Value", typeof(CustomColorSelectButton) },
            { "Color_VertexRightTop_Range", typeof(CustomColorSelectButton) },
            { "Color_VertexRightTop_RandomChannelSync", typeof(Fenvarex.Control.CheckBox) },
            { "Color_VertexLeftBottom_Value", typeof(CustomColorSelectButton) },
            { "Color_VertexLeftBottom_Range", typeof(CustomColorSelectButton) },
            { "Color_VertexLeftBottom_RandomChannelSync", typeof(Fenvarex.Control.CheckBox) },
            { "Color_VertexRightBottom_Value", typeof(CustomColorSelectButton) },
            { "Color_VertexRightBottom_Range", typeof(CustomColorSelectButton) },
            { "Color_VertexRightBottom_RandomChannelSync", typeof(Fenvarex.Control.CheckBox) },
            { "Blend_Basic_BlendType", typeof(Fenvarex.Control.ComboBox) },
            { "Blend_Basic_BlendAlphaType", typeof(Fenvarex.Control.ComboBox) },
            { "Blend_Basic_Alpha", typeof(NumberEdit) },
            { "Blend_Basic_Range", typeof(NumberEdit) },
            { "Blend_Basic_StartTimeRange", typeof(NumberEdit) },
            { "Blend_Basic_AlphaTest", typeof(Fenvarex.Control.CheckBox) },
            { "Blend_Basic_AlphaTestType", typeof(Fenvarex.Control.ComboBox) },
            { "Blend_Basic_AlphaRef", typeof(NumberEdit) },
            { "Material_DrawControl_Culling", typeof(Fenvarex.Control.CheckBox) },
            { "Material_DrawControl_DepthWrite", typeof(Fenvarex.Control.CheckBox) },
            { "Material_DrawControl_DepthTestType", typeof(Fenvarex.Control.ComboBox) },
            { "Material_DrawControl_FogEffect", typeof(NumberEdit) },
            { "Material_DrawControl_Lighting", typeof(Fenvarex.Control.CheckBox) },
            { "Texture_Basic_TextureDrawType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture_Basic_SpecularFactor", typeof(NumberEdit) },
            { "Texture_Basic_SpecularColor", typeof(CustomColorSelectButton) },
            { "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", typeof(VectorEdit) },
            { "Texture1_Rotate_Speed_Range", typeof(VectorEdit) },
            { "Texture1_Rotate_Acceleration_Initial", typeof(VectorEdit) },
            { "Texture1_Rotate_Acceleration_Range", typeof(VectorEdit) },
            { "Texture1_Scale_MotionType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture1_Scale_Value_Initial", typeof(VectorEdit) },
            { "Texture1_Scale_Value_Range", typeof(VectorEdit) },
            { "Texture1_Scale_Speed_Initial", typeof(VectorEdit) },
            { "Texture1_Color_Scale_Rgb_Value_Initial", typeof(CustomColorSelectButton) },
            { "Texture1_Color_Scale_Rgb_Value_Range", typeof(CustomColorSelectButton) },
            { "Texture1_Color_Scale_Alpha_MotionType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture1_Color_Scale_Alpha_Value_Initial", typeof(NumberEdit) },
            { "Texture1_Color_Scale_Alpha_Value_Range", typeof(NumberEdit) },
            { "Texture1_Translate_MotionType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture1_Translate_Value_Initial", typeof(VectorEdit) },
            { "Texture1_Translate_Value_Range", typeof(VectorEdit) },
            { "Texture1_Translate_Speed_Initial", typeof(VectorEdit) },
            { "Texture1_Translate_Speed_Range", typeof(VectorEdit) },
            { "Texture1_Translate_Acceleration_Initial", typeof(VectorEdit) },
            { "Texture1_Translate_Acceleration_Range", typeof(VectorEdit) },
            { "Texture1_Scale_Speed_Range", typeof(VectorEdit) },
            { "Texture1_Scale_Acceleration_Initial", typeof(VectorEdit) },
            { "Texture1_Scale_Acceleration_Range", typeof(VectorEdit) },
            { "Texture_Layer1_PictureName", typeof(InspectorViewResourceSelectBox) },
            { "Texture_Layer2_PictureName", typeof(InspectorViewResourceSelectBox) },
            { "Texture_Layer2_TextureAddressType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture_Layer2_TextureFilterType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_PivotPoint_Value_Initial", typeof(VectorEdit) },
            { "Texture2_MappingType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture_Layer2_TextureAnimationType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_Animation_TimeScale", typeof(NumberEdit) },
            { "Texture2_Animation_StartTime_Range", typeof(NumberEdit) },
            { "Texture2_Animation_ReverseX_SwitchStateType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_Animation_ReverseY_SwitchStateType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture_Layer2_CropRandom", typeof(Fenvarex.Control.CheckBox) },
            { "Texture_Layer2_TextureCropAnimationType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_Animation_Crop_UnitTime", typeof(NumberEdit) },
            { "Texture2_Color_Scale_Rgb_MotionType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_Color_Scale_Rgb_Value_Initial", typeof(CustomColorSelectButton) },
            { "Texture2_Color_Scale_Rgb_Value_Range", typeof(CustomColorSelectButton) },
            { "Texture2_Color_Scale_Alpha_MotionType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_Color_Scale_Alpha_Value_Initial", typeof(NumberEdit) },
            { "Texture2_Color_Scale_Alpha_Value_Range", typeof(NumberEdit) },
            { "Texture2_Translate_MotionType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_Translate_Value_Initial", typeof(VectorEdit) },
            { "Texture2_Translate_Value_Range", typeof(VectorEdit) },
            { "Texture2_Translate_Speed_Initial", typeof(VectorEdit) },
            { "Texture2_Translate_Speed_Range", typeof(VectorEdit) },
            { "Texture2_Translate_Acceleration_Initial", typeof(VectorEdit) },
            { "Texture2_Translate_Acceleration_Range", typeof(VectorEdit) },
            { "Texture2_Rotate_MotionType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_Rotate_Value_Initial", typeof(VectorEdit) },
            { "Texture2_Rotate_Value_Range", typeof(VectorEdit) },
            { "Texture2_Rotate_Speed_Initial", typeof(VectorEdit) },
            { "Texture2_Rotate_Speed_Range", typeof(VectorEdit) },
            { "Texture2_Rotate_Acceleration_Initial", typeof(VectorEdit) },
            { "Texture2_Rotate_Acceleration_Range", typeof(VectorEdit) },
            { "Texture2_Scale_MotionType", typeof(Fenvarex.Control.ComboBox) },
            { "Texture2_Scale_Value_Initial", typeof(VectorEdit) },
            { "Texture2_Scale_Value_Range", typeof(VectorEdit) },
            { "Texture2_Scale_Speed_Initial", typeof(VectorEdit) },
            { "Texture2_Scale_Speed_Range", typeof(VectorEdit) },
            { "Texture2_Scale_Acceleration_Initial", typeof(VectorEdit) },
            { "Texture2_Scale_Acceleration_Range", typeof(VectorEdit) },
            { "Deformation_Basic_TransformType", typeof(Fenvarex.Control.ComboBox) },
            { "Deformation_Basic_CenterPosition", typeof(VectorEdit) },
            { "Deformation_Size_Value", typeof(VectorEdit) },
            { "Deformation_VertexLeftTop_Value", typeof(VectorEdit) },
            { "Deformation_VertexLeftTop_Range", typeof(VectorEdit) },
            { "Deformation_VertexRightTop_Value", typeof(VectorEdit) },
            { "Deformation_VertexRightTop_Range", typeof(VectorEdit) },
            { "Deformation_Smoothing_LimitAngle", typeof(NumberEdit) },
            { "Deformation_VertexLeftBottom_Value", typeof(VectorEdit) },
            { "Deformation_VertexLeftBottom_Range", typeof(VectorEdit) },
            { "Deformation_VertexRightBottom_Value", typeof(VectorEdit) },
            { "Deformation_VertexRightBottom_Range", typeof(VectorEdit) },
            { "Deformation_Vertex_Value", typeof(NumberEdit) },
            { "Detail_Basic_NullType", typeof(Fenvarex.Control.ComboBox) },
            { "Detail_Basic_QuadType", typeof(Fenvarex.Control.ComboBox) },
            { "Detail_Basic_ModelType", typeof(Fenvarex.Control.ComboBox) },
            { "Detail_Basic_StripeType", typeof(Fenvarex.Control.ComboBox) },
            { "Detail_Basic_FacingType", typeof(Fenvarex.Control.ComboBox) },
            { "Detail_Soft_EnableSoft", typeof(Fenvarex.Control.CheckBox) },
            { "Detail_Soft_Threshold", typeof(NumberEdit) },
            { "Goal_Basic_FieldGoalShapeType", typeof(Fenvarex.Control.ComboBox) },
            { "Goal_Basic_ModelName", typeof(InspectorViewResourceSelectBox) },
            { "Goal_Area_Inside", typeof(NumberEdit) },
            { "Goal_Area_Outside", typeof(VectorEdit) },
            { "Goal_Area_Scale", typeof(VectorEdit) },
            { "Goal_HorizontalArea_StartAngle", typeof(NumberEdit) },
            { "Goal_HorizontalArea_EndAngle", typeof(NumberEdit) },
            { "Goal_VerticalArea_StartAngle", typeof(NumberEdit) },
            { "Goal_VerticalArea_EndAngle", typeof(NumberEdit) },
            { "Goal_Term_Start", typeof(NumberEdit) },
            { "Goal_Term_End", typeof(NumberEdit) },
            { "Goal_Position_Initial", typeof(VectorEdit) },
            { "Falloff_EnableFalloff", typeof(Fenvarex.Control.CheckBox) },
            { "Falloff_Rate_Value_Initial", typeof(NumberEdit) },
            { "Falloff_Begin_Rgb_Value_Initial", typeof(CustomColorSelectButton) },
            { "Falloff_Begin_Alpha_Value_Initial", typeof(NumberEdit) },
            { "Falloff_End_Rgb_Value_Initial", typeof(CustomColorSelectButton) },
            { "Falloff_End_Alpha_Value_Initial", typeof(NumberEdit) },
            { "Field_Basic_FieldCollisionShapeType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Size_FieldCollisionSizeType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Position_FieldGoalPositionType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Position_FieldPosType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Axis_FieldAxisType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Slope_FieldCollisionSlopeType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Basic_FieldPlaneType", typeof(Fenvarex.Control.ComboBox) },
            { "Field_Size_Initial", typeof(VectorEdit) },
            { "Field_Position_Initial", typeof(VectorEdit) },
            { "Field_Axis_Initial", typeof(VectorEdit) },
            { "Field_Slope_Initial", typeof(VectorEdit) },
        };

        /// <summary>
        /// Creates the handler class of a key for its new control and attaches its events; the
        /// handler's type filter runs at the end of this build's group, and the one returned runs
        /// at the end of the later builds. has_handler is false where the key has no handler class.
        /// </summary>
        private static InspectorBuilder.PredicateDelegate AttachHandler(InspectorBuilder builder, string key, System.Windows.Forms.Control control, out bool has_handler)
        {
            // A fresh IdeNodeInspectorBuilder serves as the receiver of the Bind* calls in the
            // last Field cases. The other cases do not use it.
            IdeNodeInspectorBuilder binder = new IdeNodeInspectorBuilder();
            // These are the out targets of the Bind* calls. In the cases that use them, execute
            // runs a filter in this build's group, and refresh, or the handler's own delegate, is
            // handed back for later builds.
            Action<RollupControlGridPanel> execute, refresh;
            // has_handler is set true first, so every case that returns leaves it true; only the
            // default case clears it.
            has_handler = true;
            // Each case is keyed by the property name and casts control to the type
            // handler_control_type_dict_ chose for that key. A key that has a case here but no
            // dictionary entry would get its default control type instead, so the cast must match
            // that type.
            switch (key)
            {
                // Plain cases follow one pattern. A handler object keeps the control in a field
                // and subscribes its own methods, so the control's events hold a reference to it.
                // A VectorEdit gets a value-changed and a drag-end handler for each axis, and null
                // is returned because there is no type filter.
                case "GenerateShape_Area_Slope": { var h = new GenerateShapeAreaSlopeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                // The AreaScaleEditHandlers class keeps its control in a field named edit rather
                // than c; the six per-axis subscriptions are otherwise the same as in the slope
                // case above.
                case "GenerateShape_Area_Scale": { var h = new AreaScaleEditHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnValueXDragEnd; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnValueYDragEnd; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnValueZDragEnd; return null; }
                // Number handlers listen to ValueChanged and to MouseUp, the release that ends a
                // drag, which mirrors the two events the generic NumberEdit path in AttachSetValue
                // uses.
                case "GenerateShape_HorizontalArea_StartAngle": { var h = new HorizontalStartAngleEditHandlers { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnValueDragEnd; return null; }
                case "GenerateShape_HorizontalArea_EndAngle": { var h = new HorizontalEndAngleEditHandlers { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnValueDragEnd; return null; }
                case "GenerateShape_VerticalArea_StartAngle": { var h = new VerticalStartAngleEditHandlers { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnValueDragEnd; return null; }
                case "GenerateShape_VerticalArea_EndAngle": { var h = new VerticalEndAngleEditHandlers { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnValueDragEnd; return null; }
                // Type-filter cases take three steps. The handler keeps its filter in type_filter.
                // It registers one method to run at the end of this build's group. It returns
                // another, which AddParameterControl stores in type_filter_dict_ and registers
                // again on every later build of this control.
                case "Translate_Basic_TranslateType": { var h = new TranslateTypeComboHandlers { combo = (Fenvarex.Control.ComboBox)control }; h.combo.SelectedIndexChanged += h.OnTranslateTypeChanged; h.type_filter = h.FilterTranslateControls; builder.SetOnEndGroupDelegate(h.ApplyTypeFilter); return h.ReapplyTypeFilter; }
                // The translate value vectors use the plain six-subscription pattern, so they
                // return null and are never re-registered on later builds.
                case "Translate_Value_Initial": { var h = new TranslateValueInitialEditHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnValueXDragEnd; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnValueYDragEnd; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Translate_Value_Range": { var h = new TranslateValueRangeEditHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnValueXDragEnd; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnValueYDragEnd; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Translate_Speed_Initial": { var h = new TranslateSpeedInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                // The Basic group's number rows all take ValueChanged for the running value and
                // MouseUp through a handler method named OnDragEnd.
                case "Basic_Basic_ActiveStart": { var h = new BasicBasicActiveStartHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Basic_Basic_ActiveStartRange": { var h = new BasicBasicActiveStartRangeHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Basic_Basic_RootLife": { var h = new BasicBasicRootLifeHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Basic_Basic_Life": { var h = new BasicBasicLifeHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Basic_Basic_LifeRange": { var h = new BasicBasicLifeRangeHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                // Check boxes subscribe CheckedChanged only. A toggle has no drag, so no second
                // event is needed.
                case "Basic_Basic_LifeEndlessRepeat": { var h = new BasicBasicLifeEndlessRepeatHandler { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.OnCheckedChanged; return null; }
                // Combos subscribe SelectedIndexChanged only. Their enum items were added earlier
                // by SetUpControl, before this handler was attached.
                case "Basic_Basic_ExpirationType": { var h = new BasicBasicExpirationTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Basic_Basic_SortPriority": { var h = new BasicBasicSortPriorityHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Basic_Basic_ZSort": { var h = new BasicBasicZSortHandler { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Basic_Basic_AdvancedFrame": { var h = new BasicBasicAdvancedFrameHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Basic_Basic_WholeZSort": { var h = new BasicBasicWholeZSortHandler { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Basic_Basic_PrioritySort": { var h = new BasicBasicPrioritySortHandler { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Basic_Basic_Version1_5": { var h = new BasicBasicVersion15Handler { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Basic_Basic_Version1_6": { var h = new BasicBasicVersion16Handler { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.OnCheckedChanged; return null; }
                // This text box stores through its handler on TextChanged, so unlike the generic
                // text path, which waits for Validated, it reacts to every change of text.
                case "Basic_Basic_ReferenceNodeName": { var h = new BasicBasicReferenceNodeNameHandler { c = (Fenvarex.Control.TextBox)control }; h.c.TextChanged += h.OnTextChanged; return null; }
                // The eight parent-node influence combos each get their own handler class with the
                // same single subscription. None of them filters other rows, so all return null.
                case "Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType": { var h = new BasicParentNodeInfluenceTranslateParentNodeInfluenceTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Basic_ParentNodeInfluence_RotateParentNodeInfluenceType": { var h = new BasicParentNodeInfluenceRotateParentNodeInfluenceTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType": { var h = new BasicParentNodeInfluenceScaleParentNodeInfluenceTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType": { var h = new BasicParentNodeInfluenceMatrixParentNodeInfluenceTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType": { var h = new BasicParentNodeInfluenceFieldTranslateParentNodeInfluenceTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType": { var h = new BasicParentNodeInfluenceFieldRotateParentNodeInfluenceTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType": { var h = new BasicParentNodeInfluenceFieldScaleParentNodeInfluenceTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType": { var h = new BasicParentNodeInfluenceAlphaParentNodeInfluenceTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                // The parent alpha and colour rates are float-range NumberEdits and follow the
                // ValueChanged plus MouseUp pattern of the number rows.
                case "Basic_ParentNodeInfluence_ParentAlphaRate": { var h = new BasicParentNodeInfluenceParentAlphaRateHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Basic_ParentNodeInfluence_ParentColorRate": { var h = new BasicParentNodeInfluenceParentColorRateHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Rotate_Acceleration_Initial": { var h = new RotateAccelerationInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                // Several Rotate and Scale handler classes name their control field after the
                // parameter. The subscriptions are the same as in the other number and vector
                // cases.
                case "Rotate_Acceleration_InitialX": { var h = new RotationAccelerationInitialXHandler { control_rotation_acceleration_initialx = (NumberEdit)control }; h.control_rotation_acceleration_initialx.ValueChanged += h.OnValueChanged; h.control_rotation_acceleration_initialx.MouseUp += h.OnDragEnd; return null; }
                case "Rotate_Acceleration_Range": { var h = new RotationAccelerationRangeHandler { control_rotation_acceleration_range = (VectorEdit)control }; h.control_rotation_acceleration_range.ValueXChanged += h.OnValueXChanged; h.control_rotation_acceleration_range.DragEndX += h.OnValueXDragEnd; h.control_rotation_acceleration_range.ValueYChanged += h.OnValueYChanged; h.control_rotation_acceleration_range.DragEndY += h.OnValueYDragEnd; h.control_rotation_acceleration_range.ValueZChanged += h.OnValueZChanged; h.control_rotation_acceleration_range.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Rotate_Acceleration_RangeX": { var h = new RotationAccelerationRangeXHandler { control_rotation_acceleration_rangex = (NumberEdit)control }; h.control_rotation_acceleration_rangex.ValueChanged += h.OnValueChanged; h.control_rotation_acceleration_rangex.MouseUp += h.OnDragEnd; return null; }
                // The scale type combo follows the type-filter pattern. InvokeTypeFilter runs at
                // this group's end, and InvokeTypeFilterAgain is kept for later builds.
                case "Scale_Basic_ScaleType": { var h = new ScaleTypeHandler { control_scale_basic_scaletype = (Fenvarex.Control.ComboBox)control }; h.control_scale_basic_scaletype.SelectedIndexChanged += h.OnScaleTypeChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.InvokeTypeFilter); return h.InvokeTypeFilterAgain; }
                case "Scale_Basic_Square": { var h = new ScaleSquareHandler { control_scale_basic_square = (Fenvarex.Control.CheckBox)control }; h.control_scale_basic_square.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Scale_Value_Initial": { var h = new ScaleValueInitialHandler { control_scale_value_initial = (VectorEdit)control }; h.control_scale_value_initial.ValueXChanged += h.OnValueXChanged; h.control_scale_value_initial.DragEndX += h.OnValueXDragEnd; h.control_scale_value_initial.ValueYChanged += h.OnValueYChanged; h.control_scale_value_initial.DragEndY += h.OnValueYDragEnd; h.control_scale_value_initial.ValueZChanged += h.OnValueZChanged; h.control_scale_value_initial.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Scale_Value_InitialX": { var h = new ScaleValueInitialXHandler { control_scale_value_initialx = (NumberEdit)control }; h.control_scale_value_initialx.ValueChanged += h.OnValueChanged; h.control_scale_value_initialx.MouseUp += h.OnDragEnd; return null; }
                case "Scale_Value_Range": { var h = new ScaleValueRangeHandler { control_scale_value_range = (VectorEdit)control }; h.control_scale_value_range.ValueXChanged += h.OnValueXChanged; h.control_scale_value_range.DragEndX += h.OnValueXDragEnd; h.control_scale_value_range.ValueYChanged += h.OnValueYChanged; h.control_scale_value_range.DragEndY += h.OnValueYDragEnd; h.control_scale_value_range.ValueZChanged += h.OnValueZChanged; h.control_scale_value_range.DragEndZ += h.OnValueZDragEnd; return null; }
                // The rotate type combo has a handler but no type filter, so the rows of the
                // Rotate group are not filtered by it here.
                case "Rotate_Basic_RotateType": { var h = new RotateBasicRotateTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Rotate_Value_Initial": { var h = new RotateValueInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Rotate_Value_InitialX": { var h = new RotateValueInitialXHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Rotate_Value_Range": { var h = new RotateValueRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Rotate_Value_RangeX": { var h = new RotateValueRangeXHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Rotate_Speed_Initial": { var h = new RotateSpeedInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Rotate_Speed_InitialX": { var h = new RotateSpeedInitialXHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Rotate_Speed_Range": { var h = new RotateSpeedRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Rotate_Speed_RangeX": { var h = new RotateSpeedRangeXHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                // From here to the Scale acceleration range, a drag ends on MouseUp events:
                // NumberEdit.MouseUp, and the per-axis MouseUpX, MouseUpY and MouseUpZ of
                // VectorEdit, instead of DragEndX to DragEndZ.
                case "Scale_Value_RangeX": { var h = new ValueRangeXHandler { editor = (NumberEdit)control }; h.editor.ValueChanged += h.OnValueChanged; h.editor.MouseUp += h.OnMouseUp; return null; }
                case "Scale_Speed_Initial": { var h = new SpeedInitialHandler { editor = (VectorEdit)control }; h.editor.ValueXChanged += h.OnValueXChanged; h.editor.MouseUpX += h.OnMouseUpX; h.editor.ValueYChanged += h.OnValueYChanged; h.editor.MouseUpY += h.OnMouseUpY; h.editor.ValueZChanged += h.OnValueZChanged; h.editor.MouseUpZ += h.OnMouseUpZ; return null; }
                case "Scale_Speed_InitialX": { var h = new SpeedInitialXHandler { editor = (NumberEdit)control }; h.editor.ValueChanged += h.OnValueChanged; h.editor.MouseUp += h.OnMouseUp; return null; }
                case "Scale_Speed_Range": { var h = new SpeedRangeHandler { editor = (VectorEdit)control }; h.editor.ValueXChanged += h.OnValueXChanged; h.editor.MouseUpX += h.OnMouseUpX; h.editor.ValueYChanged += h.OnValueYChanged; h.editor.MouseUpY += h.OnMouseUpY; h.editor.ValueZChanged += h.OnValueZChanged; h.editor.MouseUpZ += h.OnMouseUpZ; return null; }
                case "Scale_Speed_RangeX": { var h = new SpeedRangeXHandler { editor = (NumberEdit)control }; h.editor.ValueChanged += h.OnValueChanged; h.editor.MouseUp += h.OnMouseUp; return null; }
                case "Scale_Acceleration_Initial": { var h = new AccelerationInitialHandler { editor = (VectorEdit)control }; h.editor.ValueXChanged += h.OnValueXChanged; h.editor.MouseUpX += h.OnMouseUpX; h.editor.ValueYChanged += h.OnValueYChanged; h.editor.MouseUpY += h.OnMouseUpY; h.editor.ValueZChanged += h.OnValueZChanged; h.editor.MouseUpZ += h.OnMouseUpZ; return null; }
                case "Scale_Acceleration_InitialX": { var h = new AccelerationInitialXHandler { editor = (NumberEdit)control }; h.editor.ValueChanged += h.OnValueChanged; h.editor.MouseUp += h.OnMouseUp; return null; }
                case "Scale_Acceleration_Range": { var h = new AccelerationRangeHandler { editor = (VectorEdit)control }; h.editor.ValueXChanged += h.OnValueXChanged; h.editor.MouseUpX += h.OnMouseUpX; h.editor.ValueYChanged += h.OnValueYChanged; h.editor.MouseUpY += h.OnMouseUpY; h.editor.ValueZChanged += h.OnValueZChanged; h.editor.MouseUpZ += h.OnMouseUpZ; return null; }
                case "Scale_Acceleration_RangeX": { var h = new AccelerationRangeXHandler { editor = (NumberEdit)control }; h.editor.ValueChanged += h.OnValueChanged; h.editor.MouseUp += h.OnMouseUp; return null; }
                // The Field shape-type combo follows the type-filter pattern through a state
                // object named ComboFilterState, with ApplyShapeTypeFilter as its filter.
                case "Field_Basic_FieldGoalShapeType": { var h = new ComboFilterState { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnShapeTypeChanged; h.type_filter = h.ApplyShapeTypeFilter; builder.SetOnEndGroupDelegate(h.ApplyTypeFilter); return h.ReapplyTypeFilter; }
                // Model names arrive through the resource select box's TextChanged, one store per
                // change of the chosen name.
                case "Field_Basic_ModelName": { var h = new ModelNameHandler { selectBox = (InspectorViewResourceSelectBox)control }; h.selectBox.TextChanged += h.OnModelNameChanged; return null; }
                case "Field_Area_Inside": { var h = new AreaInsideHandler { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnDragEnd; return null; }
                // The Field area vectors name their drag-end methods OnDragEndX to OnDragEndZ, but
                // they subscribe the same DragEnd events as the other vector cases.
                case "Field_Area_Outside": { var h = new AreaOutsideHandler { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnDragEndX; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnDragEndY; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnDragEndZ; return null; }
                case "Field_Area_Slope": { var h = new AreaSlopeHandler { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnDragEndX; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnDragEndY; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnDragEndZ; return null; }
                case "Field_Area_Scale": { var h = new AreaScaleHandler { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnDragEndX; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnDragEndY; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnDragEndZ; return null; }
                case "Field_HorizontalArea_StartAngle": { var h = new HorizontalStartAngleHandler { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnDragEnd; return null; }
                case "Field_HorizontalArea_EndAngle": { var h = new HorizontalEndAngleHandler { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnDragEnd; return null; }
                case "Field_VerticalArea_StartAngle": { var h = new VerticalStartAngleHandler { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnDragEnd; return null; }
                case "Field_VerticalArea_EndAngle": { var h = new VerticalEndAngleHandler { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnDragEnd; return null; }
                // The Field term start and end are plain number rows with ValueChanged and
                // MouseUp.
                case "Field_Term_Start": { var h = new TermStartHandler { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnDragEnd; return null; }
                case "Field_Term_End": { var h = new TermEndHandler { edit = (NumberEdit)control }; h.edit.ValueChanged += h.OnValueChanged; h.edit.MouseUp += h.OnDragEnd; return null; }
                case "Field_CenterPosition_Initial": { var h = new FieldCenterPositionInitialEvents { c = (VectorEdit)control }; h.c.MouseUpX += h.Field_CenterPosition_Initial_X_MouseUp; h.c.ValueYChanged += h.Field_CenterPosition_Initial_Y_ValueChanged; h.c.MouseUpY += h.Field_CenterPosition_Initial_Y_MouseUp; h.c.ValueZChanged += h.Field_CenterPosition_Initial_Z_ValueChanged; h.c.MouseUpZ += h.Field_CenterPosition_Initial_Z_MouseUp; return null; }
                // The handlers from here to Color_VertexLeftBottom_Value name their methods after
                // the control and the event, yet subscribe the same events as the other cases.
                case "Field_Influence_FieldInfluenceType": { var h = new FieldInfluenceTypeEvents { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.Field_Influence_FieldInfluenceType_SelectedIndexChanged; return null; }
                case "Field_Option_Noise": { var h = new FieldOptionNoiseEvents { c = (NumberEdit)control }; h.c.ValueChanged += h.Field_Option_Noise_ValueChanged; h.c.MouseUp += h.Field_Option_Noise_MouseUp; return null; }
                case "Field_Option_OldV16Compatible": { var h = new FieldOptionOldV16CompatibleEvents { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.Field_Option_OldV16Compatible_CheckedChanged; return null; }
                // The colour type combo follows the type-filter pattern with differently named
                // methods: ParentPanel_OnValueChanged runs at this group's end, and
                // ParentPanel_OnSaveSolutionFieldValueChanging is returned for later builds.
                case "Color_Basic_ColorType": { var h = new ColorBasicColorTypeEvents { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.Color_Basic_ColorType_SelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.ParentPanel_OnValueChanged); return h.ParentPanel_OnSaveSolutionFieldValueChanging; }
                case "Color_Basic_Flat": { var h = new ColorBasicFlatEvents { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.Color_Basic_Flat_CheckedChanged; return null; }
                case "Color_Basic_RandomSync": { var h = new ColorBasicRandomSyncEvents { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.Color_Basic_RandomSync_CheckedChanged; return null; }
                // Colour buttons subscribe two events: ColorChange while the colour is being
                // picked and PopupClose when the picker popup closes.
                case "Color_Center_Value": { var h = new ColorCenterValueEvents { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.Color_Center_Value_ValueChanged; h.c.PopupClose += h.Color_Center_Value_PopupColorChanged; return null; }
                case "Color_Center_Range": { var h = new ColorCenterRangeEvents { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.Color_Center_Range_ValueChanged; h.c.PopupClose += h.Color_Center_Range_PopupColorChanged; return null; }
                case "Color_Center_RandomChannelSync": { var h = new ColorCenterRandomChannelSyncEvents { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.Color_Center_RandomChannelSync_CheckedChanged; return null; }
                case "Color_VertexLeftTop_Value": { var h = new ColorVertexLeftTopValueEvents { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.Color_VertexLeftTop_Value_ValueChanged; h.c.PopupClose += h.Color_VertexLeftTop_Value_PopupColorChanged; return null; }
                case "Color_VertexLeftTop_Range": { var h = new ColorVertexLeftTopRangeEvents { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.Color_VertexLeftTop_Range_ValueChanged; h.c.PopupClose += h.Color_VertexLeftTop_Range_PopupColorChanged; return null; }
                case "Color_VertexLeftTop_RandomChannelSync": { var h = new ColorVertexLeftTopRandomChannelSyncEvents { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.Color_VertexLeftTop_RandomChannelSync_CheckedChanged; return null; }
                case "Color_VertexRightTop_Value": { var h = new ColorVertexRightTopValueEvents { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.Color_VertexRightTop_Value_ValueChanged; h.c.PopupClose += h.Color_VertexRightTop_Value_PopupColorChanged; return null; }
                case "Color_VertexRightTop_Range": { var h = new ColorVertexRightTopRangeEvents { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.Color_VertexRightTop_Range_ValueChanged; h.c.PopupClose += h.Color_VertexRightTop_Range_PopupColorChanged; return null; }
                case "Color_VertexRightTop_RandomChannelSync": { var h = new ColorVertexRightTopRandomChannelSyncEvents { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.Color_VertexRightTop_RandomChannelSync_CheckedChanged; return null; }
                case "Color_VertexLeftBottom_Value": { var h = new ColorVertexLeftBottomValueEvents { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.Color_VertexLeftBottom_Value_ValueChanged; h.c.PopupClose += h.OnColorCommitted; return null; }
                // The last vertex colour handlers keep the button in a field named control and use
                // OnColorChanged and OnColorCommitted on the same two events.
                case "Color_VertexLeftBottom_Range": { var h = new VertexLeftBottomRangeHandler { control = (CustomColorSelectButton)control }; h.control.ColorChange += h.OnColorChanged; h.control.PopupClose += h.OnColorCommitted; return null; }
                case "Color_VertexLeftBottom_RandomChannelSync": { var h = new VertexLeftBottomRandomChannelSyncHandler { control = (Fenvarex.Control.CheckBox)control }; h.control.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Color_VertexRightBottom_Value": { var h = new VertexRightBottomValueHandler { control = (CustomColorSelectButton)control }; h.control.ColorChange += h.OnColorChanged; h.control.PopupClose += h.OnColorCommitted; return null; }
                case "Color_VertexRightBottom_Range": { var h = new VertexRightBottomRangeHandler { control = (CustomColorSelectButton)control }; h.control.ColorChange += h.OnColorChanged; h.control.PopupClose += h.OnColorCommitted; return null; }
                case "Color_VertexRightBottom_RandomChannelSync": { var h = new VertexRightBottomRandomChannelSyncHandler { control = (Fenvarex.Control.CheckBox)control }; h.control.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Blend_Basic_BlendType": { var h = new BlendTypeHandler { control = (Fenvarex.Control.ComboBox)control }; h.control.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                // The blend alpha type combo follows the type-filter pattern: OnPanelBuilt runs at
                // this group's end, and OnPanelUpdated is returned for later builds.
                case "Blend_Basic_BlendAlphaType": { var h = new BlendAlphaTypeHandler { control = (Fenvarex.Control.ComboBox)control }; h.control.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.OnPanelBuilt); return h.OnPanelUpdated; }
                case "Blend_Basic_Alpha": { var h = new BlendAlphaHandler { control = (NumberEdit)control }; h.control.ValueChanged += h.OnValueChanged; h.control.MouseUp += h.OnDragEnd; return null; }
                case "Blend_Basic_Range": { var h = new BlendRangeHandler { control = (NumberEdit)control }; h.control.ValueChanged += h.OnValueChanged; h.control.MouseUp += h.OnDragEnd; return null; }
                case "Blend_Basic_StartTimeRange": { var h = new BlendStartTimeRangeHandler { control = (NumberEdit)control }; h.control.ValueChanged += h.OnValueChanged; h.control.MouseUp += h.OnDragEnd; return null; }
                case "Blend_Basic_AlphaTest": { var h = new AlphaTestHandler { control = (Fenvarex.Control.CheckBox)control }; h.control.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Blend_Basic_AlphaTestType": { var h = new AlphaTestTypeHandler { control = (Fenvarex.Control.ComboBox)control }; h.control.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                // The alpha reference value is a number row like the others in the Blend group;
                // its control type comes from handler_control_type_dict_, not from the property
                // type.
                case "Blend_Basic_AlphaRef": { var h = new AlphaRefHandler { control = (NumberEdit)control }; h.control.ValueChanged += h.OnValueChanged; h.control.MouseUp += h.OnDragEnd; return null; }
                case "Material_DrawControl_Culling": { var h = new CullingHandler { control = (Fenvarex.Control.CheckBox)control }; h.control.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Material_DrawControl_DepthWrite": { var h = new DepthWriteHandler { control = (Fenvarex.Control.CheckBox)control }; h.control.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Material_DrawControl_DepthTestType": { var h = new DepthTestTypeHandler { control = (Fenvarex.Control.ComboBox)control }; h.control.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Material_DrawControl_FogEffect": { var h = new FogEffectHandler { control = (NumberEdit)control }; h.control.ValueChanged += h.OnValueChanged; h.control.MouseUp += h.OnDragEnd; return null; }
                case "Material_DrawControl_Lighting": { var h = new LightingHandler { control = (Fenvarex.Control.CheckBox)control }; h.control.CheckedChanged += h.OnCheckedChanged; return null; }
                // The texture draw type combo follows the same type-filter pattern, with
                // OnPanelBuilt now and OnPanelUpdated on later builds.
                case "Texture_Basic_TextureDrawType": { var h = new TextureDrawTypeHandler { control = (Fenvarex.Control.ComboBox)control }; h.control.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.OnPanelBuilt); return h.OnPanelUpdated; }
                case "Texture_Basic_SpecularFactor": { var h = new SpecularFactorHandler { control = (NumberEdit)control }; h.control.ValueChanged += h.OnValueChanged; h.control.MouseUp += h.OnDragEnd; return null; }
                // The specular colour uses the two colour-button events, ColorChange and
                // PopupClose, like the vertex colours.
                case "Texture_Basic_SpecularColor": { var h = new SpecularColorHandler { control = (CustomColorSelectButton)control }; h.control.ColorChange += h.OnColorChanged; h.control.PopupClose += h.OnColorCommitted; return null; }
                // This case's handler class has a generic name, but it is created only for the
                // displacement-map mid-value vector.
                case "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial": { var h = new VectorEditHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Rotate_Speed_Range": { var h = new Texture1RotateSpeedRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Rotate_Acceleration_Initial": { var h = new Texture1RotateAccelerationInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Rotate_Acceleration_Range": { var h = new Texture1RotateAccelerationRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                // The Texture1 scale motion type combo filters its group: FilterPanel runs now,
                // and RefilterPanel is returned for later builds.
                case "Texture1_Scale_MotionType": { var h = new Texture1ScaleMotionTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.FilterPanel); return h.RefilterPanel; }
                case "Texture1_Scale_Value_Initial": { var h = new Texture1ScaleValueInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Scale_Value_Range": { var h = new Texture1ScaleValueRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Scale_Speed_Initial": { var h = new Texture1ScaleSpeedInitialHandlers { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Color_Scale_Rgb_Value_Initial": { var h = new Texture1ColorScaleRgbValueInitialHandler { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.OnColorChanged; h.c.PopupClose += h.OnColorCommitted; return null; }
                case "Texture1_Color_Scale_Rgb_Value_Range": { var h = new Texture1ColorScaleRgbValueRangeHandler { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.OnColorChanged; h.c.PopupClose += h.OnColorCommitted; return null; }
                // The Texture1 alpha and translate motion types have handlers but no type filters,
                // so they return null.
                case "Texture1_Color_Scale_Alpha_MotionType": { var h = new Texture1ColorScaleAlphaMotionTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Texture1_Color_Scale_Alpha_Value_Initial": { var h = new Texture1ColorScaleAlphaValueInitialHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Texture1_Color_Scale_Alpha_Value_Range": { var h = new Texture1ColorScaleAlphaValueRangeHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Texture1_Translate_MotionType": { var h = new Texture1TranslateMotionTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Texture1_Translate_Value_Initial": { var h = new Texture1TranslateValueInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Translate_Value_Range": { var h = new Texture1TranslateValueRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Translate_Speed_Initial": { var h = new Texture1TranslateSpeedInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Translate_Speed_Range": { var h = new Texture1TranslateSpeedRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Translate_Acceleration_Initial": { var h = new Texture1TranslateAccelerationInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Translate_Acceleration_Range": { var h = new Texture1TranslateAccelerationRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Scale_Speed_Range": { var h = new Texture1ScaleSpeedRangeHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnValueXDragEnd; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnValueYDragEnd; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Scale_Acceleration_Initial": { var h = new Texture1ScaleAccelerationInitialHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnValueXDragEnd; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnValueYDragEnd; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture1_Scale_Acceleration_Range": { var h = new Texture1ScaleAccelerationRangeHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnValueXDragEnd; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnValueYDragEnd; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnValueZDragEnd; return null; }
                // Texture_Layer2_PictureName has a case here. Texture_Layer1_PictureName, also in
                // handler_control_type_dict_, has none, so it falls to the default case and to the
                // resource-select-box branch of AttachSetValue.
                case "Texture_Layer2_PictureName": { var h = new TextureLayer2PictureNameHandlers { selectBox = (InspectorViewResourceSelectBox)control }; h.selectBox.TextChanged += h.OnTextChanged; return null; }
                case "Texture_Layer2_TextureAddressType": { var h = new TextureLayer2AddressTypeHandlers { comboBox = (Fenvarex.Control.ComboBox)control }; h.comboBox.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Texture_Layer2_TextureFilterType": { var h = new TextureLayer2FilterTypeHandlers { comboBox = (Fenvarex.Control.ComboBox)control }; h.comboBox.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Texture2_PivotPoint_Value_Initial": { var h = new Texture2PivotPointInitialHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnValueXChanged; h.edit.DragEndX += h.OnValueXDragEnd; h.edit.ValueYChanged += h.OnValueYChanged; h.edit.DragEndY += h.OnValueYDragEnd; h.edit.ValueZChanged += h.OnValueZChanged; h.edit.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture2_MappingType": { var h = new Texture2MappingTypeHandlers { comboBox = (Fenvarex.Control.ComboBox)control }; h.comboBox.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                // The Texture2 animation type combo follows the type-filter pattern:
                // ApplyTypeFilterOnCreate runs now, and ApplyTypeFilterOnUpdate runs on later
                // builds.
                case "Texture_Layer2_TextureAnimationType": { var h = new TextureLayer2AnimationTypeHandlers { comboBox = (Fenvarex.Control.ComboBox)control }; h.comboBox.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.ApplyTypeFilterOnCreate); return h.ApplyTypeFilterOnUpdate; }
                // The handlers from here to Texture2_Color_Scale_Alpha_Value_Range keep their
                // control in fields named c, Edit, Combo, Check or Button, with ValueChanged and
                // MouseUp for numbers, as elsewhere.
                case "Texture2_Animation_TimeScale": { var h = new NumberEditHandlers { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnMouseUp; return null; }
                case "Texture2_Animation_StartTime_Range": { var h = new StartTimeRangeEditHandler { Edit = (NumberEdit)control }; h.Edit.ValueChanged += h.OnValueChanged; h.Edit.MouseUp += h.OnMouseUp; return null; }
                case "Texture2_Animation_ReverseX_SwitchStateType": { var h = new ReverseXComboHandler { Combo = (Fenvarex.Control.ComboBox)control }; h.Combo.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Texture2_Animation_ReverseY_SwitchStateType": { var h = new ReverseYComboHandler { Combo = (Fenvarex.Control.ComboBox)control }; h.Combo.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Texture_Layer2_CropRandom": { var h = new CropRandomCheckHandler { Check = (Fenvarex.Control.CheckBox)control }; h.Check.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Texture_Layer2_TextureCropAnimationType": { var h = new CropAnimationTypeComboHandler { Combo = (Fenvarex.Control.ComboBox)control }; h.Combo.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                case "Texture2_Animation_Crop_UnitTime": { var h = new CropUnitTimeEditHandler { Edit = (NumberEdit)control }; h.Edit.ValueChanged += h.OnValueChanged; h.Edit.MouseUp += h.OnMouseUp; return null; }
                // The Texture2 RGB, alpha and translate motion-type combos each filter their
                // group: OnPanelInitialize runs now, and OnPanelRefresh is returned for later
                // builds.
                case "Texture2_Color_Scale_Rgb_MotionType": { var h = new RgbMotionTypeComboHandler { Combo = (Fenvarex.Control.ComboBox)control }; h.Combo.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.OnPanelInitialize); return h.OnPanelRefresh; }
                case "Texture2_Color_Scale_Rgb_Value_Initial": { var h = new RgbInitialColorHandler { Button = (CustomColorSelectButton)control }; h.Button.ColorChange += h.OnColorChanged; h.Button.PopupClose += h.OnColorCommitted; return null; }
                case "Texture2_Color_Scale_Rgb_Value_Range": { var h = new RgbRangeColorHandler { Button = (CustomColorSelectButton)control }; h.Button.ColorChange += h.OnColorChanged; h.Button.PopupClose += h.OnColorCommitted; return null; }
                case "Texture2_Color_Scale_Alpha_MotionType": { var h = new AlphaMotionTypeComboHandler { Combo = (Fenvarex.Control.ComboBox)control }; h.Combo.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.OnPanelInitialize); return h.OnPanelRefresh; }
                case "Texture2_Color_Scale_Alpha_Value_Initial": { var h = new AlphaInitialEditHandler { Edit = (NumberEdit)control }; h.Edit.ValueChanged += h.OnValueChanged; h.Edit.MouseUp += h.OnMouseUp; return null; }
                case "Texture2_Color_Scale_Alpha_Value_Range": { var h = new AlphaRangeEditHandler { Edit = (NumberEdit)control }; h.Edit.ValueChanged += h.OnValueChanged; h.Edit.MouseUp += h.OnMouseUp; return null; }
                case "Texture2_Translate_MotionType": { var h = new TranslateMotionTypeComboHandler { Combo = (Fenvarex.Control.ComboBox)control }; h.Combo.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.OnPanelInitialize); return h.OnPanelRefresh; }
                // This vector ends drags on the MouseUpX, MouseUpY and MouseUpZ events rather than
                // on DragEnd events.
                case "Texture2_Translate_Value_Initial": { var h = new TranslateInitialVectorHandler { Edit = (VectorEdit)control }; h.Edit.ValueXChanged += h.OnValueXChanged; h.Edit.MouseUpX += h.OnMouseUpX; h.Edit.ValueYChanged += h.OnValueYChanged; h.Edit.MouseUpY += h.OnMouseUpY; h.Edit.ValueZChanged += h.OnValueZChanged; h.Edit.MouseUpZ += h.OnMouseUpZ; return null; }
                case "Texture2_Translate_Value_Range": { var h = new Texture2TranslateValueRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture2_Translate_Speed_Initial": { var h = new Texture2TranslateSpeedInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture2_Translate_Speed_Range": { var h = new Texture2TranslateSpeedRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture2_Translate_Acceleration_Initial": { var h = new Texture2TranslateAccelerationInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Texture2_Translate_Acceleration_Range": { var h = new Texture2TranslateAccelerationRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                // The Texture2 rotate motion type combo filters its group, with FilterPanel now
                // and RefilterPanel on later builds.
                case "Texture2_Rotate_MotionType": { var h = new Texture2RotateMotionTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.FilterPanel); return h.RefilterPanel; }
                case "Texture2_Rotate_Value_Initial": { var h = new Texture2RotateValueInitialHandlers { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnXChanged; h.c.DragEndX += h.OnXDragEnd; h.c.ValueYChanged += h.OnYChanged; h.c.DragEndY += h.OnYDragEnd; h.c.ValueZChanged += h.OnZChanged; h.c.MouseUpZ += h.OnZMouseUp; return null; }
                // The Texture2 rotate range, speed and acceleration vectors end drags on MouseUp
                // events, one handler per axis.
                case "Texture2_Rotate_Value_Range": { var h = new Texture2RotateValueRangeHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnXChanged; h.edit.MouseUpX += h.OnXMouseUp; h.edit.ValueYChanged += h.OnYChanged; h.edit.MouseUpY += h.OnYMouseUp; h.edit.ValueZChanged += h.OnZChanged; h.edit.MouseUpZ += h.OnZMouseUp; return null; }
                case "Texture2_Rotate_Speed_Initial": { var h = new Texture2RotateSpeedInitialHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnXChanged; h.edit.MouseUpX += h.OnXMouseUp; h.edit.ValueYChanged += h.OnYChanged; h.edit.MouseUpY += h.OnYMouseUp; h.edit.ValueZChanged += h.OnZChanged; h.edit.MouseUpZ += h.OnZMouseUp; return null; }
                case "Texture2_Rotate_Speed_Range": { var h = new Texture2RotateSpeedRangeHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnXChanged; h.edit.MouseUpX += h.OnXMouseUp; h.edit.ValueYChanged += h.OnYChanged; h.edit.MouseUpY += h.OnYMouseUp; h.edit.ValueZChanged += h.OnZChanged; h.edit.MouseUpZ += h.OnZMouseUp; return null; }
                case "Texture2_Rotate_Acceleration_Initial": { var h = new Texture2RotateAccelerationInitialHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnXChanged; h.edit.MouseUpX += h.OnXMouseUp; h.edit.ValueYChanged += h.OnYChanged; h.edit.MouseUpY += h.OnYMouseUp; h.edit.ValueZChanged += h.OnZChanged; h.edit.MouseUpZ += h.OnZMouseUp; return null; }
                case "Texture2_Rotate_Acceleration_Range": { var h = new Texture2RotateAccelerationRangeHandlers { edit = (VectorEdit)control }; h.edit.ValueXChanged += h.OnXChanged; h.edit.MouseUpX += h.OnXMouseUp; h.edit.ValueYChanged += h.OnYChanged; h.edit.MouseUpY += h.OnYMouseUp; h.edit.ValueZChanged += h.OnZChanged; h.edit.MouseUpZ += h.OnZMouseUp; return null; }
                // The Texture2 scale motion type combo filters its group: RunTypeFilter runs now,
                // and RunTypeFilterForPanel is returned for later builds.
                case "Texture2_Scale_MotionType": { var h = new Texture2ScaleMotionTypeHandlers { comboBox = (Fenvarex.Control.ComboBox)control }; h.comboBox.SelectedIndexChanged += h.OnMotionTypeChanged; h.type_filter = h.ApplyMotionTypeFilter; builder.SetOnEndGroupDelegate(h.RunTypeFilter); return h.RunTypeFilterForPanel; }
                // The Texture2 scale vectors name their drag-end handlers OnXDragEnded to
                // OnZDragEnded and subscribe them to DragEndX to DragEndZ.
                case "Texture2_Scale_Value_Initial": { var h = new Texture2ScaleValueInitialHandlers { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnXChanged; h.c.DragEndX += h.OnXDragEnded; h.c.ValueYChanged += h.OnYChanged; h.c.DragEndY += h.OnYDragEnded; h.c.ValueZChanged += h.OnZChanged; h.c.DragEndZ += h.OnZDragEnded; return null; }
                case "Texture2_Scale_Value_Range": { var h = new ScaleValueRangeHandlers { vectorEdit = (VectorEdit)control }; h.vectorEdit.ValueXChanged += h.OnXChanged; h.vectorEdit.DragEndX += h.OnXDragEnded; h.vectorEdit.ValueYChanged += h.OnYChanged; h.vectorEdit.DragEndY += h.OnYDragEnded; h.vectorEdit.ValueZChanged += h.OnZChanged; h.vectorEdit.DragEndZ += h.OnZDragEnded; return null; }
                case "Texture2_Scale_Speed_Initial": { var h = new ScaleSpeedInitialHandlers { vectorEdit = (VectorEdit)control }; h.vectorEdit.ValueXChanged += h.OnXChanged; h.vectorEdit.DragEndX += h.OnXDragEnded; h.vectorEdit.ValueYChanged += h.OnYChanged; h.vectorEdit.DragEndY += h.OnYDragEnded; h.vectorEdit.ValueZChanged += h.OnZChanged; h.vectorEdit.DragEndZ += h.OnZDragEnded; return null; }
                case "Texture2_Scale_Speed_Range": { var h = new ScaleSpeedRangeHandlers { vectorEdit = (VectorEdit)control }; h.vectorEdit.ValueXChanged += h.OnXChanged; h.vectorEdit.DragEndX += h.OnXDragEnded; h.vectorEdit.ValueYChanged += h.OnYChanged; h.vectorEdit.DragEndY += h.OnYDragEnded; h.vectorEdit.ValueZChanged += h.OnZChanged; h.vectorEdit.DragEndZ += h.OnZDragEnded; return null; }
                case "Texture2_Scale_Acceleration_Initial": { var h = new ScaleAccelerationInitialHandlers { vectorEdit = (VectorEdit)control }; h.vectorEdit.ValueXChanged += h.OnXChanged; h.vectorEdit.DragEndX += h.OnXDragEnded; h.vectorEdit.ValueYChanged += h.OnYChanged; h.vectorEdit.DragEndY += h.OnYDragEnded; h.vectorEdit.ValueZChanged += h.OnZChanged; h.vectorEdit.DragEndZ += h.OnZDragEnded; return null; }
                case "Texture2_Scale_Acceleration_Range": { var h = new ScaleAccelerationRangeHandlers { vectorEdit = (VectorEdit)control }; h.vectorEdit.ValueXChanged += h.OnXChanged; h.vectorEdit.DragEndX += h.OnXDragEnded; h.vectorEdit.ValueYChanged += h.OnYChanged; h.vectorEdit.DragEndY += h.OnYDragEnded; h.vectorEdit.ValueZChanged += h.OnZChanged; h.vectorEdit.DragEndZ += h.OnZDragEnded; return null; }
                // The deformation transform type combo filters its group, with FilterPanel now and
                // RefilterPanel on later builds.
                case "Deformation_Basic_TransformType": { var h = new DeformationTransformTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.FilterPanel); return h.RefilterPanel; }
                case "Deformation_Basic_CenterPosition": { var h = new DeformationCenterPositionHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Deformation_Size_Value": { var h = new DeformationSizeValueHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Deformation_VertexLeftTop_Value": { var h = new DeformationVertexLeftTopValueHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Deformation_VertexLeftTop_Range": { var h = new DeformationVertexLeftTopRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Deformation_VertexRightTop_Value": { var h = new DeformationVertexRightTopValueHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Deformation_VertexRightTop_Range": { var h = new DeformationVertexRightTopRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                // The smoothing limit angle is a number row with ValueChanged and MouseUp.
                case "Deformation_Smoothing_LimitAngle": { var h = new DeformationSmoothingLimitAngleHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Deformation_VertexLeftBottom_Value": { var h = new DeformationVertexLeftBottomValueHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Deformation_VertexLeftBottom_Range": { var h = new DeformationVertexLeftBottomRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Deformation_VertexRightBottom_Value": { var h = new DeformationVertexRightBottomValueHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                case "Deformation_VertexRightBottom_Range": { var h = new DeformationVertexRightBottomRangeHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                // Deformation_Vertex_Value is a single number row, unlike the per-vertex vectors
                // above it.
                case "Deformation_Vertex_Value": { var h = new DeformationVertexValueHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Detail_Basic_NullType": { var h = new DetailBasicNullTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                // The quad, model and stripe type combos of the Detail group each filter the
                // group's rows with FilterPanel now and RefilterPanel on later builds; the null
                // and facing types do not.
                case "Detail_Basic_QuadType": { var h = new QuadTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.FilterPanel); return h.RefilterPanel; }
                case "Detail_Basic_ModelType": { var h = new ModelTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.FilterPanel); return h.RefilterPanel; }
                case "Detail_Basic_StripeType": { var h = new StripeTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.FilterPanel); return h.RefilterPanel; }
                case "Detail_Basic_FacingType": { var h = new FacingTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; return null; }
                // The soft-particle switch and its threshold are a plain check box and a plain
                // number row.
                case "Detail_Soft_EnableSoft": { var h = new EnableSoftHandler { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Detail_Soft_Threshold": { var h = new SoftThresholdHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                // The goal shape type combo filters the Goal group, with FilterPanel now and
                // RefilterPanel on later builds.
                case "Goal_Basic_FieldGoalShapeType": { var h = new FieldGoalShapeTypeHandler { c = (Fenvarex.Control.ComboBox)control }; h.c.SelectedIndexChanged += h.OnSelectedIndexChanged; h.type_filter = h.ApplyTypeFilter; builder.SetOnEndGroupDelegate(h.FilterPanel); return h.RefilterPanel; }
                case "Goal_Basic_ModelName": { var h = new GoalModelNameHandler { c = (InspectorViewResourceSelectBox)control }; h.c.TextChanged += h.OnTextChanged; return null; }
                case "Goal_Area_Inside": { var h = new GoalAreaInsideHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                // The Goal area vectors follow the Field area naming, with OnDragEndX to
                // OnDragEndZ on the DragEnd events.
                case "Goal_Area_Outside": { var h = new GoalAreaOutsideHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnDragEndX; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnDragEndY; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnDragEndZ; return null; }
                case "Goal_Area_Scale": { var h = new GoalAreaScaleHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnDragEndX; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnDragEndY; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnDragEndZ; return null; }
                case "Goal_HorizontalArea_StartAngle": { var h = new GoalHorizontalAreaStartAngleHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Goal_HorizontalArea_EndAngle": { var h = new GoalHorizontalAreaEndAngleHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Goal_VerticalArea_StartAngle": { var h = new GoalVerticalAreaStartAngleHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Goal_VerticalArea_EndAngle": { var h = new GoalVerticalAreaEndAngleHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Goal_Term_Start": { var h = new GoalTermStartHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Goal_Term_End": { var h = new GoalTermEndHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Goal_Position_Initial": { var h = new GoalPositionInitialHandler { c = (VectorEdit)control }; h.c.ValueXChanged += h.OnValueXChanged; h.c.DragEndX += h.OnValueXDragEnd; h.c.ValueYChanged += h.OnValueYChanged; h.c.DragEndY += h.OnValueYDragEnd; h.c.ValueZChanged += h.OnValueZChanged; h.c.DragEndZ += h.OnValueZDragEnd; return null; }
                // The falloff rows use the check-box, number and colour-button patterns shown
                // above, with no type filters.
                case "Falloff_EnableFalloff": { var h = new FalloffEnableFalloffHandler { c = (Fenvarex.Control.CheckBox)control }; h.c.CheckedChanged += h.OnCheckedChanged; return null; }
                case "Falloff_Rate_Value_Initial": { var h = new FalloffRateValueInitialHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Falloff_Begin_Rgb_Value_Initial": { var h = new FalloffBeginRgbValueInitialHandler { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.OnColorChanged; h.c.PopupClose += h.OnColorCommitted; return null; }
                case "Falloff_Begin_Alpha_Value_Initial": { var h = new FalloffBeginAlphaValueInitialHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                case "Falloff_End_Rgb_Value_Initial": { var h = new FalloffEndRgbValueInitialHandler { c = (CustomColorSelectButton)control }; h.c.ColorChange += h.OnColorChanged; h.c.PopupClose += h.OnColorCommitted; return null; }
                case "Falloff_End_Alpha_Value_Initial": { var h = new FalloffEndAlphaValueInitialHandler { c = (NumberEdit)control }; h.c.ValueChanged += h.OnValueChanged; h.c.MouseUp += h.OnDragEnd; return null; }
                // This case combines two paths. BindFieldCollisionShapeType wires the combo and
                // supplies execute as the handler's type_filter, while the handler's own
                // ApplyTypeFilter and ReapplyTypeFilter are registered now and returned for later
                // builds.
                case "Field_Basic_FieldCollisionShapeType": { var h = new FieldCollisionShapeTypeHandler { c = (Fenvarex.Control.ComboBox)control }; binder.BindFieldCollisionShapeType(h.c, out execute, out refresh); h.type_filter = execute; builder.SetOnEndGroupDelegate(h.ApplyTypeFilter); return h.ReapplyTypeFilter; }
                // The remaining collision-related combos use the binder with no handler object.
                // execute and refresh are wrapped as PredicateDelegate instances: the first is
                // registered for this group's end and the second is returned for later builds.
                case "Field_Size_FieldCollisionSizeType": binder.BindFieldCollisionSizeType((Fenvarex.Control.ComboBox)control, out execute, out refresh); builder.SetOnEndGroupDelegate(new InspectorBuilder.PredicateDelegate(execute)); return new InspectorBuilder.PredicateDelegate(refresh);
                case "Field_Position_FieldGoalPositionType": binder.BindFieldGoalPositionType((Fenvarex.Control.ComboBox)control, out execute, out refresh); builder.SetOnEndGroupDelegate(new InspectorBuilder.PredicateDelegate(execute)); return new InspectorBuilder.PredicateDelegate(refresh);
                case "Field_Position_FieldPosType": binder.BindFieldPosType((Fenvarex.Control.ComboBox)control, out execute, out refresh); builder.SetOnEndGroupDelegate(new InspectorBuilder.PredicateDelegate(execute)); return new InspectorBuilder.PredicateDelegate(refresh);
                case "Field_Axis_FieldAxisType": binder.BindFieldAxisType((Fenvarex.Control.ComboBox)control, out execute, out refresh); builder.SetOnEndGroupDelegate(new InspectorBuilder.PredicateDelegate(execute)); return new InspectorBuilder.PredicateDelegate(refresh);
                case "Field_Slope_FieldCollisionSlopeType": binder.BindFieldCollisionSlopeType((Fenvarex.Control.ComboBox)control, out execute, out refresh); builder.SetOnEndGroupDelegate(new InspectorBuilder.PredicateDelegate(execute)); return new InspectorBuilder.PredicateDelegate(refresh);
                // The plane type and the four Initial vectors need only the binder's event wiring
                // and have no filter, so they return null.
                case "Field_Basic_FieldPlaneType": binder.BindFieldPlaneType((Fenvarex.Control.ComboBox)control); return null;
                case "Field_Size_Initial": binder.BindFieldSizeInitial((VectorEdit)control); return null;
                case "Field_Position_Initial": binder.BindFieldPositionInitial((VectorEdit)control); return null;
                case "Field_Axis_Initial": binder.BindFieldAxisInitial((VectorEdit)control); return null;
                case "Field_Slope_Initial": binder.BindFieldSlopeInitial((VectorEdit)control); return null;
                // Any key without a case reports has_handler false, and AddParameterControl then
                // attaches the generic AttachSetValue handlers instead.
                default:
                    has_handler = false;
                    return null;
            }
        }
    }
}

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
        /// GroupUnitParameter group (in declaration order), a break line per unit, and one input
        /// control per parameter of a kind the inspector edits (bool, enum, int, float, string,
        /// Vector3, ColorRGBA). A row is visible when the parameter applies to every selected node
        /// type (all rows with a null dictionary); groups with no visible row hide themselves.
        /// Values come from for_inspector (none with null); parameters whose values differ across
        /// a multiple selection are marked Invalidate. Edits go to the selected nodes through
        /// SolutionManager.SetValue, in one undo step (a drag is one step at its end).
        /// </summary>
        public static void Build(InspectorBuilder builder, Dictionary<string, string> node_name_dict, InspectorView.ResIdeNodeForInspector for_inspector)
        {
            var parameters = typeof(UberParamStorage).GetProperties()
                .Select(p => new { Property = p, Group = DotNet.Instance.GetCustomAttributes<GroupUnitParameterAttribute>(p).FirstOrDefault() })
                .Where(p => p.Group != null && IsEditable(p.Property.PropertyType))
                .ToList();

            builder.BeginAll();
            foreach (var group in parameters.GroupBy(p => p.Group.GroupName))
            {
                string[] group_caption = CaptionParts(group.First().Group);
                builder.BeginGroup(group_caption[0], group.Key, "inspector_" + group.Key.ToLowerInvariant());
                string unit = null;
                foreach (var parameter in group)
                {
                    string[] caption = CaptionParts(parameter.Group);
                    if (parameter.Group.UnitName != unit)
                    {
                        unit = parameter.Group.UnitName;
                        builder.AddBreakLine(group.Key + "_" + unit, caption[1]);
                    }
                    bool visible = node_name_dict == null || DotNet.Instance.GetCustomAttributes<DataNodeParameterAttribute>(parameter.Property).Any(a => a.IsAllContains(node_name_dict));
                    AddParameterControl(builder, parameter.Property, caption[2], for_inspector);
                    builder.SetControlVisible(parameter.Property.Name, visible);
                }
                builder.EndGroup();
            }
            builder.EndAll();
        }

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
            string[] parts = LocalizationManager.Instance.SelectString(attribute.Caption).Split(new[] { " - " }, StringSplitOptions.None);
            return parts.Length == 3 ? parts : new[] { attribute.GroupName, attribute.UnitName, attribute.ParamName };
        }

        private static void Repaint()
        {
            ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true });
        }

        private static void AddParameterControl(InspectorBuilder builder, PropertyInfo property, string label, InspectorView.ResIdeNodeForInspector for_inspector)
        {
            string key = property.Name;
            Type type = property.PropertyType;
            object value = for_inspector != null ? property.GetValue(for_inspector.UberParam, null) : null;
            ValueValidateType validate = (for_inspector != null && for_inspector.MultipleSelectionParamNameDict.ContainsKey(key)) ? ValueValidateType.Invalidate : ValueValidateType.Validate;
            bool is_new = false;

            if (type == typeof(bool))
            {
                var c = (Fenvarex.Control.CheckBox)builder.AddInputControl(key, label, typeof(Fenvarex.Control.CheckBox), ref is_new);
                if (is_new) c.CheckedChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, c.Checked); Repaint(); } };
                if (value != null) c.Checked = (bool)value;
                c.ValueValidate = validate;
            }
            else if (type.IsEnum)
            {
                var c = (Fenvarex.Control.ComboBox)builder.AddInputControl(key, label, typeof(Fenvarex.Control.ComboBox), ref is_new);
                if (is_new)
                {
                    c.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        EnumAttribute attribute = (EnumAttribute)Attribute.GetCustomAttribute(field, typeof(EnumAttribute));
                        if (attribute == null) continue;
                        c.Items.Add(LocalizationManager.Instance.SelectString(attribute.Caption));
                        c.AddTypeConstIndex(Convert.ToInt32(field.GetValue(null)));
                    }
                    c.SelectedIndexChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, Enum.ToObject(type, c.TypeConstIndexFromSelectedIndex())); Repaint(); } };
                }
                if (value != null) c.ChangeSelectedIndexFromTypeConstIndex(Convert.ToInt32(value));
                c.ValueValidate = validate;
            }
            else if (type == typeof(int) || type == typeof(float))
            {
                var c = (NumberEdit)builder.AddInputControl(key, label, typeof(NumberEdit), ref is_new);
                if (is_new)
                {
                    c.Minimum = (decimal)-10000000000;
                    c.Maximum = (decimal)10000000000;
                    c.DecimalPlaces = type == typeof(int) ? 0 : 3;
                    c.Increment = type == typeof(int) ? 1 : (decimal)0.1;
                    Func<decimal, object> convert = v => type == typeof(int) ? (object)(int)v : (object)(float)v;
                    c.ValueChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(!c.InDragging, key, convert(c.Value)); Repaint(); } };
                    c.MouseUp += (s, e) =>
                    {
                        if (!ApplicationManager.Instance.InRefreshInspectorContainer && c.DragBeginValue != c.Value)
                        {
                            SolutionManager.Instance.SetValue(false, key, convert(c.DragBeginValue));
                            SolutionManager.Instance.SetValue(true, key, convert(c.Value));
                            Repaint();
                        }
                    };
                }
                if (value != null) c.Value = System.Math.Min(c.Maximum, System.Math.Max(c.Minimum, Convert.ToDecimal(value)));
                c.ValueValidate = validate;
            }
            else if (type == typeof(string))
            {
                var c = (Fenvarex.Control.TextBox)builder.AddInputControl(key, label, typeof(Fenvarex.Control.TextBox), ref is_new);
                if (is_new) c.Validated += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, c.Text); Repaint(); } };
                if (value != null) c.Text = (string)value;
                c.ValueValidate = validate;
            }
            else if (type == typeof(Fenvarex.Math.Vector3))
            {
                var c = (VectorEdit)builder.AddInputControl(key, label, typeof(VectorEdit), ref is_new);
                if (is_new)
                {
                    c.MinimumX = c.MinimumY = c.MinimumZ = (decimal)-10000000000;
                    c.MaximumX = c.MaximumY = c.MaximumZ = (decimal)10000000000;
                    Func<Fenvarex.Math.Vector3> current = () => new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ);
                    c.ValueXChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(!c.InDragging, key, current(), true, false, false); Repaint(); } };
                    c.ValueYChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(!c.InDragging, key, current(), false, true, false); Repaint(); } };
                    c.ValueZChanged += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(!c.InDragging, key, current(), false, false, true); Repaint(); } };
                    c.DragEndX += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer && c.DragBeginValueX != c.ValueX) { SolutionManager.Instance.SetValue(false, key, new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false); SolutionManager.Instance.SetValue(true, key, current(), true, false, false); Repaint(); } };
                    c.DragEndY += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer && c.DragBeginValueY != c.ValueY) { SolutionManager.Instance.SetValue(false, key, new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false); SolutionManager.Instance.SetValue(true, key, current(), false, true, false); Repaint(); } };
                    c.DragEndZ += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer && c.DragBeginValueZ != c.ValueZ) { SolutionManager.Instance.SetValue(false, key, new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true); SolutionManager.Instance.SetValue(true, key, current(), false, false, true); Repaint(); } };
                }
                var v = value as Fenvarex.Math.Vector3;
                if (v != null) { c.ValueX = (decimal)v.x_; c.ValueY = (decimal)v.y_; c.ValueZ = (decimal)v.z_; }
                c.ValueValidateX = c.ValueValidateY = c.ValueValidateZ = validate;
            }
            else if (type == typeof(ColorRGBA))
            {
                var c = (ColorSelectButton)builder.AddInputControl(key, label, typeof(ColorSelectButton), ref is_new);
                if (is_new) c.ColorChange += (s, e) => { if (!ApplicationManager.Instance.InRefreshInspectorContainer) { SolutionManager.Instance.SetValue(true, key, new ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A)); Repaint(); } };
                var color = value as ColorRGBA;
                if (color != null) c.Color = new DecimalColor((decimal)color.a_, (decimal)color.r_, (decimal)color.g_, (decimal)color.b_);
                c.ValueValidate = validate;
            }
        }
    }
}

/*
 * Makes IntType editable in a property grid, with a range kept beside the value. Typed text is
 * parsed with the range from the first IntTypeClampAttribute on the edited property. The drop-down
 * editor is a CTRL_IntType slider, applied live to the selected grid item and restored on close.
 * XML keeps only the value as attribute V. Unlike the double converter, unparseable text falls
 * back to an existing value instead of being parsed again.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Fenvarex.BM.Texgen
{
    internal class IntTypeConverter : TypeConverter
    {
        /// <summary>
        /// Its range stays 0..100 because ConvertTo sets only Value; it serves as the default range
        /// and as the last fallback.
        /// </summary>
        IntType current_ = new IntType();

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string) || base.CanConvertFrom(context, sourceType));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                try
                {
                    var minimum = current_.Minimum;
                    var maximum = current_.Maximum;
                    // Reads attributes from the public property of the same name on the edited
                    // object's type. A null context or a missing property throws into the catch.
                    IntTypeClampAttribute[] attributes = (IntTypeClampAttribute[])((context.Instance.GetType()).GetProperty(context.PropertyDescriptor.Name).GetCustomAttributes(typeof(IntTypeClampAttribute), false));
                    foreach (IntTypeClampAttribute attribute in attributes)
                    {
                        minimum = attribute.Minimum;
                        maximum = attribute.Maximum;
                        // Stops after the first attribute, although several are allowed.
                        break;
                    }
                    // Int32.Parse accepts only whole numbers in the current culture, so "12.5",
                    // "abc" or "3000000000" throw and the present value is kept. A parsed number
                    // outside the range is stored as is.
                    return new IntType(Int32.Parse((string)value), minimum, maximum);
                }
                catch
                {
                    // Returns a copy of the property's present value, or of the last-formatted
                    // instance when that cannot be read.
                    IntType existing = (context != null && context.Instance != null && context.PropertyDescriptor != null) ? context.PropertyDescriptor.GetValue(context.Instance) as IntType : null;
                    IntType source = existing ?? current_;
                    // A new instance, so the returned object is never the property's own one.
                    return new IntType(source.Value, source.Minimum, source.Maximum);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                current_.Value = ((IntType)value).Value;
                // Plain integer text, e.g. -5 gives "-5", which ConvertFrom parses back.
                return ((IntType)value).Value.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    internal class IntTypeEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var svc = ((IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)));
            var ctrl = new CTRL_IntType();

            ctrl.Minimum = ((IntType)value).Minimum;
            ctrl.Maximum = ((IntType)value).Maximum;
            ctrl.Value = ((IntType)value).Value;
            // Each slider change goes straight into the grid's selected item. The node is then
            // marked dirty and the view refreshed, so the change shows while the drop-down is
            // open.
            ctrl.ValueChanged += (param0, param1) => {
                if (Manager.Instance.SelectedGridItem != null) {
                    ((IntType)Manager.Instance.SelectedGridItem.Value).Value = ctrl.Value;
                    Manager.Instance.SelectedNode.SetDirty();
                    Manager.Instance.RefreshControl();
                }
            };
            // The pre-edit value is captured before DropDownControl blocks and is put back after
            // it returns, so the live edits leave no trace on that object.
            var gridItem = Manager.Instance.SelectedGridItem;
            var old = ((IntType)gridItem.Value).Value;
            svc.DropDownControl(ctrl);
            if (gridItem.Value != null)
            {
                ((IntType)gridItem.Value).Value = old;
            }
            // Returns the slider's final value with the original range in a new instance.
            return new IntType(ctrl.Value, ((IntType)value).Minimum, ((IntType)value).Maximum);
        }
    }

    [System.Serializable]
    [TypeConverter(typeof(IntTypeConverter))]
    [Editor(typeof(IntTypeEditor), typeof(UITypeEditor))]
    public class IntType
    {
        public IntType()
        {
            // Default range used by XML deserialization and by current_.
            Minimum = 0;
            Maximum = 100;
        }

        public IntType(int v, int minimum, int maximum)
        {
            Value = v;
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>
        /// Sets the range only; Value is not moved into it.
        /// </summary>
        public void SetClamp(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        [XmlIgnore]
        public int Value{ get;set; }

        [XmlIgnore]
        public int Minimum{ get;set; }

        [XmlIgnore]
        public int Maximum{ get;set; }

        /// <summary>
        /// The only member written to XML; the range is not saved.
        /// </summary>
        [XmlAttribute]
        public int V
        {
            get
            {
                return Value;
            }
            set
            {
                Value = value;
            }
        }
    }

    /// <summary>
    /// AllowMultiple is true, but IntTypeConverter reads only the first attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class IntTypeClampAttribute : System.Attribute
    {
        public int Minimum{ get; set; }
        public int Maximum{ get; set; }

        public IntTypeClampAttribute(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }
    }
}

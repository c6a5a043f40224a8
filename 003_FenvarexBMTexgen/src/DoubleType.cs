/*
 * Makes DoubleType editable in a property grid, with a range kept beside the value. The converter
 * parses typed text and takes the range from the first DoubleTypeClampAttribute on the edited
 * property. The editor opens a CTRL_DoubleType slider over that range, writes changes live into
 * the selected grid item and restores the item on close. XML keeps only the value as attribute V,
 * so a deserialized instance has the 0..100 defaults until SetClamp or the converter sets a range.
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
    internal class DoubleTypeConverter : TypeConverter
    {
        /// <summary>
        /// ConvertTo updates only its Value, so its range stays 0..100 and is the default for
        /// properties without a clamp attribute.
        /// </summary>
        DoubleType current_ = new DoubleType();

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
                    // Looks up the public property of the same name on the edited object's type. A
                    // null context or a missing property throws and goes to the catch.
                    DoubleTypeClampAttribute[] attributes = (DoubleTypeClampAttribute[])((context.Instance.GetType()).GetProperty(context.PropertyDescriptor.Name).GetCustomAttributes(typeof(DoubleTypeClampAttribute), false));
                    foreach (DoubleTypeClampAttribute attribute in attributes)
                    {
                        minimum = attribute.Minimum;
                        maximum = attribute.Maximum;
                        // Only the first attribute returned is used, although AllowMultiple
                        // permits more.
                        break;
                    }

                    // The parsed number is stored as is, without being limited to the range.
                    // Double.Parse uses the current culture, so "1,234.50" as formatted by
                    // ToStringPoint parses back as 1234.5 under en-US.
                    return new DoubleType(Double.Parse((string)value), minimum, maximum);
                }
                catch {
                    // Returns a new instance with the fallback range 0..100. Text that does not
                    // parse throws here and is reported to the caller.
                    return new DoubleType(Double.Parse((string)value), current_.Minimum, current_.Maximum);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                current_.Value = ((DoubleType)value).Value;
                return DoubleType.ToStringPoint(((DoubleType)value).Value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    internal class DoubleTypeEditor : UITypeEditor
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
            var ctrl = new CTRL_DoubleType();

            ctrl.Minimum = ((DoubleType)value).Minimum;
            ctrl.Maximum = ((DoubleType)value).Maximum;
            ctrl.Value = ((DoubleType)value).Value;
            // Each slider change is written into the grid's selected item, which is then marked
            // dirty and refreshed, so it shows while the drop-down is open. The pre-edit value
            // captured next is put back after DropDownControl returns.
            ctrl.ValueChanged += (param0, param1) => {
                if (Manager.Instance.SelectedGridItem != null) {
                    ((DoubleType)Manager.Instance.SelectedGridItem.Value).Value = ctrl.Value;
                    Manager.Instance.SelectedNode.SetDirty();
                    Manager.Instance.RefreshControl();
                }
            };
            var gridItem = Manager.Instance.SelectedGridItem;
            var old = ((DoubleType)gridItem.Value).Value;
            svc.DropDownControl(ctrl);
            if (gridItem.Value != null)
            {
                ((DoubleType)gridItem.Value).Value = old;
            }
            // The result is a new instance with the slider's final value and the original range.
            return new DoubleType(ctrl.Value, ((DoubleType)value).Minimum, ((DoubleType)value).Maximum);
        }
    }

    [System.Serializable]
    [Editor(typeof(DoubleTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(DoubleTypeConverter))]
    public class DoubleType
    {
        public DoubleType()
        {
            // Default range used by the XML serializer and by the converter's current_.
            Minimum = 0.0;
            Maximum = 100.0;
        }

        public DoubleType(double v, double minimum, double maximum)
        {
            Value = v;
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>
        /// Changes the range only; Value is not adjusted into it.
        /// </summary>
        public void SetClamp(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>
        /// Two decimals with group separators in the current culture, e.g. 1234.567 gives
        /// "1,234.57" and 0.5 gives "0.50" under en-US.
        /// </summary>
        public static string ToStringPoint(double v)
        {
            return v.ToString("#,##0.00");
        }

        [XmlIgnore]
        public double Value { get; set; }

        [XmlIgnore]
        public double Minimum { get; set; }

        [XmlIgnore]
        public double Maximum { get; set; }

        /// <summary>
        /// The only member written to XML; Minimum and Maximum are XmlIgnore and are not saved.
        /// </summary>
        [XmlAttribute]
        public double V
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
    /// AllowMultiple is true, but the converter reads only the first attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class DoubleTypeClampAttribute : System.Attribute
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; }

        public DoubleTypeClampAttribute(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }
    }
}

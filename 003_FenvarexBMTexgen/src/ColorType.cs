/*
 * Makes ColorType editable in a property grid. The converter shows it as eight hex digits in
 * AARRGGBB order, and the editor paints a swatch and opens a CTRL_Color drop-down. XML stores the
 * colour as the packed uint attribute V. Drop-down edits are applied live to the selected grid
 * item and undone on close, and a new ColorType is returned as the result.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Fenvarex.BM.Texgen
{
    internal class ColorTypeConverter : TypeConverter
    {
        /// <summary>
        /// Colour last formatted by ConvertTo, used as the fallback when parsing fails.
        /// </summary>
        ColorType current_ = new ColorType();

        public override bool CanConvertFrom (ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string) || base.CanConvertFrom(context, sourceType));
        }

        public override object ConvertFrom (ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string) {
                try {
                    // Reads the text as base 16, e.g. "80FF0000" gives A=0x80, R=0xFF, G=0, B=0.
                    // Shorter text fills from the right, so "FF" is fully transparent blue.
                    // Non-hex text throws into the catch.
                    var v = Convert.ToUInt32((string)value, 16);
                    return new ColorType(Color.FromArgb((int)(v >> 24) & 0xff, (int)(v >> 16) & 0xff, (int)(v >> 8) & 0xff, (int)v & 0xff));
                }
                catch {
                    // Returns a copy of the last-formatted colour, so bad input
                    // reverts to the text shown before.
                    return new ColorType(current_.Value);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo (ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string)) {
                current_.Value = ((ColorType)value).Value;
                // Two uppercase hex digits per channel, alpha first, e.g. A=255, R=16, G=32, B=0
                // gives "FF102000", the same order ConvertFrom reads.
                return ((ColorType)value).Value.A.ToString("X2")
                    + ((ColorType)value).Value.R.ToString("X2")
                    + ((ColorType)value).Value.G.ToString("X2")
                    + ((ColorType)value).Value.B.ToString("X2");
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    internal class ColorTypeEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue (PaintValueEventArgs e)
        {
            var c = ((ColorType)e.Value).Value;
            // The swatch ignores alpha and fills the whole box with the opaque RGB colour.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, c.R, c.G, c.B)))
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            // A grey triangle over the lower-right half shows alpha as brightness: alpha 255
            // paints white and alpha 0 paints black.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, c.A, c.A, c.A)))
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.FillPolygon(brush, new Point[] {
                    new Point(e.Bounds.Right - 1, e.Bounds.Top),
                    new Point(e.Bounds.Left, e.Bounds.Bottom - 1),
                    new Point(e.Bounds.Right - 1, e.Bounds.Bottom - 1)});
            }
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        public override UITypeEditorEditStyle GetEditStyle (System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue (System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var svc = ((IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)));
            var ctrl = new CTRL_Color();
            ctrl.Value = ((ColorType)value).Value;
            // Each picker change is written into the grid's selected item rather than into value.
            // The selected node is then marked dirty and the view refreshed, so the edit shows
            // while the drop-down is open.
            ctrl.ValueChanged += (param0, param1) => {
                if (Manager.Instance.SelectedGridItem != null) {
                    ((ColorType)Manager.Instance.SelectedGridItem.Value).Value = ctrl.Value;
                    Manager.Instance.SelectedNode.SetDirty();
                    Manager.Instance.RefreshControl();
                }
            };
            // The selected item and its colour are captured before DropDownControl, which blocks
            // until the drop-down closes.
            var gridItem = Manager.Instance.SelectedGridItem;
            var old = ((ColorType)gridItem.Value).Value;
            svc.DropDownControl(ctrl);
            // Puts the pre-edit colour back on the object the live edits changed. A new instance
            // carrying the picker's final colour is then returned, even when nothing was changed.
            if (gridItem.Value != null) {
                ((ColorType)gridItem.Value).Value = old;
            }
            return new ColorType(ctrl.Value);
        }
    }

    [System.Serializable]
    [Editor(typeof(ColorTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorTypeConverter))]
    public class ColorType {
        public ColorType()
        {}

        public ColorType(Color v)
        {
            Value = v;
        }

        [XmlIgnore]
        public Color Value{ get; set; }

        [XmlAttribute] 
        public uint V {
            // Packs the channels as AARRGGBB, e.g. A=0x80, R=0x12, G=0x34, B=0x56 gives
            // 0x80123456. When alpha is 128 or more the int shift is negative, and the uint cast
            // keeps its bits.
            get { var c = Value; return (uint)((c.A << 24) | (Value.R << 16) | (Value.G << 8) | (Value.B)); }
            // Each byte is masked out before Color.FromArgb, so every uint maps to a colour.
            set { Value = Color.FromArgb((int)(value>>24) & 0xff, (int)(value>>16) & 0xff, (int)(value>>8) & 0xff, (int)(value) & 0xff); }
        }
    }
}

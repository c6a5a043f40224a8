/*
 * Lets file-name properties be typed as text or picked with a file dialog in a property grid.
 * FilenameType holds the path and persists it as XML attribute V. The generic converter builds a
 * fresh T from typed text, and PictureFilenameTypeEditor opens a dialog of type U filtered to PNG.
 * The load and save subclasses differ only in the T and U bound to them.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace Fenvarex.BM.Texgen
{
    internal class FilenameTypeConverter<T> : TypeConverter
        where T : FilenameType, new()
    {
        /// <summary>
        /// Last-formatted instance; ConvertFrom returns this same object, not a copy, if building a
        /// new T fails.
        /// </summary>
        T current_ = new T();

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
                    // Any string, including an empty one, becomes the path exactly as typed;
                    // nothing checks that the file exists.
                    var file = new T();
                    file.Value = (string)value;
                    return file;
                }
                catch
                {
                    return current_;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Records the path, then shows it unchanged as the display text.
                current_.Value = ((T)value).Value;
                return ((T)value).Value;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    internal class FilenameTypeEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style gives the grid a button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }
    }

    internal class PictureFilenameTypeEditor<T, U> : FilenameTypeEditor
        where T : FilenameType, new()
        where U : FileDialog, new()
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var svc = ((IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)));

            var dialog = new U();
            // Lists .png files first, with an all-files entry as the second choice. The dialog is
            // opened with its own ShowDialog.
            dialog.Filter = "PNGファイル(*.png)|*.png|すべてのファイル(*.*)|*.*";
            // OK yields a new T holding the chosen path. Any other result returns the original
            // value object, so the property keeps its value.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var name = new T();
                name.Value = dialog.FileName;
                return name;
            }
            return value;
        }
    }

    [System.Serializable]
    public class FilenameType
    {
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public FilenameType() {
            Value = "";
        }

        public FilenameType(string v)
        {
            Value = v;
        }

        [XmlIgnore]
        public string Value { get; set; }

        [XmlAttribute]
        public string V {
            get {
                return Value;
            }
            set {
                Value = value;
            }
        }
    }

    /// <summary>
    /// Binding the converter and editor to this subclass makes values built from text or from the
    /// dialog LoadPictureFilenameType, and gives it an open dialog.
    /// </summary>
    [System.Serializable]
    [TypeConverter(typeof(FilenameTypeConverter<LoadPictureFilenameType>))]
    [Editor(typeof(PictureFilenameTypeEditor<LoadPictureFilenameType, OpenFileDialog>), typeof(UITypeEditor))]
    public class LoadPictureFilenameType : FilenameType
    {
        public LoadPictureFilenameType() { }
        public LoadPictureFilenameType(string v) : base(v) { }
    }

    /// <summary>
    /// Same as the load type, but the editor uses a save dialog.
    /// </summary>
    [System.Serializable]
    [TypeConverter(typeof(FilenameTypeConverter<SavePictureFilenameType>))]
    [Editor(typeof(PictureFilenameTypeEditor<SavePictureFilenameType, SaveFileDialog>), typeof(UITypeEditor))]
    public class SavePictureFilenameType : FilenameType
    {
        public SavePictureFilenameType() { }
        public SavePictureFilenameType(string v) : base(v) { }
    }
}

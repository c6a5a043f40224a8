/*
 * Edits a node's list of user-data elements in a modal dialog. Show takes deep copies of the
 * elements from a named property of the node's parameter storage, builds one editable name box and
 * one typed editor per element, and writes the working list back only when the dialog closes with
 * OK. Each editor's change handler writes straight into userdata_list_ at the row index held in
 * the control's Tag. So whenever the list is replaced, extended or rebuilt (add, control dialog,
 * XML import), RefreshDataPanel must rebuild the panel so that rows and indices match again. XML
 * export writes the working list as it stands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.IdeCore.Resources;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public partial class InspectorUserDataEditForm : Form
    {
        /// <summary>
        /// One shared dialog is created when the type is first used, and the constructor is
        /// private, so callers reach Show through Instance. Because the same form is reused,
        /// LoadData must reset the working list on every call.
        /// </summary>
        public static InspectorUserDataEditForm Instance { get { return instance_; } }
        private static InspectorUserDataEditForm instance_ = new InspectorUserDataEditForm();

        /// <summary>
        /// Pixel layout: the first row starts at y = 12, and each following row starts below the
        /// previous editor's height plus 8.
        /// </summary>
        private const int control_begin_y_ = 12;
        private const int margin_h_       = 8;

        /// <summary>
        /// The name box sits at x = 12 and is 100 wide, so it ends at 112; the editor starts at
        /// 130, leaving an 18-pixel gap.
        /// </summary>
        private const int name_label_x_   = 12;
        private const int name_label_w_   = 100;
        
        private const int edit_control_x_ = 130;
        private const int edit_control_w_ = 110;

        /// <summary>
        /// The working list being edited. Its order is the row order on the panel, and each
        /// element's position equals the Tag of its two controls.
        /// </summary>
        private List<UserDataElement> userdata_list_ = new List<UserDataElement>();

        private InspectorUserDataEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when the dialog ends with OK. Any other result skips StoreData, so the
        /// node keeps its earlier elements.
        /// </summary>
        public bool Show(NodeBase node, string name)
        {
            LoadData(node, name);

            RefreshDataPanel();

            if (ShowDialog() == DialogResult.OK )
            {
                StoreData(node, name);
                return true; 
            }

            return false;
        }
        /// <summary>
        /// The name picks a property of UberParamStorage by reflection, and its value on
        /// node.UberParam is cast to UserData, so the name must refer to a UserData property.
        /// </summary>
        private void LoadData(NodeBase node, string name)
        {
            userdata_list_.Clear();

            System.Reflection.PropertyInfo prop = Fenvarex.Util.DotNet.Instance.GetProperty<UberParamStorage>(name);
            UserData userdata = (UserData)prop.GetValue(node.UberParam, null);


            foreach (UserDataElement element in userdata.UserDataElementArray)
            {
                // Deep copies mean that edits made before Cancel are never seen by the node's own
                // elements.
                userdata_list_.Add(Fenvarex.Util.Copy.DeepCopyClone<UserDataElement>(element));
            }
        }

        private void StoreData(NodeBase node, string name)
        {
            System.Reflection.PropertyInfo prop = Fenvarex.Util.DotNet.Instance.GetProperty<UberParamStorage>(name);
            UserData userdata = (UserData)prop.GetValue(node.UberParam, null);

            // Runs only after OK and replaces the property's element array with the working list.
            userdata.UserDataElementArray = userdata_list_;
        }

        /// <summary>
        /// The new element goes at the end; rebuilding the panel gives it a row and the Tag index
        /// Count - 1.
        /// </summary>
        private void ElementAddStripButton_Click(object sender, EventArgs e)
        {
            using (InspectorUserDataEditElementAddForm f = new InspectorUserDataEditElementAddForm())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    userdata_list_.Add(new UserDataElement(f.DataName, f.UserDataElementType));
                    RefreshDataPanel();
                }
            }
        }
        /// <summary>
        /// The control dialog receives the current list and returns ElementIndexList. The new list
        /// takes the elements at those indices in that order; for example, [2, 0] applied to [A, B,
        /// C] gives [C, A]. The panel is rebuilt so the Tags match the new positions.
        /// </summary>
        private void ElementControlStripButton_Click(object sender, EventArgs e)
        {
            using (InspectorUserDataEditElementControlForm f = new InspectorUserDataEditElementControlForm(userdata_list_))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    List<UserDataElement> new_userdata_list = new List<UserDataElement>();
                    foreach (int element_index in f.ElementIndexList)
                    {
                        new_userdata_list.Add(userdata_list_[element_index]);
                    }
                    userdata_list_ = new_userdata_list;
                    RefreshDataPanel();
                }
            }
        }
        

        private void RefreshDataPanel()
        {
            // Window updates stay locked while every row control is thrown away and recreated, and
            // are unlocked with IntPtr.Zero at the end.
            Win32.LockWindowUpdate(this.Handle);
            DataPanel.Controls.Clear();

            //控件位移原因！
            AutoScrollPosition = new Point(0, 0);
            DataPanel.SuspendLayout();

            // Worked example: row 0 is placed at y = 12. If its editor is 20 high, row 1 starts at
            // 12 + 20 + 8 = 40.
            int y = control_begin_y_;
            int index = 0;
            foreach (UserDataElement ude in userdata_list_)
            {
                y += AddElementControl(ude, y, index++) + margin_h_;
            }

            DataPanel.ResumeLayout(false);
            DataPanel.PerformLayout();

            Win32.LockWindowUpdate(IntPtr.Zero);    
        }
  
        /// <summary>
        /// Returns only the editor's height; the name box's height is not counted. For a type with
        /// no editor the result is 0, so the next row starts just 8 pixels lower.
        /// </summary>
        private int AddElementControl(UserDataElement ude, int y, int index)
        {
            AddNameLabel(ude, y, index);
            return AddEditControl(ude, y, index);
        }

        private void AddNameLabel(UserDataElement ude, int y, int index)
        {

            // The name is shown in a text box, so it can be renamed. Its height is taken from a
            // freshly built default text box.
            System.Windows.Forms.Control control = new Fenvarex.Control.TextBox()
            {
                Location = new Point(name_label_x_, y),
                Size     = new Size(name_label_w_, (new Fenvarex.Control.TextBox().Height)),
                Text     = ude.Name,
                Tag      = index
            };

            // The index is read from Tag when the event fires, so the handler writes to whatever
            // element holds that position in the current list.
            control.TextChanged += (param0, param1) => { userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].Name = (control as System.Windows.Forms.Control).Text; };
            DataPanel.Controls.Add(control);
        }

        /// <summary>
        /// Builds one editor for the element's type. Each handler is attached after the initial
        /// value is set, so filling in the editor does not write back. Tag is assigned below,
        /// before the control is added to the panel.
        /// </summary>
        private int AddEditControl(UserDataElement ude, int y, int index)
        {
            System.Windows.Forms.Control control = null;

            switch (ude.UserDataElementType)
            {

            case UserDataElementType.Int:


                // Covers the full int range with a step of 1, and the written-back value is cast
                // to int.
                control = new Fenvarex.Control.NumberEdit()
                {
                    Maximum  = (decimal)int.MaxValue,
                    Minimum = (decimal)int.MinValue,
                    Increment = (decimal)1,
                    Value    = (decimal)ude.IntValue,                
                };

                (control as Fenvarex.Control.NumberEdit).ValueChanged += (param0, param1) => { userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].IntValue = (int)(control as Fenvarex.Control.NumberEdit).Value; };

                break;

            case UserDataElementType.Float:

                // Float editor with 4 decimal places, a step of 0.0001 and a range of
                // ±10,000,000,000. The decimal value is cast back to float when written.
                control = new Fenvarex.Control.NumberEdit()
                {
                    DecimalPlaces = 4,
                    Increment = (decimal)0.0001,
                    Maximum  = (decimal)10000000000,
                    Minimum = (decimal)-10000000000,
                    Value    = (decimal)ude.FloatValue,          
                };

                (control as Fenvarex.Control.NumberEdit).ValueChanged += (param0, param1) => { userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].FloatValue = (float)(control as Fenvarex.Control.NumberEdit).Value; };

                break;

            case UserDataElementType.String:

                control = new Fenvarex.Control.TextBox()
                {
                    Text = ude.StringValue,
                };

                (control as Fenvarex.Control.TextBox).TextChanged += (param0, param1) => { userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].StringValue = (control as System.Windows.Forms.Control).Text; };

                break;

            case UserDataElementType.Vector:
                
                // Each vector component has the same ±10,000,000,000 range.
                control = new Fenvarex.Control.VectorEdit()
                {
                    MaximumX = (decimal)10000000000,
                    MaximumY = (decimal)10000000000,
                    MaximumZ = (decimal)10000000000,
                    MinimumX = (decimal)-10000000000,
                    MinimumY = (decimal)-10000000000,
                    MinimumZ = (decimal)-10000000000,
                    ValueX   = (decimal)ude.VectorValue.x_,          
                    ValueY   = (decimal)ude.VectorValue.y_,          
                    ValueZ   = (decimal)ude.VectorValue.z_,          
                };

                // A single handler serves all three component events and rewrites x, y and z every
                // time any one of them changes.
                EventHandler vector_changed = (param0, param1) =>
                {
                    userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].VectorValue.x_ = (float)(control as Fenvarex.Control.VectorEdit).ValueX;
                    userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].VectorValue.y_ = (float)(control as Fenvarex.Control.VectorEdit).ValueY;
                    userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].VectorValue.z_ = (float)(control as Fenvarex.Control.VectorEdit).ValueZ;
                };
                (control as Fenvarex.Control.VectorEdit).ValueXChanged += vector_changed;
                (control as Fenvarex.Control.VectorEdit).ValueYChanged += vector_changed;
                (control as Fenvarex.Control.VectorEdit).ValueZChanged += vector_changed;

                break;

            case UserDataElementType.Color:

                // The color is shown as decimal A, R, G, B values, and all four channels are
                // written back on each ColorChange.
                control = new Fenvarex.Control.ColorSelectButton
                {
                    Color = new Fenvarex.Control.DecimalColor(
                        (decimal)ude.ColorValue.a_,
                        (decimal)ude.ColorValue.r_,
                        (decimal)ude.ColorValue.g_,
                        (decimal)ude.ColorValue.b_),
                };

                (control as Fenvarex.Control.ColorSelectButton).ColorChange += (param0, param1) =>
                {
                    userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].ColorValue.a_ = (float)(control as Fenvarex.Control.ColorSelectButton).Color.A;
                    userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].ColorValue.r_ = (float)(control as Fenvarex.Control.ColorSelectButton).Color.R;
                    userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].ColorValue.g_ = (float)(control as Fenvarex.Control.ColorSelectButton).Color.G;
                    userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].ColorValue.b_ = (float)(control as Fenvarex.Control.ColorSelectButton).Color.B;
                };

                break;


            case UserDataElementType.Bool:

                control = new Fenvarex.Control.CheckBox()
                {
                    Checked = ude.BoolValue,
                };

                (control as Fenvarex.Control.CheckBox).CheckedChanged += (param0, param1) => { userdata_list_[(int)(control as System.Windows.Forms.Control).Tag].BoolValue = (control as Fenvarex.Control.CheckBox).Checked; };

                break;
            }
           

            // A type matched by no case leaves control null: no editor is added and the row height
            // is 0.
            if (control != null)
            {
                // The width is fixed at 110, while the height is the control's own default height.
                control.Location = new Point(edit_control_x_, y);
                control.Size     = new Size(edit_control_w_, control.Height);
                control.Tag      = index;

                DataPanel.Controls.Add(control);

                return control.Height;
            }

            return 0;
        }

        private void ImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The user must confirm before choosing a file, because a successful import replaces
            // the whole working list.
            if (MessageBox.Show(InstectorString.UserDataOverwrite, InstectorString.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (ImportFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {


                    using (FileStream stream = new FileStream(ImportFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        try
                        {
                            XmlSerializer serializer = new XmlSerializer(userdata_list_.GetType());
                            // The reader rejects DTDs and has no XML resolver.
                            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                            {
                                // On success the list is replaced in one step. If any exception
                                // occurs, the message is shown and the previous list stays; in
                                // both cases the panel is rebuilt.
                                userdata_list_ = (List<UserDataElement>)serializer.Deserialize(reader);
                            }
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message + '\n' + exc.InnerException.Message, "Bishamon XML Parse Error");
                        }
                    }

                    RefreshDataPanel();
                }
            }
        }

        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExportFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // FileMode.Create overwrites an existing file. The current working list, including
                // edits not yet confirmed with OK, is serialized.
                using (FileStream stream = new FileStream(ExportFileDialog.FileName, FileMode.Create))
                {
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(userdata_list_.GetType());
                        serializer.Serialize(stream, userdata_list_);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message + '\n' + exc.InnerException.Message, "Bishamon XML Export Error");
                    }
                }
              
            }
        }

        /// <summary>
        /// Holds the window's location and size as one value, so callers can read them and later
        /// restore them.
        /// </summary>
        public struct InspectorUserDataEditFormSettingInfo
        {
            public Point Location { get; set; }
            public Size Size { get; set; }
        }

        public InspectorUserDataEditFormSettingInfo Setting
        {
            get
            {
                return new InspectorUserDataEditFormSettingInfo
                {
                    Location = Location,
                    Size     = Size,
                };
            }
            set
            {
                Location = value.Location;
                Size     = value.Size;
                
            }
        }
    }
}

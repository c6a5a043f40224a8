/*
 * Combo box used as a rollup element: its value is the selected index as text, DifferentItemIndex
 * marks a reference item, and the background color shows whether the selection differs from it or
 * the value is marked invalid. A list of type constants maps item positions to constant values and
 * back. When the drop-down would run past the right edge of the screens it is shifted left, and
 * placed above the control if too tall, and a right click offers a return to the reference item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Fenvarex.Control
{
    [ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    public class ComboBox : System.Windows.Forms.ComboBox, IRollupElement
    {
        public string ResName { get; set; }
        public string ResValue
        {
            get
            {
                // Nothing selected gives "-1".
                return this.SelectedIndex.ToString();
            }
            set
            {
                // Text that does not parse as an integer keeps the current index, so the selection
                // stays unchanged; a parsed value goes to SelectedIndex as it is.
                int i = this.SelectedIndex;
                try
                {
                    i = int.Parse(value);
                }
                catch
                {
                }

                this.SelectedIndex = i;
            }
        }
        /// <summary>
        /// The default here is the item at DifferentItemIndex, not the first item.
        /// </summary>
        public bool IsDefaultValue { get { return this.SelectedIndex == this.DifferentItemIndex; } } 
        public void SetDefault() { 
            if (this.SelectedIndex != this.DifferentItemIndex)
                this.SelectedIndex = this.DifferentItemIndex; 
        }
        public bool IsIgnoreAtSerialize { get; set; }

        /// <summary>
        /// Entry i holds the constant for item i, in the order AddTypeConstIndex was called, so it
        /// has to be filled in the same order as Items.
        /// </summary>
        private List<int> TypeConstIndexTable_ = new List<int>();


        [System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool SetWindowPos(IntPtr hWnd,
             IntPtr hWndInsertAfter, int X, int Y, int cx, int cy,
             uint uFlags);
        ////////////////////

        private ValueValidateType ValueValidate_;
        /// <summary>
        /// Index of the reference item; UpdateBackColor and the context menu compare SelectedIndex
        /// with it.
        /// </summary>
        private int DifferentItemIndex_;
        private bool DifferentValueDraw_;

        public ComboBox() 
        {
            DoubleBuffered = true;
            // Sets the starting background from the field defaults before any property is
            // assigned.
            UpdateBackColor();
            UseDifferentValueReset = true;
        }

        /// <summary>
        /// Assigning a mode recolors at once, since UpdateBackColor picks the color from it.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(ValueValidateType),"ValueValidateType.Validate")]
        public ValueValidateType ValueValidate 
        {
            get
            {
                return ValueValidate_;
            }
            set
            {
                this.ValueValidate_ = value;
                this.UpdateBackColor();

            }
        }

        /// <summary> 
        /// コンボ列挙型をインデックスに変換するテーブル作成
        /// </summary>
        /// <param name="type_const"></param>
        public void AddTypeConstIndex(int type_const)
        {
            TypeConstIndexTable_.Add(type_const);
        }

        /// <summary>
        /// 列挙型に変換して返す
        /// </summary>
        /// <returns>SelectedIndexの値から列挙値に変換</returns>
        public int TypeConstIndexFromSelectedIndex()
        {
            // Returns -1 when nothing is selected or no constants were added; otherwise the table
            // needs an entry at the selected position, e.g. [10, 20, 30] with item 2 selected
            // gives 30.
            if (this.SelectedIndex == -1)
            {
                return -1;
            }
            else
            {
                if (TypeConstIndexTable_.Count == 0)
                {
                    return -1;
                }

                return TypeConstIndexTable_[this.SelectedIndex];
            }
        }

        /// <summary>
        /// 列挙値はShapeTypeを入れてくれるとそのListの番号を返す
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int ChangeSelectedIndexFromTypeConstIndex(int index)
        {
            // FindIndex returns the first matching position or -1, so with [10, 20, 30] the value
            // 20 selects item 1 and an unknown value clears the selection.
            this.SelectedIndex = this.TypeConstIndexTable_.FindIndex(delegate(int t) { return index == t; });
            return this.SelectedIndex;
        }

        protected override void OnResize(System.EventArgs e)
        {
            this.Invalidate();
            base.OnResize(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            // Starts from the control width, so the drop-down is never narrower than the box.
            float width = Width;
            using (Graphics g = CreateGraphics())
            {
                // The width of one square glyph is added to each item as room for the list's
                // scroll bar: a 100-pixel box, a 150-pixel item and a 12-pixel glyph give a
                // 162-pixel drop-down.
                SizeF size = g.MeasureString("■", Font);
                float scrollBarWidth = size.Width;

                // Each item is measured by the text the control displays for it.
                foreach (object item in Items)
                    width = Math.Max(width, g.MeasureString(GetItemText(item), Font).Width + scrollBarWidth);
            }
            DropDownWidth = (int)width;
            base.OnDropDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // In DropDownList style Space opens the list, and a second press closes it.
            if ((DropDownStyle == ComboBoxStyle.DropDownList) && (e.KeyCode == Keys.Space))
                DroppedDown = !DroppedDown;
        }

        protected override void WndProc(ref Message m)
        {
            // For the message marked as opening, LParam is used as the window handle that
            // SetWindowPos moves, before base processing runs.
            if (m.Msg == 0x134) // 開く
            {
                Point p = PointToScreen(new Point(0, 0));
                int x = p.X;

                Rectangle rect = Screen.PrimaryScreen.WorkingArea;
                int width = rect.Width;
                rect = Screen.PrimaryScreen.WorkingArea;
                int height = rect.Height;

                // width and height become the furthest right and bottom working-area edges of any
                // screen, so displays to the right of the primary one count.
                foreach (Screen s in Screen.AllScreens)
                {
                    width = Math.Max(width, s.WorkingArea.Right);
                    height = Math.Max(height, s.WorkingArea.Bottom);
                }

                // Only moves the list when it would run past that right edge from the control's
                // left screen X.
                if (DropDownWidth > width - x)
                {
                    Rectangle ctrlRect = this.RectangleToScreen(this.ClientRectangle);
                    int y=0;
                    int settingY = 0;
                    int settingX = 0;

                    // y is the height of the items that will show, capped at MaxDropDownItems; if
                    // it exceeds the space below the control's top, the list goes 2 pixels above
                    // the control, otherwise right under it.
                    for (int i = 0; i < Items.Count && i < MaxDropDownItems; i++)
                        y += ItemHeight;
                    if(y> height - this.PointToScreen(new Point(0,0)).Y)
                    {
                        settingY = ctrlRect.Top - y - 2;
                    }
                    else
                    {
                        settingY = ctrlRect.Bottom;
                    }

                    // Shifts left by exactly the overflow: right edge 1920, control at X 1800 and
                    // a 200-pixel drop-down give an overflow of 80, so the list starts 80 pixels
                    // left of the control.
                    settingX = ctrlRect.Left - (DropDownWidth - (width - x));

                    SetWindowPos(m.LParam, IntPtr.Zero, settingX, settingY, 0, 0, 1);
                }
            }
            base.WndProc(ref m);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text changes and validation both recolor, keeping the background in step with the
            // selection.
            UpdateBackColor();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            UpdateBackColor();
        }

        public int DifferentItemIndex
        {
            get { return DifferentItemIndex_; }
            set
            {
                DifferentItemIndex_ = value;
                UpdateBackColor();
            }
        }

        public bool DifferentValueDraw
        {
            get { return DifferentValueDraw_; }
            set
            {
                DifferentValueDraw_ = value;
                UpdateBackColor();
            }
        }

        private void UpdateBackColor()
        {
            // ValueValidateType values other than these two leave BackColor unchanged.
            switch (ValueValidate_)
            {
                case ValueValidateType.Validate:

                    // With DifferentValueDraw on, any selection other than DifferentItemIndex
                    // shows PresetColor.Different; with it off the box stays window-colored.
                    if (DifferentValueDraw)
                        BackColor = (DifferentItemIndex == this.SelectedIndex) ?
                            SystemColors.Window : PresetColor.Different;
                    else
                        BackColor = SystemColors.Window;
                    break;

                case ValueValidateType.Invalidate:
                    BackColor = PresetColor.Invalidate;
                    break;
            }
        }

        /// <summary> 右クリックで　差分0に戻すコンテキストメニューの表示 </summary>
        public bool UseDifferentValueReset { get; set; }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A new menu is built on every right click; its one item is enabled only when
                // difference drawing is on, reset is allowed and the selection differs from the
                // reference item.
                ContextMenuStrip csm = new ContextMenuStrip();
                ToolStripMenuItem back = new ToolStripMenuItem(Resources.NumberEdit.ReturnInitialValue);

                back.Enabled = (this.DifferentValueDraw && this.UseDifferentValueReset && this.DifferentItemIndex != this.SelectedIndex);
                back.Click += delegate{this.SelectedIndex = DifferentItemIndex;};
                csm.Items.Add(back);
                csm.Show(Cursor.Position);
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            // Marks the wheel event handled after base processing, so WinForms does not pass the
            // message on to default window processing.
            hme.Handled = true;
        }
    }
}

/*
 * List view that can hide its scroll bars by calling ShowScrollBar each time the control
 * recalculates its non-client area, and that exposes icon spacing and header height through native
 * list-view messages. SetIconInterval and HeaderHeight both read Handle, which creates the window
 * if it does not exist yet.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Fenvarex.Control
{
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.ListView))]
    public class ListView : System.Windows.Forms.ListView
    {		
        //user32.dllのShowScrollBar関数
        [DllImport("user32", CallingConvention=CallingConvention.StdCall)]
        static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, Int32 wp, Int32 lp);

        internal struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        static extern bool GetClientRect(IntPtr hWnd, ref RECT lpRect);

        const Int32 LVM_SETICONSPACING = 0x1035; // LVM_FIRST+53 ListView_SetIconSpacing
        const Int32 LVM_GETHEADER = 0x101F; // ListView_GetHeader


        public ListView()
        {
            VisibleScrollBar = true;
        }

        public bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
            }
        }

        /// <summary>
        /// 垂直スクロールバーを表示するかどうか
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        public bool VisibleScrollBar { get; set; }


        /// <summary>
        /// The call comes before base processing and is repeated on every such message, so it
        /// applies again each time the frame is recalculated.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //WM_NCCALCSIZE
            if ((m.Msg == 0x0083) && (!this.VisibleScrollBar))
            {
                //垂直スクロールバーを非表示にする
                ShowScrollBar(this.Handle, 3, 0);
            }
            base.WndProc(ref m);
        }

        public void SetIconInterval(int h,int v)
        {
            // The last argument packs vertical spacing into the high 16 bits and horizontal
            // spacing into the low 16: h 80 and v 60 give (60 << 16) | 80 = 3932240.
            SendMessage(this.Handle, LVM_SETICONSPACING, 0, (v << 16) | h);
        }

        /// <summary>
        /// ヘッダーの高さ
        /// </summary>
        public int HeaderHeight
        {
            get
            {
                RECT lpRect = new RECT();
                // LVM_GETHEADER returns the header control's handle, and the height of that
                // handle's client rectangle is the header height.
                GetClientRect(SendMessage(this.Handle, LVM_GETHEADER, 0, 0), ref lpRect);
                return lpRect.bottom - lpRect.top;
            }
        }
    }
}

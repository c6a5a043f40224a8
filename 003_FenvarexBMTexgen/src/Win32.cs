/*
 * Collects Win32 message, key and raster-operation constants, P/Invoke declarations for user32,
 * gdi32 and kernel32, and helpers built on them. Three helpers read a window's restored bounds
 * through the private GetWindowPlacement call; GetAllControls flattens a control tree;
 * CaptureControl copies a control's client area into a new Bitmap with BitBlt.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;



namespace Fenvarex.BM.Texgen
{
    public class Win32
    {
        #region Declear

        #region message
        /// <summary>
        /// Window message identifiers for use with SendMessage and PostMessage.
        /// </summary>
        public const int WM_ACTIVATE = 0x0006;
        public const int WM_ACTIVATEAPP = 0x001C;
        public const int WM_MOUSEACTIVATE = 0x0021;
        public const int WM_PARENTNOTIFY = 0x0210;
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_CLOSE = 0x0010;
        internal struct POINT
        {
            public int x;
            public int y;
        }
        internal struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        /// <summary>
        /// Field order and int sizes follow the native WINDOWPLACEMENT layout because it is passed
        /// by ref to GetWindowPlacement; reordering fields breaks the call.
        /// </summary>
        private struct WINDOWPLACEMENT
        {
            public int Length;
            public int flags;
            public int showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT rcNormalPosition;
        }
        #endregion message

        #region key event
        /// <summary>
        /// Virtual-key codes and the key-up flag for keybd_event.
        /// </summary>
        public const byte VK_RETURN = 0x0D;
        public const byte VK_ESCAPE = 0x1B;
        public const int KEYEVENTF_KEYUP = 0x0002;
        #endregion key event

        #region paint
        /// <summary>
        /// Raster-operation code passed as BitBlt's dwRop in CaptureControl.
        /// </summary>
        public const int SRCCOPY = 0x00CC0020;
        #endregion paint
        #endregion Declear
        #region dll import

        /// <summary>
        /// Private; reached only through the GetWindowNormal helpers, which take the window handle
        /// as an int.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetWindowPlacement(int hwnd, ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern System.IntPtr SendMessage(System.IntPtr hWnd, int msg, int wp, int lp);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern System.IntPtr PostMessage(System.IntPtr hWnd, int msg, int wp, int lp);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool FlashWindow(System.IntPtr hwnd, bool bInvert);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int ShowScrollBar(System.IntPtr hwnd, int wBar, int bShow);

        /// <summary>
        /// Bound to the RtlMoveMemory export under the name CopyMemory; length is a byte count.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern void CopyMemory(System.IntPtr dst, System.IntPtr src, int length);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern uint keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool LockWindowUpdate(System.IntPtr hwnd);

        /// <summary>
        /// Declared without SetLastError, unlike the others here.
        /// </summary>
        [DllImport("user32.dll")]
		public static extern short GetAsyncKeyState(int vKey);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool PrintWindow(System.IntPtr hwnd, System.IntPtr hDC, uint nFlags);

        [DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BitBlt(System.IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, System.IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern System.IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool CloseWindow(System.IntPtr hwnd);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool DestroyWindow(System.IntPtr hwnd);

        /// <summary>
        /// rcNormalPosition holds the restored position, so a minimised or maximised window still
        /// reports its normal bounds. Size is right - left and bottom - top: left 100, right 900
        /// gives width 800.
        /// </summary>
        public static Rectangle GetWindowNormalRectangle(int hwnd)
        {
            WINDOWPLACEMENT wp = new WINDOWPLACEMENT();
            // Length must hold the struct size before the call.
            wp.Length = Marshal.SizeOf(wp);
            GetWindowPlacement(hwnd, ref wp);
            return new Rectangle(new Point(wp.rcNormalPosition.left, wp.rcNormalPosition.top), new Size(wp.rcNormalPosition.right - wp.rcNormalPosition.left, wp.rcNormalPosition.bottom - wp.rcNormalPosition.top));
        }
        /// <summary>
        /// Same query as GetWindowNormalRectangle, returning only the top-left corner.
        /// </summary>
        public static Point GetWindowNormalLocation(int hwnd)
        {
            WINDOWPLACEMENT wp = new WINDOWPLACEMENT();
            wp.Length = Marshal.SizeOf(wp);
            GetWindowPlacement(hwnd, ref wp);
            return new Point(wp.rcNormalPosition.left, wp.rcNormalPosition.top);
        }

        /// <summary>
        /// Same query, returning only width and height.
        /// </summary>
        public static Size GetWindowNormalSize(int hwnd)
        {
            WINDOWPLACEMENT wp = new WINDOWPLACEMENT();
            wp.Length = Marshal.SizeOf(wp);
            GetWindowPlacement(hwnd, ref wp);
            return new Size(wp.rcNormalPosition.right - wp.rcNormalPosition.left, wp.rcNormalPosition.bottom - wp.rcNormalPosition.top);
        }

        /// <param name="top">検索を開始するコントロール</param>
        /// <returns> 指定したコントロールが持つ全コントロールリスト（親コントロールは含まない）</returns>
        public static List<Control> GetAllControls(Control top)
        {
            // Depth-first: each child is followed by all its descendants before the next sibling.
            // A form holding a Panel with a Button, then a Label, yields Panel, Button, Label; top
            // itself is not included.
            List<Control> controls = new List<Control>();

            foreach (Control ctrl in top.Controls)
            {
                controls.Add(ctrl);
                controls.AddRange(GetAllControls(ctrl));
            }
            return controls;
        }

        public static Bitmap CaptureControl(Control ctrl)
        {
            // Copies the control's current on-screen client pixels into a new bitmap the size of
            // its client area. Neither Graphics is drawn through while its HDC is held, and both
            // HDCs are released before the Graphics are disposed. The caller owns the returned
            // Bitmap.
            Graphics g1 = ctrl.CreateGraphics();
            Bitmap memoryImage = new Bitmap(ctrl.ClientRectangle.Width, ctrl.ClientRectangle.Height, g1);
            Graphics g2 = Graphics.FromImage(memoryImage);
            IntPtr dc1 = g1.GetHdc();
            IntPtr dc2 = g2.GetHdc();
            // Destination and source both start at (0, 0); SRCCOPY copies source pixels unchanged.
            BitBlt(dc2, 0, 0, memoryImage.Width, memoryImage.Height, dc1, 0, 0, SRCCOPY);
            g1.ReleaseHdc(dc1);
            g2.ReleaseHdc(dc2);
            g2.Dispose();
            g1.Dispose();
            return memoryImage;
        }
        #endregion dll import
    }
}

/*
 * Wraps user32, kernel32 and gdi32 calls through P/Invoke for a Windows Forms program, plus a few
 * helpers built on them. The window-placement helpers share one pattern: fill a WINDOWPLACEMENT,
 * set its Length, call GetWindowPlacement, then read the restored rectangle. CaptureControl pairs
 * GDI+ Graphics with a raw BitBlt, and GetAllControls walks a control tree without native calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Fenvarex.Util
{
	public class Win32
	{
		[DllImport("user32.dll")]
		private static extern Boolean GetWindowPlacement(
		    System.Int32 hwnd,
			ref WINDOWPLACEMENT lpwndpl
		);

		public static System.Drawing.Rectangle GetWindowNormalRectangle(System.Int32 hwnd)
		{
			WINDOWPLACEMENT windowPlacement = new WINDOWPLACEMENT();
			// GetWindowPlacement reads Length to learn the struct size, so it is set before the
			// call.
			windowPlacement.Length = System.Runtime.InteropServices.Marshal.SizeOf(windowPlacement);
			GetWindowPlacement(hwnd,ref windowPlacement);
			// rcNormalPosition holds the restored bounds; left 100, top 50, right 900 and bottom
			// 650 give location (100,50) and size 800x600.
			return new System.Drawing.Rectangle(
				new System.Drawing.Point(
					windowPlacement.rcNormalPosition.left,windowPlacement.rcNormalPosition.top),
					new System.Drawing.Size(
					windowPlacement.rcNormalPosition.right - windowPlacement.rcNormalPosition.left,
					windowPlacement.rcNormalPosition.bottom - windowPlacement.rcNormalPosition.top)
			);
		}

		/// <summary>
		/// Makes the same call as GetWindowNormalRectangle but keeps only the top-left corner.
		/// </summary>
		public static System.Drawing.Point GetWindowNormalLocation(System.Int32 hwnd)
		{
			WINDOWPLACEMENT windowPlacement = new WINDOWPLACEMENT();
			windowPlacement.Length = System.Runtime.InteropServices.Marshal.SizeOf(windowPlacement);
			GetWindowPlacement(hwnd,ref windowPlacement);

			return new System.Drawing.Point(windowPlacement.rcNormalPosition.left,windowPlacement.rcNormalPosition.top);
		}

		public static System.Drawing.Size GetWindowNormalSize(System.Int32 hwnd)
		{
			WINDOWPLACEMENT windowPlacement = new WINDOWPLACEMENT();
			windowPlacement.Length = System.Runtime.InteropServices.Marshal.SizeOf(windowPlacement);
			GetWindowPlacement(hwnd,ref windowPlacement);

			return new System.Drawing.Size(
				windowPlacement.rcNormalPosition.right - windowPlacement.rcNormalPosition.left,
				windowPlacement.rcNormalPosition.bottom - windowPlacement.rcNormalPosition.top);
		}

		/// <summary>
		/// SendMessage waits until the window procedure returns, while PostMessage below only
		/// queues the message.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern System.IntPtr SendMessage(
			System.IntPtr hWnd, // ウィンドウハンドル
			int msg,            // メッセージ
			int wp,             // WPARAM
			int lp              // LPARAM
		);

		[DllImport("user32.dll")]
		public static extern System.IntPtr PostMessage(
			System.IntPtr hWnd, // ウィンドウハンドル
			int msg,            // メッセージ
			int wp,             // WPARAM
			int lp              // LPARAM
		);

		public const int WM_ACTIVATE = 0x0006;
		public const int WM_ACTIVATEAPP = 0x001C;
		public const int WM_MOUSEACTIVATE = 0x0021;
		public const int WM_PARENTNOTIFY = 0x0210;
		/// <summary>
		/// WM_SETREDRAW with wParam 0 suspends redrawing, and 1 resumes it.
		/// </summary>
		public const int WM_SETREDRAW = 0x000B;
		public const int WM_CLOSE = 0x0010;


		[DllImport("user32.dll")]
		public static extern int ShowScrollBar(IntPtr hwnd, int wBar, int bShow);


		/// <summary>
		/// RtlMoveMemory copies length bytes and tolerates overlapping ranges.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint="RtlMoveMemory")]
		public static extern void CopyMemory(IntPtr dst, IntPtr src, int length);


		[DllImport("user32.dll")]
		public static extern uint keybd_event(
			byte bVk,    // 仮想キーコード
			byte bScan,  // スキャンコード
			int dwFlags, // 各種オプション
			int dwExtraInfo);



		public const byte VK_RETURN = 0x0D;
		public const byte VK_ESCAPE = 0x1B;
		/// <summary>
		/// Passing this flag to keybd_event sends the key release; a press is sent with flags 0.
		/// </summary>
		public const int KEYEVENTF_KEYUP = 2;


		/// <summary>
		/// Passing IntPtr.Zero unlocks, and the system allows only one locked window at a time.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="LockWindowUpdate")]
		public static extern System.Boolean LockWindowUpdate(IntPtr hwnd);


		/// <summary>
		/// Walks depth-first in pre-order, so each control is followed by all its descendants, and
		/// top itself is excluded; children A (holding A1) and B give [A, A1, B].
		/// </summary>
		public static System.Collections.Generic.List<Control> GetAllControls(Control top)
		{
			System.Collections.Generic.List<Control> controlList = new System.Collections.Generic.List<Control>();
			foreach (Control c in top.Controls)
			{
				controlList.Add(c);
				controlList.AddRange(GetAllControls(c));
			}

			return controlList;
		}

		/// <summary>
		/// The returned short is negative while the key is held down.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern short GetAsyncKeyState(int vKey);


		[StructLayout(LayoutKind.Sequential)]
		internal struct POINT
		{
			public Int32 x;
			public Int32 y;
		}
		[StructLayout(LayoutKind.Sequential)]
		internal struct RECT
		{
			public Int32 left;
			public Int32 top;
			public Int32 right;
			public Int32 bottom;
		}
		/// <summary>
		/// Fields are marshaled by position, so their order must match the native layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct WINDOWPLACEMENT
		{
			public Int32 Length;           /* Set to sizeof(WINDOWPLACEMENT) */
			public Int32 flags;
			public Int32 showCmd;
			public POINT ptMinPosition;
			public POINT ptMaxPosition;
			public RECT rcNormalPosition;
		}


		public const int SRCCOPY = 0x00CC0020;
		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdcDest, int nXDest,
										int nYDest,
										int nWidth,
										int nHeight, IntPtr hdcSrc, 
										int nXSrc, int nYSrc, int dwRop );

		/// <summary>
		/// Copies the pixels of the control's client area into a new bitmap that the caller owns;
		/// an empty client area makes the Bitmap constructor throw.
		/// </summary>
		public static Bitmap CaptureControl( Control ctrl )
		{
			System.Drawing.Graphics controlFormGraph = ctrl.CreateGraphics();
			Bitmap retBitmap = new System.Drawing.Bitmap(ctrl.ClientRectangle.Width,ctrl.ClientRectangle.Height,controlFormGraph);
			Graphics bitmapGraph = Graphics.FromImage(retBitmap);

			System.IntPtr controlFormHdc = controlFormGraph.GetHdc();
			System.IntPtr bitmapHdc = bitmapGraph.GetHdc();

			Win32.BitBlt( bitmapHdc,0
			              ,0,
			              retBitmap.Width,
			              retBitmap.Height,controlFormHdc,0,0,Win32.SRCCOPY);

			// Each HDC is released before its Graphics is disposed, because a Graphics cannot be
			// used while its HDC is held.
			controlFormGraph.ReleaseHdc(controlFormHdc);
			bitmapGraph.ReleaseHdc(bitmapHdc);
			bitmapGraph.Dispose();
			controlFormGraph.Dispose();

			return retBitmap;
		}

		/// <summary>
		/// Returns zero on failure; each successful load is reference counted and needs a matching
		/// FreeLibrary.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern IntPtr LoadLibrary( string filename );

		[DllImport("kernel32.dll")]
		public static extern bool FreeLibrary( IntPtr handle );
	}
}

using System;
using System.ComponentModel;

namespace Fenvarex.Control
{
	/// <summary>
	/// Arguments of WebBrowser.BeforeNewWindow: the address the new window would open, and
	/// whether to cancel it.
	/// </summary>
	public class WebBrowserNavigatingEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
		public string Url { get; set; }
	}

	/// <summary>
	/// ブラウザ. Raises BeforeNewWindow before a new window opens.
	/// </summary>
	public class WebBrowser : System.Windows.Forms.WebBrowser
	{
		public event EventHandler BeforeNewWindow;

		protected override void OnNewWindow(CancelEventArgs e)
		{
			// The link under the pointer is shown in the status text, which is the new window's address.
			WebBrowserNavigatingEventArgs args = new WebBrowserNavigatingEventArgs { Url = StatusText };
			if (BeforeNewWindow != null)
			{
				BeforeNewWindow(this, args);
			}
			e.Cancel = args.Cancel;
			base.OnNewWindow(e);
		}
	}
}

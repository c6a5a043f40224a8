/*
 * Declares a Release method for objects that need releasing when a form closes.
 */
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore {
	public interface NeedFormCloseReleaseInterface {
		void Release();
	};
};

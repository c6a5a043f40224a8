/*
 * Declares a contract with paired Lock and Unlock calls.
 */
namespace Fenvarex.BM.IdeCore {
	public interface ILock {
		void Lock();
		void Unlock();
	};
}

/*
 * Declares the argument handed to a progress procedure: a cancel flag, a progress ratio,
 * arguments, log text and a way to print log lines.
 */
namespace Fenvarex.BM.IdeCore {
	public interface IProgressProcArg {
		bool IsCanceled { get; set; }
		float ProgressRatio { get; set; }
		object Args { get; }
		string LogText { get; }
		void PrintLog(string log);
	}
}

/*
 * Declares a Repaint callback that receives a description of what to repaint.
 */
namespace Fenvarex.BM.IdeCore {
    public interface NeedRepaintInterface {
        void Repaint(RepaintDetail repaint_detail);
    }
}

/*
 * Declares the callbacks a draggable object receives while a drag moves and when it ends.
 */
namespace Fenvarex.BM.IdeCore {
    public interface DragableInterface {
        void Dragging(DragDetailBase detail, int move_diff_x, int move_diff_y, float rotate_offset);
        void DragEnd(DragDetailBase detail);
    }
}

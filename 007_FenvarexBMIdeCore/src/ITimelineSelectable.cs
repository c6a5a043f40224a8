/*
 * Extends the drag contract with operations on a timeline selection, each taking the drag detail:
 * reset, enable, delete, set keyframe type and reset IDs.
 */
namespace Fenvarex.BM.IdeCore {
    public interface ITimelineSelectable : DragableInterface {
        void ResetDetail(DragDetailBase detail);
        void EnableSelectedObject(DragDetailBase detail);
        void DeleteSelectedObject(DragDetailBase detail);
        void SetKeyframeTypeSelectedObject(DragDetailBase detail, Enums.KeyframeType type);
        void ResetSelectedObjectID(DragDetailBase detail);
    }
}

/*
 * Undoable command that appends a child node to a group node and marks the solution dirty. The
 * first Run records the dirty state and registers itself with UndoManager; a redo only re-swaps
 * the flag and re-adds the same child, and Undo removes it.
 */
namespace Fenvarex.BM.IdeCore.cmd.Node
{
    public class Add : CommandInterface
    {
        private Fenvarex.BM.IDEParam.GroupNodeBase parent_;
        private Fenvarex.BM.IDEParam.NodeBase child_;
        private DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();

        public string Name()
        {
            return Resources.CommandString.AddNode;
        }
        public Add(Fenvarex.BM.IDEParam.GroupNodeBase parent, Fenvarex.BM.IDEParam.NodeBase child)
        {
            this.parent_ = parent;
            this.child_ = child;
        }
        public void Run(bool is_redo)
        {
            if (!is_redo)
            {
                this.dirty_flag_control_.OnAdd(true);
            }
            else
            {
                this.dirty_flag_control_.OnRedo();
            }
            this.parent_.Add(this.child_);
            if (!is_redo)
                UndoManager.Instance.Add(this);
        }
        public void Undo()
        {
            this.dirty_flag_control_.OnUndo();
            this.parent_.Remove(this.child_);
        }
    }
}

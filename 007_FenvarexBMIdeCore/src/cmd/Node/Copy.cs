/*
 * Undoable command that duplicates a node into the source's parent and marks the solution dirty.
 */
namespace Fenvarex.BM.IdeCore.cmd.Node
{
    public class Copy : CommandInterface
    {
        private Fenvarex.BM.IDEParam.NodeBase src_;
        private Fenvarex.BM.IDEParam.NodeBase dst_;
        private Fenvarex.BM.IDEParam.GroupNodeBase parent_;
        private DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();

        public string Name()
        {
            return Resources.CommandString.CopyNode;
        }
        public Copy(Fenvarex.BM.IDEParam.NodeBase src)
        {
            this.src_ = src;
            // Adding and removing always target this parent captured at construction.
            this.parent_ = src.Parent;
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
            // The clone is made only on the first run; a redo re-adds the same dst_ object with
            // the name and position it got then.
            if (!is_redo)
            {
                this.dst_ = Fenvarex.Util.Copy.DeepCopyClone(src_);
                this.dst_.CopyUberParam(src_);
                // Placed at the parent's next child position, but on the source's y.
                this.dst_.LocalPosition = this.src_.Parent.MakeNextChildLocalPosition();
                this.dst_.LocalPosition.y_ = src_.LocalPosition.y_;
                this.dst_.SetSequentialNumberName(Fenvarex.BM.IdeCore.SolutionManager.Instance.AllNode);

                // Clears Selected on each node the traversal visits in the clone.
                this.dst_.ForwardTraverseNode((Fenvarex.BM.IDEParam.NodeBase n) =>
                {
                    n.Selected = false;
                });
            }
            this.parent_.Add(this.dst_);
            if (!is_redo)
                UndoManager.Instance.Add(this);
        }
        public void Undo()
        {
            this.dirty_flag_control_.OnUndo();
            this.parent_.Remove(this.dst_);
        }
    }
}

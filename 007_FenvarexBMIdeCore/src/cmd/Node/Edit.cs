/*
 * Undoable command that applies a caller-supplied edit delegate to a node and restores the node
 * through snapshots. The first Run captures the node's UndoInfo, runs the delegate and registers
 * with UndoManager; Undo and redo each swap the stored snapshot with the node's current one, then
 * call OnPostLoading and re-link parents from the solution root.
 */
namespace Fenvarex.BM.IdeCore.cmd.Node
{
    public class Edit<T> : CommandInterface
    {
        private EditDelegate ed_;
        private T node_;
        private Fenvarex.BM.IDEParam.UndoInfo undo_info_;
        private DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();

        public string Name()
        {
            return Resources.CommandString.EditNode;
        }
        public Edit(T node, EditDelegate ed)
        {
            ed_ = ed;
            node_ = node;
        }
        public void Run(bool is_redo)
        {
            if (!is_redo)
            {
                this.dirty_flag_control_.OnAdd(true);
                // The snapshot is taken before ed_ runs, so it holds the pre-edit state. node must
                // be a NodeBase, since the as cast otherwise yields null.
                this.undo_info_ = (node_ as Fenvarex.BM.IDEParam.NodeBase).GetUndoInfo();
                this.ed_(node_);
                UndoManager.Instance.Add(this);
            }
            else
            {
                this.dirty_flag_control_.OnRedo();
                Fenvarex.BM.IDEParam.NodeBase n = node_ as Fenvarex.BM.IDEParam.NodeBase;
                Fenvarex.BM.IDEParam.UndoInfo tmp_ui = n.GetUndoInfo();
                n.SetUndoInfo(this.undo_info_);
                n.OnPostLoading();
                (Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution as Fenvarex.BM.IDEParam.NodeBase).SetParentHierarchy((Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution as Fenvarex.BM.IDEParam.NodeBase).Parent);
                // Keeps the replaced state so the next Undo can swap back.
                this.undo_info_ = tmp_ui;
            }
        }
        public void Undo()
        {
            this.dirty_flag_control_.OnUndo();
            Fenvarex.BM.IDEParam.NodeBase n = node_ as Fenvarex.BM.IDEParam.NodeBase;
            Fenvarex.BM.IDEParam.UndoInfo tmp_ui = n.GetUndoInfo();
            n.SetUndoInfo(this.undo_info_);
            n.OnPostLoading();
            (Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution as Fenvarex.BM.IDEParam.NodeBase).SetParentHierarchy((Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution as Fenvarex.BM.IDEParam.NodeBase).Parent);
            this.undo_info_ = tmp_ui;
        }
        public delegate void EditDelegate(T node);
    }
}

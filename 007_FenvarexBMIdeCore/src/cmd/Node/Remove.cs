/*
 * An undoable command that deletes a node from its parent group. The constructor captures the
 * parent and the node's index, so Undo reinserts the node at that same slot. Run updates the
 * dirty-flag state, removes the node, and registers itself with UndoManager only on its first run,
 * not on a redo.
 */
using System;
using System.Collections.Generic;
using Fenvarex.BM.IdeCore.Resources;
using Fenvarex.BM.IDEParam;

namespace Fenvarex.BM.IdeCore.cmd.Node
{
    public class Remove : CommandInterface
    {
        NodeBase node_;
        int node_index_;
        GroupNodeBase node_parent_;

        public string Name()
        {
            return CommandString.DeleteNode;
        }
        DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();

        public Remove(NodeBase node)
        {
            node_ = node;
            // The index is captured at construction, not in Run, so Undo restores the position the
            // node had when the command was created.
            node_index_ = node.Index;
            node_parent_ = node.Parent;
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

            // The same parent captured in the constructor is used on every run and redo.
            node_parent_.Remove(node_);

            if (!is_redo)
            {
                UndoManager.Instance.Add(this);
            }
        }

        public void Undo()
        {
            // The dirty flag is restored before the node is reinserted, the reverse of Run's
            // order.
            dirty_flag_control_.OnUndo();
            node_parent_.Insert(node_, node_index_);
        }
    }
}

/*
 * Snapshot of one node's state for undo: storage, addition parameters and position are taken
 * through Clone, DeepCopyClone and clone, while Parent holds a reference to the live parent group.
 */
using System;
using System.Xml.Serialization;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
    public class UndoInfo
    {   
        public UndoInfo(NodeBase node)
        {
            UberParam = node.UberParam.Clone();
            AdditionParam = Copy.DeepCopyClone<ResIdeNodeAdditionParam>(node.ResIdeNodeAdditionParam);
            Selected = node.Selected;
            LocalPosition = node.LocalPosition.clone();
            IsExpand = node.IsExpand;
            // Only the reference is stored, so later changes to that group show through this
            // snapshot.
            Parent = node.Parent;
        }

        public UberParamStorage UberParam { get; set; }
        public ResIdeNodeAdditionParam AdditionParam { get; set; }
        public bool Selected { get; set; }
        public Fenvarex.Math.Vector3 LocalPosition { get; set; }
        public bool IsExpand { get; set; }
        public GroupNodeBase Parent { get; set; }
    }
}

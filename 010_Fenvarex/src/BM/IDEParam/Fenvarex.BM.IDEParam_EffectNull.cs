/*
 * Editor group node with a fixed icon and node type NodeType.ControlNull; of the two constructors,
 * only the storage-based one renames it to "Null".
 */
using System;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    [Serializable]
	public class EffectNull : GroupNodeBase
    {
		public override string IconName
		{
			get { return "effect_effectnull"; }
		}

        public EffectNull()
        {
			UberParam.Basic_Meta_NodeType = NodeType.ControlNull;
        }

        public EffectNull(UberParamStorage res_ide_node)
        {
            UberParam = res_ide_node.Clone();
			UberParam.Basic_Meta_NodeType = NodeType.ControlNull;

			Name = "Null";
        }
    }
}

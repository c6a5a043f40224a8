/*
 * Root group node of an effect project: both constructors mark it NodeType.ControlNull, force
 * Basic_Basic_Life to zero and name it "Root", overriding whatever the supplied storage held.
 */
using System;
using Fenvarex.BM.Enums;
using Fenvarex.Math;

namespace Fenvarex.BM.IDEParam
{
	[Serializable]
	public class EffectProject : GroupNodeBase
	{
		public override string IconName
		{
			get { return "effect_effectproject"; }
		}

	    public EffectProject()
		{
			UberParam.Basic_Meta_NodeType = NodeType.ControlNull;
            UberParam.Basic_Basic_Life = 0;			
			Name = "Root";
		}

        public EffectProject(UberParamStorage res_ide_node)
        {
            UberParam = res_ide_node.Clone();
			UberParam.Basic_Meta_NodeType = NodeType.ControlNull;
            UberParam.Basic_Basic_Life = 0;
			Name = "Root";
        }
	}

}

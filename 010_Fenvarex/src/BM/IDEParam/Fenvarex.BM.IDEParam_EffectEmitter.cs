/*
 * Editor-side emitter node whose emitter type is read from and written to its UberParam storage,
 * so the icon key and the data-node parameter string follow the stored type; both constructors
 * mark the node as NodeType.EmitterXXX.
 */
using System;
using System.Xml.Serialization;
using Fenvarex.Math;

using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    [Serializable]
    public class EffectEmitter : GroupNodeBase
    {
		public override string IconName
		{
			get { return "emitter_" + EmitterType.ToString().ToLower(); }
		}
    
        public EmitterType EmitterType
        {
			get { return UberParam.Basic_Basic_EmitterType; }
            // Each write of the type is followed by a call to SyncEmitterNodeType.
            set { UberParam.Basic_Basic_EmitterType = value; SyncEmitterNodeType(); }
        }

        public override string DataNodeParameterString
        {
            get
            {
                return GetType().Name + "." + EmitterType.ToString();
            }
        }       

		public EffectEmitter()
        {
			UberParam.Basic_Meta_NodeType = NodeType.EmitterXXX;
        }

        public EffectEmitter(UberParamStorage res_ide_node)
        {
            UberParam = res_ide_node.Clone();
			UberParam.Basic_Meta_NodeType = NodeType.EmitterXXX;		
        }
    }
}

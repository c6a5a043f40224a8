/*
 * Editor-side field node that keeps its field type in the UberParam storage; that type picks the
 * icon key and the parameter string, the setter calls SyncFieldNodeType after each write, and both
 * constructors set NodeType.FieldXXX.
 */
using System;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    [Serializable]
    public class EffectField : GroupNodeBase
    {
		public override string IconName
		{
			get { return "field_" + FieldType.ToString().ToLower(); }
		}

        public FieldType FieldType
        {
			get { return UberParam.Basic_Basic_FieldType; }
            set { UberParam.Basic_Basic_FieldType = value; SyncFieldNodeType(); }
        }

        public override string DataNodeParameterString
        {
            get
            {
                // GetType() gives the runtime type, so a subclass would report its own name here.
                return GetType().Name + "." + FieldType.ToString();
            }
        }

		public EffectField()
        {
			UberParam.Basic_Meta_NodeType = NodeType.FieldXXX;
        }

        public EffectField(UberParamStorage res_ide_node)
        {
            UberParam = res_ide_node.Clone();
			UberParam.Basic_Meta_NodeType = NodeType.FieldXXX;
        }
    }
}

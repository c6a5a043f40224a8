/*
 * Defines the object-reference node, whose object kind lives in the shared UberParam storage.
 * Setting that kind also resynchronises the node type. Both constructors mark the node type as
 * ObjectXXX. The copying constructor stores a clone of the given storage and names the node
 * Reference.
 */
using System;
using System.Xml.Serialization;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    /// <summary>
    /// オブジェクトノードのクラスです
    /// </summary>
    [Serializable]
    public class ObjectNode : GroupNodeBase
    {
        public override string IconName { get { return "object_reference"; } }

        /// <summary>
        /// ノードタイプを保持します
        /// </summary>
        public ObjectType ObjectType
        {
            get { return UberParam.Basic_Basic_ObjectType; }
            set
            {
                UberParam.Basic_Basic_ObjectType = value;
                // Runs after the store, so the sync sees the new object type.
                SyncObjectNodeType();
            }
        }
        /// <summary>
        /// ノードをXMLファイルにパックする際に使用します
        /// </summary>
        public override string DataNodeParameterString
        {
            // Packed as class name plus object type, for example "ObjectNode.Reference".
            get { return GetType().Name + "." + ObjectType.ToString(); }
        }

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public ObjectNode()
        {
            UberParam.Basic_Meta_NodeType = NodeType.ObjectXXX;
        }

        public ObjectNode(UberParamStorage res_ide_node)
        {
            UberParam = res_ide_node.Clone();
            UberParam.Basic_Meta_NodeType = NodeType.ObjectXXX;
            Name = "Reference";
        }
    }
}
